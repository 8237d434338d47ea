/*
 * Drives the hacker selection screen and the main scene's hacker skin. Start builds a fixed list
 * of hackers, then restores the stored choice by previewing it with HackerSelect and applying it
 * with ChangeMainHacker. Clicking a list item parses an index from the item's name and previews
 * that hacker. The preview sets the price button's texture, text and clickability from the
 * player's diamonds, level and the hacker's purchase state. Buy spends diamonds if needed, stores
 * the choice in PlayerPrefs and applies it, with tempHacker carrying the previewed hacker between
 * these calls.
 */
using System.Collections.Generic;
using System.Text.RegularExpressions;
using UnityEngine;

public class ComponentsChangeHacker : MonoBehaviour
{
    public Renderer hackerMeshBase;
    public Renderer hackerMeshPunk;

    public Renderer mainHackerMeshBase;
    public Renderer mainHackerMeshPunk;

    public TMPro.TextMeshPro textRequreLevel;
    public TMPro.TextMeshPro textButtonPrice;

    public Renderer buttonPrice;
    public Collider buttonPriceCollider;
    public Texture2D texturePriceEnable;
    public Texture2D texturePriceDisable;
    public Texture2D texturePriceSelect;
    public Texture2D texturePriceSelected;

    public Texture2D textureHackerDefault;
    public Texture2D textureHackerBlondy;
    public Texture2D textureHackerBusinessman05;
    public Texture2D textureHackerBusinessman03;
    public Texture2D textureHackerBusinessman01;
    public Texture2D textureHackerBeauty;
    public Texture2D textureHackerBusinessman04;
    public Texture2D textureHackerSampleman;
    public Texture2D textureHackerSheriff;
    public Texture2D textureHackerBusinessman02;
    public Texture2D textureHackerBoss;
    public Texture2D textureHackerPoliceman;
    public Texture2D textureHackerPirate;
    public Texture2D textureHackerSuspenders;
    public Texture2D textureHackerBandit;
    public Texture2D textureHackerBoxer02;
    public Texture2D textureHackerSwat;
    public Texture2D textureHackerNurse;
    public Texture2D textureHackerYellowGirl;
    public Texture2D textureHackerPinkGirl;
    public Texture2D textureHackerZorkaGirl;
    public Texture2D textureHackerWaitressGirl;

    List<Hacker> listHackers = new List<Hacker>();

    Main main;
    Hacker tempHacker;
    /// <summary>
    /// ID of the hacker applied to the main mesh; HackerSelect compares against it to mark the
    /// preview as Selected.
    /// </summary>
    int lastSelected;

    void Start()
    {
        main = GetComponent<Main>();

        // The list must exist before the stored index is looked up in it.
        InitHackers();
        InitLastSelectedHacker();
    }

    public void InitLastSelectedHacker()
    {
        // Defaults to 0, the first entry, when nothing is stored; a stored index past the list's
        // 22 entries would make the list lookup throw.
        lastSelected = PlayerPrefs.GetInt(MainPrefs.PREFS_LAST_SELECTED_HACKER, 0);
        HackerSelect(lastSelected);
        ChangeMainHacker();
    }

    void InitHackers()
    {
        // Each ID is the list count at the moment of adding, so an ID always equals its index,
        // which HackerSelect, Buy and lastSelected rely on.
        listHackers.Add(new Hacker(listHackers.Count, textureHackerDefault, 0, 0));
        listHackers.Add(new Hacker(listHackers.Count, textureHackerBlondy, 2, 10));
        listHackers.Add(new Hacker(listHackers.Count, textureHackerBusinessman05, 3, 20));
        listHackers.Add(new Hacker(listHackers.Count, textureHackerBusinessman03, 9, 68));
        listHackers.Add(new Hacker(listHackers.Count, textureHackerBusinessman01, 16, 99));
        listHackers.Add(new Hacker(listHackers.Count, textureHackerBeauty, 26, 121));
        listHackers.Add(new Hacker(listHackers.Count, textureHackerBusinessman04, 34, 133));
        listHackers.Add(new Hacker(listHackers.Count, textureHackerSampleman, 46, 141));
        listHackers.Add(new Hacker(listHackers.Count, textureHackerSheriff, 56, 155));
        listHackers.Add(new Hacker(listHackers.Count, textureHackerBusinessman02, 66, 169));
        listHackers.Add(new Hacker(listHackers.Count, textureHackerBoss, 77, 179));
        listHackers.Add(new Hacker(listHackers.Count, textureHackerPoliceman, 88, 188));
        listHackers.Add(new Hacker(listHackers.Count, textureHackerPirate, 91, 201));
        listHackers.Add(new Hacker(listHackers.Count, textureHackerSuspenders, 100, 220));
        listHackers.Add(new Hacker(listHackers.Count, textureHackerBandit, 102, 288));
        listHackers.Add(new Hacker(listHackers.Count, textureHackerBoxer02, 105, 344));
        listHackers.Add(new Hacker(listHackers.Count, textureHackerSwat, 110, 444));
        listHackers.Add(new Hacker(listHackers.Count, textureHackerNurse, 2, 10));
        listHackers.Add(new Hacker(listHackers.Count, textureHackerYellowGirl, 3, 20));
        listHackers.Add(new Hacker(listHackers.Count, textureHackerPinkGirl, 4, 30));
        listHackers.Add(new Hacker(listHackers.Count, textureHackerZorkaGirl, 8, 73));
        listHackers.Add(new Hacker(listHackers.Count, textureHackerWaitressGirl, 10,88));
    }

