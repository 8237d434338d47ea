/*
 * Runs the in-room shop: prices, purchase handlers and which bought furniture is visible. Awake
 * loads the saved desk, server, shelf, book and lamp counts from PlayerPrefs into the Player on
 * the same GameObject, then shows that many room objects. Each Buy method checks currency and
 * caps, charges the Player, refreshes labels and room objects, then calls EnableDisableButtons.
 * EnableDisableButtons greys out every button that cannot be bought right now and turns off its
 * collider. For HDD and electricity the label text also acts as state: when it reads PRICE_FREE, a
 * click requests a video ad instead of making a purchase.
 */
using UnityEngine;
using System;
using TMPro;

public class ComponentsStore : MonoBehaviour {
	
    public static readonly int INCREASE_HDD_VALUE = 12;
    public static readonly int INCREASE_ELECTRICITY_VALUE = 10;
    public static readonly string PRICE_FREE = "FREE";
    public static readonly string PRICE_FULL = "FULL";
    public static readonly int PRICE_HDD = 15;
    public static readonly int PRICE_ELECTRICITY = 4;
    /// <summary>
    /// Indexed by the current desk count, 0 to 4. The last entry repeats, so at 4 desks the label
    /// can still show a price and BuyDesk's price lookup stays in range.
    /// </summary>
    public static readonly int[] PRICE_DESK = new int[] { 100, 205, 411, 821, 821 };
    /// <summary>
    /// Indexed by the server count, 0 to 17, where 17 is the cap. The duplicated final entry serves
    /// the same purpose as in PRICE_DESK.
    /// </summary>
    public static readonly int[] PRICE_SERVER = new int[] { 300, 403, 505, 611, 723, 844, 908, 1012, 1101,
        1244, 1400, 1650, 1777, 1992, 2100, 2344, 2550, 2550, };
    public static readonly int PRICE_SHELF = 500;
    /// <summary>
    /// Eleven prices for book counts 0 to 10; at the cap of 10 the label shows the last one.
    /// </summary>
    public static readonly int[] PRICE_BOOKS = new int[] { 400, 1104, 2111, 3345, 4555, 5691, 7000,
        8878, 9911, 12012, 15012 };
    public static readonly int PRICE_LAMP = 108;

	public GameObject[] desks;
    public GameObject[] servers;
    public GameObject shelf;
    public GameObject[] books;
    public GameObject lamp;

	public Texture2D textureCoinsEnable;
    public Texture2D textureCoinsDisable;
    public Texture2D textureDiamondsEnable;
    public Texture2D textureDiamondsDisable;

    public TextMeshPro textDesksCount;
    public TextMeshPro textServersCount;
    public TextMeshPro textBooksCount;
    public TextMeshPro textButtonHDD;
    public TextMeshPro textButtonElectricity;
    public TextMeshPro textButtonDesks;
    public TextMeshPro textButtonServers;
    public TextMeshPro textButtonBooks;

    public Renderer rendererHDD;
    public Renderer rendererElectricity;
    public Renderer rendererDesks;
    public Renderer rendererServers;
    public Renderer rendererShelf;
    public Renderer rendererBooks;
    public Renderer rendererLamp;

    public Collider colliderHDD;
    public Collider colliderElectricity;
    public Collider colliderDesks;
    public Collider colliderServers;
    public Collider colliderShelf;
    public Collider colliderBooks;
    public Collider colliderLamp;

    private Main main;
    private Player player;

    public GameObject PrefabHDD;
    public GameObject PrefabElectricity;

    /// <summary>
    /// Both components are read from this GameObject, so Main and Player must sit beside
    /// ComponentsStore. A missing key defaults to 0, meaning nothing bought.
    /// </summary>
    void Awake () {

        main = GetComponent<Main>();
        player = GetComponent<Player>();

        player.Desks = PlayerPrefs.GetInt(MainPrefs.PREFS_DESK_COUNT, 0);
        player.Servers = PlayerPrefs.GetInt(MainPrefs.PREFS_SERVERS_COUNT, 0);
        player.Shelf = PlayerPrefs.GetInt(MainPrefs.PREFS_SHELF_ENABLE, 0);
        player.Books = PlayerPrefs.GetInt(MainPrefs.PREFS_BOOKS_COUNT, 0);
        player.Lamp = PlayerPrefs.GetInt(MainPrefs.PREFS_LAMP_ENABLE, 0);
        
        UpdateDesksInRoom(player.Desks);
        UpdateServersInRoom(player.Servers);
        UpdateShelfInRoom(player.Shelf);
        UpdateBooksInRoom(player.Books);
        UpdateLampInRoom(player.Lamp);
    }

