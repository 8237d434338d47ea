/*
 * Shows the bonus item with a random texture and stores its kind, which PlayVideoAndWin uses to
 * choose the video ad's reward type. Update shows a coins-or-diamonds item every MAX_TIME seconds.
 */
using System;
using UnityEngine;

public class RandomBonusItem : MonoBehaviour 
{
	public Texture2D textureCoin;
	public Texture2D textureDiamond;
	public Texture2D textureHDD;
	public Texture2D textureElectricity;
	public GameObject bonusItemObj;
	public static readonly int ITEM_COINS = 1;
	public static readonly int ITEM_DIAMONDS = 2;
	/// <summary>
	/// This field has no initializer, so its value is 0. That is also item's default, so until an
	/// item is chosen, item counts as this kind.
	/// </summary>
	public static readonly int ITEM_HDD_AND_ELECTRICITY;
	
	Main main;
	float timer;
	int item;
	private static readonly float MAX_TIME = 300f;


	public int Item
	{
		get
		{
			return item;
		}
		set
		{
			item = value;
		}
	}
	

	void Awake () 
	{
		main = GetComponent<Main>();
		bonusItemObj.SetActive(false);
	}


	void Update () 
	{
		timer += Time.deltaTime;

		if(timer > MAX_TIME)
		{
			ShowRandomCoinsDiamondsItem();
			timer = 0;
		}
	}


	public void PlayVideoAndWin()
	{
		// The reward type is set and the item hidden only if ShowVideo returns true. Otherwise a
		// hint appears and the item stays visible.
		if(main.GetVideoAd().ShowVideo())
		{ 
			if(item == ITEM_HDD_AND_ELECTRICITY) main.GetVideoAd().Type = VideoAdShow.VIDEO_WIN_MATRIX_ELECTRICITY_HDD;
			else if(item == ITEM_COINS || item == ITEM_DIAMONDS) main.GetVideoAd().Type = VideoAdShow.VIDEO_WIN_MATRIX_COINS_DIAMONDS;
			bonusItemObj.SetActive(false);
		}
		else main.ShowHint(Hint.TYPE_NO_VIDEO);
	}


	public void ShowRandomItem()
	{
		bonusItemObj.SetActive(true);

		// Range(0, 2) returns 0 or 1, so electricity and HDD are each picked half the time.
		if(main.GetPlayer().Electricity < 19 || main.GetPlayer().HDD < 19)
		{
			Item = ITEM_HDD_AND_ELECTRICITY;
			int n = UnityEngine.Random.Range(0, 2);
			if(n == 0) bonusItemObj.GetComponent<Renderer>().material.mainTexture = textureElectricity;
			else bonusItemObj.GetComponent<Renderer>().material.mainTexture = textureHDD;
		}
		else
		{
			int m = UnityEngine.Random.Range(0, 2);
			if(m == 0)
			{
				Item = ITEM_COINS;
				bonusItemObj.GetComponent<Renderer>().material.mainTexture = textureCoin;
			}
			else
			{
				Item = ITEM_DIAMONDS;
				bonusItemObj.GetComponent<Renderer>().material.mainTexture = textureDiamond;
			}
		}
	}


	public void ShowRandomCoinsDiamondsItem()
	{
		bonusItemObj.SetActive(true);

        // Range(0, 4) returns 0 to 3, so coins come up one time in four and diamonds three times
        // in four.
        int n = UnityEngine.Random.Range(0, 4);
		if(n == 0)
		{
			Item = ITEM_COINS;
			bonusItemObj.GetComponent<Renderer>().material.mainTexture = textureCoin;
		}
		else
		{
			Item = ITEM_DIAMONDS;
			bonusItemObj.GetComponent<Renderer>().material.mainTexture = textureDiamond;
		}
	}
}