    public List<Hacker> GetHackersList()
    {
        // Returns the live list, so callers that modify it change it here as well.
        return listHackers;
    }

    public void Buy()
    {
        // No affordability check happens here; it relies on HackerSelect having disabled the
        // button's collider when diamonds or level fall short. An already purchased hacker is
        // selected without cost.
        if (tempHacker.Purchased == 0)
        {
            main.GetPlayer().Diamonds -= tempHacker.Price;
            tempHacker.Purchased = 1;
        }

        PlayerPrefs.SetInt(MainPrefs.PREFS_LAST_SELECTED_HACKER, tempHacker.ID);
        lastSelected = tempHacker.ID;
        buttonPrice.material.mainTexture = texturePriceSelected;
        textRequreLevel.text = "*Hacker is unlocked";
        textButtonPrice.text = "Selected";
        // Runs after lastSelected is updated because ChangeMainHacker reads it to decide the punk
        // overlay.
        ChangeMainHacker();

        main.HideAllForms();
        main.GetComponentsMain().UpdateDiamondsGUI();
    }

    void ChangeMainHacker()
    {
        // The texture comes from the previewed hacker while the overlay follows lastSelected, so
        // both must point at the same hacker here, as they do in Buy and InitLastSelectedHacker.
        mainHackerMeshBase.material.mainTexture = tempHacker.HackerTexture;

        if (lastSelected == 0)
        {
            mainHackerMeshPunk.enabled = true;
        }
        else
        {
            mainHackerMeshPunk.enabled = false;
        }
    }

    public void HackerSelect(int index)
    {
        tempHacker = listHackers[index];
        hackerMeshBase.material.mainTexture = tempHacker.HackerTexture;
        textRequreLevel.text = "*Please Complete\n<color=red>MISSION " + tempHacker.RequireLevel + "</color>";
        textButtonPrice.text = "  " + tempHacker.Price;

        if (index == 0)
        {
            hackerMeshPunk.enabled = true;
        }
        else
        {
            hackerMeshPunk.enabled = false;
        }

        // The blocks below override one another in order: affordability, then purchase state, then
        // level text, then current selection. A purchased hacker the player can no longer afford
        // still ends with an enabled Select button.
        if (main.GetPlayer().Diamonds < tempHacker.Price || main.GetPlayer().Level < tempHacker.RequireLevel)
        {
            buttonPrice.material.mainTexture = texturePriceDisable;
            buttonPriceCollider.enabled = false;
        }
        else
        {
            buttonPrice.material.mainTexture = texturePriceEnable;
            buttonPriceCollider.enabled = true;
        }

        if (tempHacker.Purchased == 1)
        {
            buttonPrice.material.mainTexture = texturePriceSelect;
            buttonPriceCollider.enabled = true;
            textButtonPrice.text = "Select";
            textRequreLevel.text = "*Hacker is unlocked";
        }

        // Meeting the level replaces the requirement text even when the hacker is not purchased.
        if (main.GetPlayer().Level >= tempHacker.RequireLevel)
        {
            if (index == 0)
            {
                textRequreLevel.text = "*Hacker is unlocked";
            }
            else
            {
                textRequreLevel.text = "Mission " + tempHacker.RequireLevel + " completed!\nHacker is unlocked.";
            }
        }

        // The current selection shows Selected but keeps the collider state set above.
        if (tempHacker.ID == lastSelected)
        {
            buttonPrice.material.mainTexture = texturePriceSelected;
            textButtonPrice.text = "Selected";
        }
    }

    public void OnListItemClick(GameObject obj)
    {
        main.GetSounds().Play(Sounds.BUTTON_CLICK, 0.3f);
        // The first match of the pattern in the object's name is used as the list index; if
        // nothing matches, Value is empty and int.Parse throws.
        string id = Regex.Match(obj.name, MainPrefs.REGEX_ONLY_NUMBERS).Value;
        int index = int.Parse(id);
        HackerSelect(index);
    }
}