    /// <summary>
    /// Full shop refresh for outside callers; each Buy method refreshes only the labels it changes
    /// plus the button states.
    /// </summary>
    public void UpdateStoreGUI () {
		EnableDisableButtons();
        UpdateShopItemsCount();
        UpdateShopPrices();
	}
	
    void UpdateShopPrices () {
        // Each label shows the price of the next item, indexed by how many are owned. For example,
        // 2 desks shows PRICE_DESK[2] = 411.
        textButtonDesks.text = PRICE_DESK[player.Desks].ToString();
        textButtonServers.text = PRICE_SERVER[player.Servers].ToString();
        textButtonBooks.text = PRICE_BOOKS[player.Books].ToString();
    }

    void UpdateShopItemsCount () {
        textDesksCount.text = player.Desks.ToString();
        textServersCount.text = player.Servers.ToString();
        textBooksCount.text = player.Books.ToString();
    }

	public void EnableDisableButtons () {

        // HDD
        if (player.Coins < PRICE_HDD || player.HDD == ProgressLevelValue.DEFAULT_HDD_VALUE) {
            rendererHDD.material.mainTexture = textureCoinsDisable;
            colliderHDD.enabled = false;
            if (player.HDD < 5) {
                rendererHDD.material.mainTexture = textureCoinsEnable;
                colliderHDD.enabled = true;
                textButtonHDD.text = PRICE_FREE;
            }
        } else {
            rendererHDD.material.mainTexture = textureCoinsEnable;
            colliderHDD.enabled = true;
        }

        // Electricity
        if (player.Diamonds < PRICE_ELECTRICITY || player.Electricity == ProgressLevelValue.DEFAULT_ELECTRICITY_VALUE) {
			rendererElectricity.material.mainTexture = textureDiamondsDisable;
			colliderElectricity.enabled = false;
			if (player.Electricity < 5) {
                rendererElectricity.material.mainTexture = textureDiamondsEnable;
				colliderElectricity.enabled = true;
                textButtonElectricity.text = PRICE_FREE;
			}
		} else {
            rendererElectricity.material.mainTexture = textureDiamondsEnable;
			colliderElectricity.enabled = true;
		}

        // Desk
        if (player.Coins < PRICE_DESK[player.Desks] || player.Desks == 4) {
            rendererDesks.material.mainTexture = textureCoinsDisable;
            colliderDesks.enabled = false;
            if (player.Desks == 4) {
                textButtonDesks.text = PRICE_DESK[PRICE_DESK.Length - 1].ToString();
            }
        } else {
            rendererDesks.material.mainTexture = textureCoinsEnable;
            colliderDesks.enabled = true;
        }

        // Server
        if (player.Coins < PRICE_SERVER[player.Servers] || player.Desks == 0 || player.Servers == 17) {
            rendererServers.material.mainTexture = textureCoinsDisable;
            colliderServers.enabled = false;
            if (player.Servers == 17) {
                textButtonServers.text = PRICE_SERVER[PRICE_SERVER.Length - 1].ToString();
            }
        } else {
            // Starts disabled, then enables only if the server count is under the limit for the
            // desks owned. One desk allows 6, 2 allow 12, 3 allow 15, and 4 allow up to 17, since
            // 17 is caught above. Example: 2 desks and 12 servers stays disabled whatever the
            // coins.
            rendererServers.material.mainTexture = textureCoinsDisable;
            colliderServers.enabled = false;
            if (player.Desks == 1 && player.Servers < 6) {
                rendererServers.material.mainTexture = textureCoinsEnable;
                colliderServers.enabled = true;
            }
            if (player.Desks == 2 && player.Servers < 12) {
                rendererServers.material.mainTexture = textureCoinsEnable;
                colliderServers.enabled = true;
            }
            if (player.Desks == 3 && player.Servers < 15) {
                rendererServers.material.mainTexture = textureCoinsEnable;
                colliderServers.enabled = true;
            }
            if (player.Desks == 4 && player.Servers < 18) {
                rendererServers.material.mainTexture = textureCoinsEnable;
                colliderServers.enabled = true;
            }
        }

        // Shelf
        if (player.Coins < PRICE_SHELF || player.Shelf == 1) {
            rendererShelf.material.mainTexture = textureCoinsDisable;
            colliderShelf.enabled = false;
        } else {
            rendererShelf.material.mainTexture = textureCoinsEnable;
            colliderShelf.enabled = true;
        }

        // Books
        if (player.Coins < PRICE_BOOKS[player.Books] || player.Books == 10 || player.Shelf == 0) {
            rendererBooks.material.mainTexture = textureCoinsDisable;
            colliderBooks.enabled = false;
            if (player.Books == 10) {
                textButtonBooks.text = PRICE_BOOKS[PRICE_BOOKS.Length - 1].ToString();
            }
        } else {
            rendererBooks.material.mainTexture = textureCoinsEnable;
            colliderBooks.enabled = true;
        }

        // Lamp
        if (player.Coins < PRICE_LAMP || player.Lamp == 1) {
            rendererLamp.material.mainTexture = textureCoinsDisable;
            colliderLamp.enabled = false;
        } else {
            rendererLamp.material.mainTexture = textureCoinsEnable;
            colliderLamp.enabled = true;
        }

	}
	
