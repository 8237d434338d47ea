/*
 * On Start, picks one message at random and passes it to a native Android notification plugin. On
 * other platforms nothing happens.
 */
using UnityEngine;

public class UNativeLibNotification : MonoBehaviour {

	private readonly int notifyId = 11151;
	private readonly int notifyDelay = 7200000;
	private readonly string notifyAppName = "Hacker";

	private string[] notifyText = {
		"Hi \":)", 
		"0 1 0 1 0 0 0 1 0 1 1 0 1", 
		"Making exploits is my life!", 
		"Check out what code I'm writing at the moment...", 
		"Hello \":)", 
		"I will protect you from getting a bad SQL Injection",
		"Hey officer where are you? I need to ask you something...",
		"I can unlock every smart phone",
		"I am decrypting a huge file right now",
		"Browsing...",
		"It's not easy to stop a DDoS attack!"
	};

	void Start() {
		GenerateRandomNotification ();	
	}

	/// <summary>
	/// Returns -1 when not on Android and 0 after the calls, ignoring the Java return values. The
	/// service is stopped before each show request. Because time is a long, the JNI signature is
	/// built with a long argument, and the Java method must accept one.
	/// </summary>
	private int showNotification(long time, int id, string title, string text) {
		if(Application.platform != RuntimePlatform.Android){
			return -1;
		}
		
		AndroidJavaClass notifyServiceCls = new AndroidJavaClass("com.angels.lib.notifyservice.UNativeNotification");
		
		AndroidJavaObject notifyServiceJavaObj = notifyServiceCls.CallStatic<AndroidJavaObject>("getInstance");
		
		AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
		
		AndroidJavaObject jo = jc.GetStatic<AndroidJavaObject>("currentActivity");
		
		notifyServiceJavaObj.Call<int>("stopNotificationService",             
		                               new object[] { jo});
		
		notifyServiceJavaObj.Call<int>("showNotification",             
		                               new object[] { jo, time, id, title, text });
		
		return 0;
	}

	private void GenerateRandomNotification () {
		int number = Random.Range (0, notifyText.Length);
		showNotification (notifyDelay, notifyId, notifyAppName, notifyText [number]);
	}
}
