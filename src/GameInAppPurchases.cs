/*
 * Sells coin and diamond packs and doubling upgrades through the IAPCross plugin, and records
 * bought amounts on a web backend under the player's email so they can be restored. Awake hooks
 * the plugin's events and connects, and the connect callback loads the inventory whether the
 * connection succeeded or failed. Purchase(id) keeps the product id in tempProductIdentifierID so
 * OnPurchaseComplete can credit the matching pack and then consume it. Pack handlers leave their
 * amount in purchaseCoins or purchaseDiamonds for the save flow, which sends one of them and
 * zeroes both. Restoring posts the email first and fetches the stored totals only when the server
 * reports a new record.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections;
using TMPro;
using IAPC.Android.Util;
using System.Collections.Generic;
using IAPC.Android.Core;

public class GameInAppPurchases: MonoBehaviour {

	/// <summary>
	/// Index into productIdentifiers; Purchase(id) expects one of these ten values, 0 to 9, and
	/// each constant must equal the position of its product in that array.
	/// </summary>
	public static readonly int ITEM_300_COINS = 0;
	public static readonly int ITEM_X2_COINS = 1;
	public static readonly int ITEM_1200_COINS = 2;
	public static readonly int ITEM_5000_COINS = 3;
	public static readonly int ITEM_20000_COINS = 4;
	
	/// <summary>
	/// Diamond items continue the same index sequence at 5, right after the five coin items.
	/// </summary>
	public static readonly int ITEM_60_DIAMONDS = 5;
	public static readonly int ITEM_X2_DIAMONDS = 6;
	public static readonly int ITEM_100_DIAMONDS = 7;
	public static readonly int ITEM_500_DIAMONDS = 8;
    public static readonly int ITEM_2000_DIAMONDS = 9;

    /// <summary>
    /// Exact reply text that SendRestoreTimesToServer compares against; any other reply, even with
    /// extra whitespace, stops the restore.
    /// </summary>
    public static readonly string RETURN_NEW_RECORD = "1 record added";
    public static readonly string TEXT_INVALID_EMAIL_ADDRESS = "*Invalid email address";

    /// <summary>
    /// Product ids passed to Connect and consumed in bulk; position i is the product for item
    /// constant i, so a new product needs an entry here, a constant and a branch in
    /// OnPurchaseComplete.
    /// </summary>
    private static readonly string[] productIdentifiers = new string[] {  "com.belreno.hacker.300.coins",
                                                                          "com.belreno.hacker.x2.coins.click",
                                                                          "com.belreno.hacker.1200.coins",
                                                                          "com.belreno.hacker.5000.coins",
                                                                          "com.belreno.hacker.20000.coins",

                                                                          "com.belreno.hacker.60.diamonds",
                                                                          "com.belreno.hacker.x2.diamonds.click",
                                                                          "com.belreno.hacker.100.diamonds",
                                                                          "com.belreno.hacker.500.diamonds",
                                                                          "com.belreno.hacker.20000.diamonds" };

	public GameObject formSavePurchases;
	public TextMeshPro textSavePurchasesInvalidEmail;
    public InputField inputSavePurchasesEmail;

    public GameObject formRestorePurchases;
    public TextMeshPro textRestorePurchasesInvalidEmail;
    public InputField inputRestorePurchasesEmail;

    /// <summary>
    /// Main component on the main camera, found in Awake; every credit, GUI refresh and form change
    /// goes through it.
    /// </summary>
    private Main main;

    public GameObject restorePurchasesPanelCoins;
    public GameObject restorePurchasesPanelDiamonds;
    public GameObject loadingPurchases;

    /// <summary>
    /// Last status message; each callback overwrites it and prints it.
    /// </summary>
    public string resultStr;
    /// <summary>
    /// Set by RestorePurchases and read by the next successful purchase to skip the save form, then
    /// cleared.
    /// </summary>
    private bool restorePurchases;

    /// <summary>
    /// Set by Purchase and read in OnPurchaseComplete both to pick the pack to credit and to name
    /// the product to consume.
    /// </summary>
    private string tempProductIdentifierID = string.Empty;
    /// <summary>
    /// Amount of the last coin pack credited and not yet sent to the server; zero means nothing
    /// pending.
    /// </summary>
    private int purchaseCoins;
    /// <summary>
    /// Same as purchaseCoins for diamond packs.
    /// </summary>
    private int purchaseDiamonds;

    private void Awake() {
        main = GameObject.Find(MainPrefs.MAIN_CAMERA).GetComponent<Main>();

        IAPCross.Instance.IsDebugEnable = true;

        IAPCross.Instance.FakeResultInEditor = IAPCross.FakeResults.Success;
        // Handlers are attached before the Connect call below, since the connect result arrives
        // through OnConnectComplete.
        IAPCross.Instance.OnConnectCompleteEvent += OnConnectComplete;
        IAPCross.Instance.OnInventoryLoadCompleteEvent += OnInventoryLoadComplete;
        IAPCross.Instance.OnPurchaseCompleteEvent += OnPurchaseComplete;
        IAPCross.Instance.OnConsumeCompleteEvent += OnConsumeComplete;

        ConnectToGoogleInAppPurchases();
    }

	private void ConnectToGoogleInAppPurchases() {
        print("------------------------| ConnectToGoogleInAppPurchases |------------------------");

        // When already connected the inventory is loaded directly, the same step OnConnectComplete
        // would take.
        if (!IAPCross.Instance.IsConnected) {
            resultStr = "Connecting...";
            IAPCross.Instance.Connect(productIdentifiers, "YOUR_GOOGLE_PLAY_LICENSE_KEY");
        } else {
            IAPCross.Instance.LoadInventory();
        }

        print(resultStr);
    }

    private void OnConnectComplete(IAPCrossResult result) {
        print("------------------------| OnConnectComplete |------------------------");
        resultStr = result.IsSuccess ? "Connection Success" : string.Format("Connection failed : {0} ", result.Message);
        print(resultStr);

        // Runs on connection success and failure alike.
        IAPCross.Instance.LoadInventory();
    }

    void OnInventoryLoadComplete(IAPCrossResult result, List<Purchase> purchases, List<SkuDetail> products) {
        print("------------------------| OnInventoryLoadComplete |------------------------");

        if (result.IsSuccess) {
            resultStr = "Inventory load success.\nSku Details :";

            foreach (var product in products) {
                resultStr += string.Format("\nSKU: {0} ItemType: {1} Price:{2}",
                    product.ProductId, product.ItemType, product.Price);
            }

            // Show is read from the ShowAds component on the ads object; when it is 1, every
            // product id is consumed, whether or not it appears in purchases.
            int show = GameObject.Find(MainPrefs.ADS).GetComponent<ShowAds>().Show;

            if (show == 1) {
                for (int i = 0; i < productIdentifiers.Length; i++) {
                    IAPCross.Instance.Consume(productIdentifiers[i]);
                }
            }
        } else {
            resultStr = "Inventory load failed : " + result.Message;
        }

        print(resultStr);
    }

    private void OnApplicationQuit()
    {
        // Releases the plugin when the app exits.
        IAPCross.Instance.Dispose();
    }

    void OnPurchaseComplete(IAPCrossResult result, Purchase purchase) {
        print("------------------------| OnPurchaseComplete |------------------------");
        // Hides the spinner shown by Purchase before any result is handled.
        loadingPurchases.SetActive(false);

        if (result.IsSuccess) {
            resultStr = string.Format("purchase success. Sku:{0} Token:{1} ",
				purchase.ProductId, purchase.Token);

            // Branches compare the remembered id, not purchase.ProductId; since all ten ids
            // differ, at most one branch runs.
            if (tempProductIdentifierID.Equals(productIdentifiers[ITEM_300_COINS])) {
                Consume300Coins();
            }

            if (tempProductIdentifierID.Equals(productIdentifiers[ITEM_X2_COINS])) {
                ConsumeX2Coins();
            }

            if (tempProductIdentifierID.Equals(productIdentifiers[ITEM_1200_COINS])) {
                Consume1200Coins();
            }

            if (tempProductIdentifierID.Equals(productIdentifiers[ITEM_5000_COINS])) {
                Consume5000Coins();
            }

            if (tempProductIdentifierID.Equals(productIdentifiers[ITEM_20000_COINS])) {
                Consume20000Coins();
            }


            if (tempProductIdentifierID.Equals(productIdentifiers[ITEM_60_DIAMONDS])) {
                Consume60Diamonds();
            }

            if (tempProductIdentifierID.Equals(productIdentifiers[ITEM_X2_DIAMONDS])) {
                ConsumeX2Diamonds();
            }

            if (tempProductIdentifierID.Equals(productIdentifiers[ITEM_100_DIAMONDS])) {
                Consume100Diamonds();
            }

            if (tempProductIdentifierID.Equals(productIdentifiers[ITEM_500_DIAMONDS])) {
                Consume500Diamonds();
            }

            if (tempProductIdentifierID.Equals(productIdentifiers[ITEM_2000_DIAMONDS])) {
                Consume2000Diamonds();
            }

            // A purchase right after a restore skips the save form; otherwise
            // ShowFormSavePurchases sends the pending amount or asks for an email.
            if (!restorePurchases) {
                ShowFormSavePurchases();
            }

            restorePurchases = false;
            // The result of this call arrives in OnConsumeComplete, which only hides the spinner
            // and logs it.
            IAPCross.Instance.Consume(tempProductIdentifierID);
        } else {
            resultStr = "purchase failed : " + result.Message;
        }

        print(resultStr);
    }

    void OnConsumeComplete(IAPCrossResult result, Purchase purchase) {
        print("------------------------| OnConsumeComplete |------------------------");
        loadingPurchases.SetActive(false);

        if (result.IsSuccess) {
            resultStr = string.Format("Consume success. Sku:{0} Orjinal Json:{1} ",
                purchase.ProductId, purchase.OriginalJson);
        } else {
            resultStr = "Consume failed : " + result.Message;
        }

        print(resultStr);
    }

    void OnEnable() {
       
    }

    void OnDisable() {

    }

    void purchaseFailedEvent(string error) {
        Debug.Log("purchaseFailedEvent: " + error);
        loadingPurchases.SetActive(false);
    }

    void purchaseCancelledEvent(string error) {
        Debug.Log("purchaseCancelledEvent: " + error);
        loadingPurchases.SetActive(false);
    }

    void restoreTransactionsFinishedEvent() {
        Debug.Log("restoreTransactionsFinished");
        loadingPurchases.SetActive(false);
    }

    /// <summary>
    /// id is an item constant; a value outside 0 to 9 throws IndexOutOfRangeException before the
    /// plugin is called or the spinner is shown.
    /// </summary>
    public void Purchase(int id) {
        Debug.Log("preparing to purchase product: " + id);
        tempProductIdentifierID = productIdentifiers[id];
        IAPCross.Instance.Purchase(tempProductIdentifierID, tempProductIdentifierID);
        loadingPurchases.SetActive(true);
    }

    /// <summary>
    /// Coroutine that sends the email and coin amount as query parameters with WWW and logs the
    /// reply; the email is URL-escaped and the integer is appended as is, and the reply is not
    /// checked.
    /// </summary>
    public IEnumerator SendCoinsTransactionToServer(string email, int coins) {
        WWW www = new WWW("http://game-backend.example/hacker/hacker_ins_cns.php?username=YOUR_DB_USER&password=YOUR_DB_PASSWORD"
            + "&email=" + WWW.EscapeURL(email) + "&coins=" + coins);
        yield return www;
        print(www.text);
    }

    /// <summary>
    /// Same request as the coin version, but to a separate script with a diamonds parameter.
    /// </summary>
    public IEnumerator SendDiamondsTransactionToServer(string email, int diamonds) {
        WWW www = new WWW("http://game-backend.example/hacker/hacker_ins_dmnds.php?username=YOUR_DB_USER&password=YOUR_DB_PASSWORD"
            + "&email=" + WWW.EscapeURL(email) + "&diamonds=" + diamonds);
        yield return www;
        print(www.text);
    }

    /// <summary>
    /// With no stored email the save form opens and the pending amounts stay set for
    /// UserEnterEmailAndMakePurchase; otherwise the pending amount is sent now and both are reset.
    /// </summary>
    private void ShowFormSavePurchases() {
        string email = PlayerPrefs.GetString(MainPrefs.PREFS_USER_EMAIL, string.Empty);

        if (email.Equals(string.Empty)) {
            formSavePurchases.SetActive(true);
        } else {
            // Coins win when both are pending: with purchaseCoins 310 and purchaseDiamonds 70 only
            // 310 is sent, and the 70 is cleared with it.
            if (purchaseCoins != 0) {
                StartCoroutine(SendCoinsTransactionToServer(email, purchaseCoins));
            } else if (purchaseDiamonds != 0) {
                StartCoroutine(SendDiamondsTransactionToServer(email, purchaseDiamonds));
            }

            purchaseCoins = 0;
            purchaseDiamonds = 0;
        }
    }

    /// <summary>
    /// Save form handler: stores the typed email for later purchases without checking it, sends the
    /// pending amount and sets the flag that hides the restore buttons.
    /// </summary>
    public void UserEnterEmailAndMakePurchase() {
        string email = inputSavePurchasesEmail.text;
        PlayerPrefs.SetString(MainPrefs.PREFS_USER_EMAIL, email);

        if (purchaseCoins != 0) {
            StartCoroutine(SendCoinsTransactionToServer(email, purchaseCoins));
        } else if (purchaseDiamonds != 0) {
            StartCoroutine(SendDiamondsTransactionToServer(email, purchaseDiamonds));
        }

        purchaseCoins = 0;
        purchaseDiamonds = 0;

        // Value 1 makes HideRestorePurchasesButton hide both restore panels.
        PlayerPrefs.SetInt(MainPrefs.PREFS_RESTORE_PURCHASES_SHOW, 1);
    }

	public void HideFormSavePurchases() {
        formSavePurchases.SetActive(false);
	}

    public void ShowFormRestorePurchases() {
        formRestorePurchases.SetActive(true);
        // Clears the previous error; SelectCoinsDiamodsRestoreTimesFromServer calls this first and
        // then sets its own message.
        textRestorePurchasesInvalidEmail.text = string.Empty;
    }

    public void HideFormRestorePurchases() {
        formRestorePurchases.SetActive(false);
    }

    /// <summary>
    /// Public entry point, so a button can start the restore-count coroutine on this component.
    /// </summary>
    public void StartCarotineSendRestoreTimesToServer() {
        StartCoroutine(SendRestoreTimesToServer());
    }

    /// <summary>
    /// First restore step: posts the typed email to the restore-count script and continues to
    /// RestorePurchases only on the exact RETURN_NEW_RECORD reply; other replies are just logged.
    /// </summary>
    private IEnumerator SendRestoreTimesToServer() {
        WWW www = new WWW("http://game-backend.example/hacker/hacker_ins_times.php?username=YOUR_DB_USER&password=YOUR_DB_PASSWORD"
            + "&email=" + WWW.EscapeURL(inputRestorePurchasesEmail.text));
        yield return www;
        print(www.text);

        if (www.text.Equals(RETURN_NEW_RECORD)) {
            RestorePurchases();
        }
    }

    /// <summary>
    /// Expects a reply of comma-separated integers: coins, diamonds, restore count. For example
    /// "310,70,2" adds 310 coins and 70 diamonds, because 2 is not above 5.
    /// </summary>
    private IEnumerator SelectCoinsDiamodsRestoreTimesFromServer() {
        WWW www = new WWW("http://game-backend.example/hacker/hacker_s.php?username=YOUR_DB_USER&password=YOUR_DB_PASSWORD"
            + "&email=" + WWW.EscapeURL(inputRestorePurchasesEmail.text));
        yield return www;
        print(www.text);

        string[] data = (www.text).Split(',');

        // Fewer than three fields is treated as an unknown email; a non-numeric field makes
        // int.Parse throw and ends the coroutine.
        if (data.Length > 2) {
            int serverCoins = int.Parse(data[0]);
            int serverDiamonds = int.Parse(data[1]);
            int serverRestoreTimes = int.Parse(data[2]);

            // A count of 6 or more refuses the restore but still saves the email and removes the
            // interstitial.
            if (serverRestoreTimes > 5) {
                ShowFormRestorePurchases();
                textRestorePurchasesInvalidEmail.text = "*You could not restore more \nthan 5 times your purchases.";
                PlayerPrefs.SetString(MainPrefs.PREFS_USER_EMAIL, inputRestorePurchasesEmail.text);

                main.RemoveInterstitial();
            } else {
                // Server totals are added to the current balances, not assigned, and unlike the
                // pack handlers the statistics counters are left unchanged.
                main.GetPlayer().Coins += serverCoins;
                main.GetPlayer().Diamonds += serverDiamonds;
                main.GetComponentsMain().UpdateCoinsGUI();
                main.GetComponentsMain().UpdateDiamondsGUI();

                PlayerPrefs.SetInt(MainPrefs.PREFS_RESTORE_PURCHASES_SHOW, 1);
                PlayerPrefs.SetString(MainPrefs.PREFS_USER_EMAIL, inputRestorePurchasesEmail.text);
                print("email: " + inputRestorePurchasesEmail.text);

                main.RemoveInterstitial();
            }
        } else {
            ShowFormRestorePurchases();
            textRestorePurchasesInvalidEmail.text = "*We could not find your\nemail address. Try again.";
        }
    }

    /// <summary>
    /// Hides both restore panels once the flag is 1, which a save or a successful restore sets;
    /// with the default 0 they stay as they are.
    /// </summary>
    public void HideRestorePurchasesButton() {
        int show = PlayerPrefs.GetInt(MainPrefs.PREFS_RESTORE_PURCHASES_SHOW, 0);

        if (show == 1) {
            restorePurchasesPanelCoins.SetActive(false);
            restorePurchasesPanelDiamonds.SetActive(false);
        }
    }

    public void RestorePurchases() {
        // Starts the coroutine on main's GameInAppPurchases reference; restorePurchases is set as
        // soon as the coroutine reaches its first yield, before the server replies.
        StartCoroutine(main.GetGameInAppPurchases().SelectCoinsDiamodsRestoreTimesFromServer());
        restorePurchases = true;
    }

	#region Buy Items / Transactions

	/// <summary>
	/// Each coin pack adds a bonus to its face value, here 300 + 10 = 310; the sum goes to both the
	/// balance and the lifetime statistic and stays in purchaseCoins for the server.
	/// </summary>
	private void Consume300Coins() {
        purchaseCoins = 300 + 10;
		main.GetPlayer().Coins += 300 + 10;
        main.GetPlayer().StatisticsAllCoinsCount += 300 + 10;
		main.GetComponentsMain().UpdateCoinsGUI();
        main.HideAllForms();
        main.RemoveInterstitial();
	}

	/// <summary>
	/// Doubling upgrades persist a flag and save PlayerPrefs at once; they set no pending amount,
	/// so they send nothing new to the server.
	/// </summary>
	private void ConsumeX2Coins() {
		PlayerPrefs.SetInt(MainPrefs.PREFS_DOUBLE_COINS, 1);
        PlayerPrefs.Save();
        main.GetPlayer().IsDoubleCoins = true;
        main.HideAllForms();
        main.RemoveInterstitial();
        print("X2 Coins");
	}

	/// <summary>
	/// 1200 + 100 = 1300 coins.
	/// </summary>
	private void Consume1200Coins() {
        purchaseCoins = 1200 + 100;
		main.GetPlayer().Coins += 1200 + 100;
        main.GetPlayer().StatisticsAllCoinsCount += 1200 + 100;
		main.GetComponentsMain().UpdateCoinsGUI();
        main.HideAllForms();
        main.RemoveInterstitial();
	}

	/// <summary>
	/// 5000 + 500 = 5500 coins.
	/// </summary>
	private void Consume5000Coins() {
        purchaseCoins = 5000 + 500;
        main.GetPlayer().Coins += 5000 + 500;
        main.GetPlayer().StatisticsAllCoinsCount += 5000 + 500;
        main.GetComponentsMain().UpdateCoinsGUI();
        main.HideAllForms();
        main.RemoveInterstitial();
	}

	/// <summary>
	/// 20000 + 1000 = 21000 coins.
	/// </summary>
	private void Consume20000Coins() {
        purchaseCoins = 20000 + 1000;
		main.GetPlayer().Coins += 20000 + 1000;
        main.GetPlayer().StatisticsAllCoinsCount += 20000 + 1000;
		main.GetComponentsMain().UpdateCoinsGUI();
        main.HideAllForms();
        main.RemoveInterstitial();
	}

	/// <summary>
	/// Diamond packs follow the coin pattern: 60 + 10 = 70 diamonds, kept in purchaseDiamonds.
	/// </summary>
	private void Consume60Diamonds() {
        purchaseDiamonds = 60 + 10;
		main.GetPlayer().Diamonds += 60 + 10;
        main.GetPlayer().StatisticsAllDiamondsCount += 60 + 10;
		main.GetComponentsMain().UpdateDiamondsGUI();
        main.HideAllForms();
        main.RemoveInterstitial();
	}

	/// <summary>
	/// Same as ConsumeX2Coins, using the diamond flag.
	/// </summary>
	private void ConsumeX2Diamonds() {
		PlayerPrefs.SetInt(MainPrefs.PREFS_DOUBLE_DIAMONDS, 1);
        PlayerPrefs.Save();
        main.GetPlayer().IsDoubleDiamonds = true;
        main.HideAllForms();
        main.RemoveInterstitial();
        print("X2 Diamonds");
	}

	/// <summary>
	/// 100 + 25 = 125 diamonds.
	/// </summary>
	private void Consume100Diamonds() {
        purchaseDiamonds = 100 + 25;
		main.GetPlayer().Diamonds += 100 + 25;
        main.GetPlayer().StatisticsAllDiamondsCount += 100 + 25;
		main.GetComponentsMain().UpdateDiamondsGUI();
        main.HideAllForms();
        main.RemoveInterstitial();
	}

	/// <summary>
	/// 500 + 75 = 575 diamonds.
	/// </summary>
	private void Consume500Diamonds() {
        purchaseDiamonds = 500 + 75;
		main.GetPlayer().Diamonds += 500 + 75;
        main.GetPlayer().StatisticsAllDiamondsCount += 500 + 75;
		main.GetComponentsMain().UpdateDiamondsGUI();
        main.HideAllForms();
        main.RemoveInterstitial();
	}

	/// <summary>
	/// 2000 + 250 = 2250 diamonds.
	/// </summary>
	private void Consume2000Diamonds() {
        purchaseDiamonds = 2000 + 250;
		main.GetPlayer().Diamonds += 2000 + 250;
        main.GetPlayer().StatisticsAllDiamondsCount += 2000 + 250;
		main.GetComponentsMain().UpdateDiamondsGUI();
        main.HideAllForms();
        main.RemoveInterstitial();
	}

	#endregion

}
