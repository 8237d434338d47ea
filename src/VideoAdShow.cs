using UnityEngine;

/// <summary>
/// Plays rewarded Vungle videos and grants a reward chosen by Type when a video ends. Callers set
/// Type and then call ShowVideo, which returns false if no ad is available. The handler subscribed
/// in Awake applies the reward through Main.
/// </summary>
public class VideoAdShow : MonoBehaviour {

	public static readonly int VIDEO_WIN_COINS = 0;
	public static readonly int VIDEO_WIN_DIAMONDS = 1;
	public static readonly int VIDEO_WIN_MATRIX_ELECTRICITY_HDD = 2;
	public static readonly int VIDEO_WIN_MATRIX_COINS_DIAMONDS = 3;
	public static readonly int VIDEO_FREE_HDD = 4;
	public static readonly int VIDEO_FREE_ELECTRICITY = 5;
	public static readonly int VIDEO_BOX_DOUBLE_REWARD = 6;

	private Main main;

	/// <summary>
	/// Defaults to 0, which is VIDEO_WIN_COINS, so a video shown without setting Type pays coins.
	/// </summary>
	private int type = 0;

	void Awake() {
		this.main = GameObject.Find (MainPrefs.MAIN_CAMERA).GetComponent<Main> ();
		Vungle.init("YOUR_VUNGLE_ANDROID_APP_ID", "YOUR_VUNGLE_IOS_APP_ID", string.Empty);
		Vungle.onAdEndedEvent += onAdEndedEvent;
	}

	public bool ShowVideo () {
		if (Vungle.isAdvertAvailable ()) {
			Vungle.playAd (false, string.Empty, 6);
			return true;
		}
		return false;
	}

	public int Type {
		get { return this.type; }
		set { this.type = value; }
	}

	/// <summary>
	/// Coins add 5 to both the balance and the statistics total, and diamonds add 2. Only the
	/// coins, diamonds and box branches call HideAllForms.
	/// </summary>
	private void onAdEndedEvent() {
		Debug.Log ("Vungle: onAdEndedEvent");
		
		if (Type == VIDEO_WIN_COINS) {
			main.ShowHint(Hint.TYPE_COINS);
			
			main.GetPlayer().Coins += 5;		
			main.GetPlayer().StatisticsAllCoinsCount += 5;
			
			main.GetComponentsMain().UpdateCoinsGUI();
			main.HideAllForms();
			
		} else if (Type == VIDEO_WIN_DIAMONDS) {
			main.ShowHint(Hint.TYPE_DIAMONDS);
			
			main.GetPlayer().Diamonds += 2;
			
			main.GetComponentsMain().UpdateDiamondsGUI();
			main.HideAllForms();
			
		} else if (Type == VIDEO_WIN_MATRIX_ELECTRICITY_HDD) {
			main.GetMatrixEffectGUI().StartMatrixEffectElectricityHDD();
			
		} else if (Type == VIDEO_WIN_MATRIX_COINS_DIAMONDS) {
			main.GetMatrixEffectGUI().StartMatrixEffectCoinsDiamonds();
			
		} else if (Type == VIDEO_FREE_HDD) {
			main.GetComponentsStore().FreeHDD();
			
		} else if (Type == VIDEO_FREE_ELECTRICITY) {
			main.GetComponentsStore().FreeElectricity();
			
		} else if (Type == VIDEO_BOX_DOUBLE_REWARD) {
			main.GetComponentsBoxGift().DoubleReward();
			main.HideAllForms();
		}
	}
	
	/// <summary>
	/// The event is static, so the handler stays attached to this instance until this method is
	/// called.
	/// </summary>
	public void DestroyOnAdEndedEvent () {
		Debug.Log ("Vungle: DestroyOnAdEndedEvent");
		Vungle.onAdEndedEvent -= onAdEndedEvent;
	}
}
