/*
 * Exposes public sign-in, sign-out, invite and share entry points. Alongside them it holds
 * constants for the app name, share link and share picture, plus the action codes LOGIN (0) and
 * LOGOUT (1). Inspector fields supply an array of login textures and the renderer of the login
 * button.
 */
using UnityEngine;

public class FBFriends : MonoBehaviour {

    public static readonly string APP_NAME = "Hacker (Works For The Police)";
    public static readonly string APP_URL = "https://fb.me/YOUR_APP_LINK_ID";
    public static readonly string SHARE_PICTURE = "http://images.example/Icon_Hacker.jpg";
    public static readonly int LOGIN = 0;
    public static readonly int LOGOUT = 1;

    public Texture2D[] login;

    public Renderer buttonLogin;

    private Main main;

    void Awake () {

    }

    void OnApplicationPause (bool pauseStatus) {
        
    }

    public void CallFBLogin () {
    }
    
    public void CallFBLoginForPublish () {
    }
    
    public void CheckFBStatus () {
    }

    public void ChangeButtonIcon () {
    }

    public void CallFBLogout () {
    }

    void OnInitComplete () {
    }

    void OnHideUnity (bool isGameShown) {
    }

    public void FBInvite () {
    }

    public void ShareDialogNewMission (string description) {
    }
    
    public void ShareDialogMissionComplete(string description) {
    }
    
    void Share (string description) {
    }

    void X2Click10Sec () {
    }

    protected void LogInHandleResult () {
    }

    protected void LogInAndShareHandleResult () {
    }

    protected void InviteHandleResult () {
    }

    protected void ShareHandleResult () {
    }

}