	public void BuyHDD () {
		// A PRICE_FREE label makes this click the free offer: a video ad is requested and tagged
		// VIDEO_FREE_HDD, and no coins change. If no video can be shown, a hint appears instead.
		if (textButtonHDD.text.Equals(PRICE_FREE)) {
            if (main.GetVideoAd().ShowVideo()) {
                main.GetVideoAd().Type = VideoAdShow.VIDEO_FREE_HDD;
            } else {
                main.ShowHint(Hint.TYPE_NO_VIDEO);
            }
            return;
		}

		if (player.Coins < PRICE_HDD) {
            print("Not enough coins...");
		} else {
			player.Coins -= PRICE_HDD;
            main.GetComponentsMain().UpdateCoinsGUI();
			
			// Adds 12, then clamps to the ceiling. For example, 40 becomes 52, which is cut back
			// to the ceiling if the ceiling is lower.
			player.HDD += INCREASE_HDD_VALUE;
			if (player.HDD > ProgressLevelValue.DEFAULT_HDD_VALUE) {
                player.HDD = ProgressLevelValue.DEFAULT_HDD_VALUE;
            }
	        main.GetProgressLevelValue().UpdateProgressBarHDD(player.HDD);

			Instantiate(PrefabHDD);
		}
        // Runs even when coins were short, so the buttons match the current balance.
        EnableDisableButtons();
	}

	/// <summary>
	/// Grants the free HDD increase. Putting the numeric price back on the label takes the button
	/// out of FREE mode, so the next BuyHDD click charges coins.
	/// </summary>
	public void FreeHDD () {
        main.ShowHint(Hint.TYPE_HDD);
		textButtonHDD.text = PRICE_HDD.ToString();

		player.HDD += INCREASE_HDD_VALUE;
        main.GetProgressLevelValue().UpdateProgressBarHDD(player.HDD);
		
		Instantiate(PrefabHDD);
        EnableDisableButtons();
	}

	/// <summary>
	/// Electricity version of FreeHDD; the restored price label ends FREE mode.
	/// </summary>
	public void FreeElectricity () {
        main.ShowHint(Hint.TYPE_ELECTRICITY);
		textButtonElectricity.text = PRICE_ELECTRICITY.ToString();

		player.Electricity += INCREASE_ELECTRICITY_VALUE;
        main.GetProgressLevelValue().UpdateProgressBarElectricity(player.Electricity);

		Instantiate(PrefabElectricity);
        EnableDisableButtons();
	}
	
	public void BuyElectricity () {
		// Same FREE-label check as BuyHDD, tagging the ad VIDEO_FREE_ELECTRICITY.
		if (textButtonElectricity.text.Equals(PRICE_FREE)) {
            if (main.GetVideoAd().ShowVideo()) {
                main.GetVideoAd().Type = VideoAdShow.VIDEO_FREE_ELECTRICITY;
            } else {
                main.ShowHint(Hint.TYPE_NO_VIDEO);
            }
            return;
		}
		
		if (player.Diamonds < PRICE_ELECTRICITY) {
            print("Not enough diamonds...");
        } else {
			player.Diamonds -= PRICE_ELECTRICITY;
            main.GetComponentsMain().UpdateDiamondsGUI();
			
			// Adds INCREASE_ELECTRICITY_VALUE, clamped to the maximum.
			player.Electricity += INCREASE_ELECTRICITY_VALUE;
			if (player.Electricity > ProgressLevelValue.DEFAULT_ELECTRICITY_VALUE) {
                player.Electricity = ProgressLevelValue.DEFAULT_ELECTRICITY_VALUE;
            }
	        main.GetProgressLevelValue().UpdateProgressBarElectricity(player.Electricity);
			
			Instantiate(PrefabElectricity);
        }
		
        EnableDisableButtons();
	}
	
