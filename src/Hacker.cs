/*
 * Describes one buyable hacker by its id, texture, required level and price, and keeps whether it
 * is bought in PlayerPrefs under a key made of a prefix plus the id.
 */
using UnityEngine;

public class Hacker{
	
	private int id;
	private Texture2D hackerTexture;
	private int requireLevel;
	private int price;
	
	/// <summary>
	/// Holds the last value read or written; Purchased reads PlayerPrefs again on every get.
	/// </summary>
	private int isPurchased;
	
	public Hacker(int pId, Texture2D pHackerTexture, int pRequireLevel, int pPrice) {
		id = pId;
		hackerTexture = pHackerTexture;
		requireLevel = pRequireLevel;
		price = pPrice;
	}
	
	public int ID {
		get {
            return id;
        }
        set {
            id = value;
        }
	}

	public Texture2D HackerTexture {
		get {
            return hackerTexture;
        }
        set {
            hackerTexture = value;
        }
	}

	public int RequireLevel {
		get {
            return requireLevel;
        }
        set {
            requireLevel = value;
        }
	}

	public int Price {
		get {
            return price;
        }
        set {
            price = value;
        }
	}

	public int Purchased {
		get {
			// Key is the prefix followed by the id, so id 3 ends in "3"; a missing key reads as 0.
			isPurchased = PlayerPrefs.GetInt(MainPrefs.PREFS_PREFIX_HACKER_PURCHASED_ + id, 0);
			// FirstIcon is always purchased
			if(id == 0) {
				isPurchased = 1;
			}
			return isPurchased;
        }
        set {
			isPurchased = value;
			// No PlayerPrefs.Save call follows this write.
			PlayerPrefs.SetInt(MainPrefs.PREFS_PREFIX_HACKER_PURCHASED_ + id, isPurchased);
        }
	}
	
	public override string ToString ()
	{
		// Reading Purchased here also reads PlayerPrefs.
		return string.Format ("[Hacker: ID={0}, RequireLevel={1}, Price={2}, Purchased={3}]", ID,  RequireLevel,  Price,  Purchased);
	}

}
