/*
 * Shows a short reward hint: UpdateGUIAndPlay sets the icon texture and text for one of five types
 * and plays an animation, and Update deactivates the object once that animation stops.
 */
using UnityEngine;
using TMPro;

public class Hint : MonoBehaviour {

	private Renderer rendererIcon;
	private TextMeshPro textHint;

	public Texture2D iconCoins;
	public Texture2D iconDiamonds;
	public Texture2D iconHDD;
	public Texture2D iconElectiricity;
	public Texture2D iconNoVideo;

	public static readonly int TYPE_COINS = 0;
	public static readonly int TYPE_DIAMONDS = 1;
	public static readonly int TYPE_HDD = 2;
	public static readonly int TYPE_ELECTRICITY = 3;
    public static readonly int TYPE_NO_VIDEO = 4;

	private Animation anim;

	void Awake() {
		// Looks up the icon and text by object name across the scene, so objects with these names
		// must exist when Awake runs.
		rendererIcon = GameObject.Find("Hint_Icon").GetComponent<Renderer>();
		textHint = GameObject.Find("Hint_Text").GetComponent<TextMeshPro>();
		anim = GetComponent<Animation>();
	}

	void Update() {
		// Deactivating also stops Update, so the hint stays hidden until something reactivates it
		// and calls UpdateGUIAndPlay.
		if(!anim.isPlaying) {
			gameObject.SetActive(false);
		}
	}

	/// <summary>
	/// type is a TYPE_ constant; any other value keeps the previous icon and text but still plays
	/// the animation.
	/// </summary>
	public void UpdateGUIAndPlay(int type) {
		if(type == TYPE_COINS) {
			rendererIcon.material.mainTexture = iconCoins;
			textHint.text = "  +5";
		} else if(type == TYPE_DIAMONDS) {
			rendererIcon.material.mainTexture = iconDiamonds;
			textHint.text = "  +2";
		} else if(type == TYPE_HDD) {
			rendererIcon.material.mainTexture = iconHDD;
			textHint.text = "   +" + ComponentsStore.INCREASE_HDD_VALUE + "%";
        } else if (type == TYPE_ELECTRICITY) {
            rendererIcon.material.mainTexture = iconElectiricity;
            textHint.text = "   +" + ComponentsStore.INCREASE_ELECTRICITY_VALUE + "%";
        } else if (type == TYPE_NO_VIDEO) {
            rendererIcon.material.mainTexture = iconNoVideo;
            textHint.text = "NO VIDEO";
        }
		
		anim.Play("AnimationHint");
	}
}
