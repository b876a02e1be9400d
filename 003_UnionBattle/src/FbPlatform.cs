using UnityEngine;

/// <summary>
/// Stand-in for the Facebook SDK bridge (Facebook is not here). Signing in (login, bind, bindSNS)
/// answers as the Facebook user of this device having signed in: its access token is kept for
/// getAccessToken, and the SDK's notice goes to the game (OnLogin or OnBind to SNSCardApp, OnBind
/// to the social network helper), which then sends the token to the game server. A post answers
/// as posted.
/// </summary>
public class FbPlatform {
    static string accessToken = string.Empty;

    static void signIn() {
        accessToken = "fb_" + SystemInfo.deviceUniqueIdentifier;
    }

    public static void login() {
        signIn();
        SNSCardApp.instance.SendMessage("OnLogin", string.Empty);
    }

    public static void logOut() {
        accessToken = string.Empty;
    }

    /// <summary>
    /// Empty while nobody is signed in.
    /// </summary>
    public static string getAccessToken() {
        return accessToken;
    }

    public static void bind() {
        signIn();
        SNSCardApp.instance.SendMessage("OnBind", string.Empty);
    }

	public static void bindSNS(){
        signIn();
        SocialNetworkFactory.getSocialNetworkHelper().OnBind(string.Empty);
	}
	
	public static void post(string message){
        SocialNetworkFactory.getSocialNetworkHelper().OnPost();
	}
}