	public void BuyDesk () {
        // currentPrice holds the desk count, used as the index into PRICE_DESK.
        int currentPrice = player.Desks;

        // The price check runs before the cap test; at 4 desks PRICE_DESK[4] still exists, so the
        // index stays in range.
        if (player.Coins < PRICE_DESK[currentPrice]) {
            print("Not enough coins...");
            return;
        }

        if (player.Desks == 4) {
            print("You bough all desks...");
            return;
        }
        player.Coins -= PRICE_DESK[currentPrice];
        main.GetComponentsMain().UpdateCoinsGUI();

        // After the increment the label shows the next price. For example, buying the second desk
        // for 205 leaves the label at 411.
        player.Desks ++;
        textDesksCount.text = player.Desks.ToString();
        textButtonDesks.text = PRICE_DESK[player.Desks].ToString();
        UpdateDesksInRoom(player.Desks);
        EnableDisableButtons();
	}

	public void BuyServers () {
        int currentPrice = player.Servers;

        // Only coins and the 17 cap are checked here; the per-desk server limits are enforced
        // through the button's collider in EnableDisableButtons.
        if (player.Coins < PRICE_SERVER[currentPrice]) {
            print("Not enough coins...");
            return;
        }

        if (player.Servers == 17) {
            print("You bough all servers...");
            return;
        }
        player.Coins -= PRICE_SERVER[currentPrice];
        main.GetComponentsMain().UpdateCoinsGUI();

        // The count label and next price follow the new total, e.g. 0 servers bought for 300
        // leaves the label at 403.
        player.Servers ++;
        textServersCount.text = player.Servers.ToString();
        textButtonServers.text = PRICE_SERVER[player.Servers].ToString();
        UpdateServersInRoom(player.Servers);
        EnableDisableButtons();
	}

    public void BuyShelf () {
        if (player.Coins < PRICE_SHELF) {
            print("Not enough coins...");
            return;
        }

        if (player.Shelf == 1) {
            print("You bough all shelfs...");
            return;
        }
        player.Coins -= PRICE_SHELF;
        main.GetComponentsMain().UpdateCoinsGUI();

        player.Shelf = 1;
        UpdateShelfInRoom(player.Shelf);
        EnableDisableButtons();
    }

    public void BuyBooks () {
        if (player.Coins < PRICE_BOOKS[player.Books]) {
            print("Not enough coins...");
            return;
        }

        if (player.Books == 10) {
            print("You bough all books...");
            return;
        }

        // Without the shelf nothing is charged, but button states are still refreshed.
        if (player.Shelf == 1) {
            player.Coins -= PRICE_BOOKS[player.Books];
            main.GetComponentsMain().UpdateCoinsGUI();

            player.Books ++;
            textBooksCount.text = player.Books.ToString();
            textButtonBooks.text = PRICE_BOOKS[player.Books].ToString();
            UpdateBooksInRoom(player.Books);
        }

        EnableDisableButtons();
    }

    public void BuyLamp () {
        if (player.Coins < PRICE_LAMP) {
            print("Not enough coins...");
            return;
        }

        if (player.Lamp == 1) {
            print("You bough all lamps...");
            return;
        }
        player.Coins -= PRICE_LAMP;
        main.GetComponentsMain().UpdateCoinsGUI();

        player.Lamp = 1;
        UpdateLampInRoom(player.Lamp);
        EnableDisableButtons();
    }

    /// <summary>
    /// Activates the first count desks and hides the rest. A count of 0 hides all, and a count
    /// beyond the array length shows all.
    /// </summary>
    public void UpdateDesksInRoom (int count) {
        for (int i = 0; i < desks.Length; ++i) {
            if (i < count) {
                desks[i].SetActive(true);
            } else {
                desks[i].SetActive(false);
            }
        }
    }

    public void UpdateServersInRoom (int count) {
        for (int i = 0; i < servers.Length; ++i) {
            if (i < count) {
                servers[i].SetActive(true);
            } else {
                servers[i].SetActive(false);
            }
        }
    }

    /// <summary>
    /// Only 0 and 1 change the shelf; any other value leaves it as it is.
    /// </summary>
    public void UpdateShelfInRoom (int enable) {
        if (enable == 0) {
            shelf.SetActive(false);
        } else if (enable == 1) {
            shelf.SetActive(true);
        }
    }

    public void UpdateBooksInRoom (int count) {
        for (int i = 0; i < books.Length; ++i) {
            if (i < count) {
                books[i].SetActive(true);
            } else {
                books[i].SetActive(false);
            }
        }
    }

    /// <summary>
    /// Only 0 and 1 change the lamp; other values leave it untouched.
    /// </summary>
    public void UpdateLampInRoom (int enable) {
        if (enable == 0) {
            lamp.SetActive(false);
        } else if (enable == 1) {
            lamp.SetActive(true);
        }
    }

}
