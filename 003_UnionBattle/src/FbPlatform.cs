using UnityEngine;
using GameMsg;

/// <summary>
/// Every member returns at once without doing anything.
/// </summary>
public class FbPlatform {
    public static void login() {
        return;
    }

    public static void logOut() {
        return;
    }

    /// <summary>
    /// This always returns an empty string.
    /// </summary>
    public static string getAccessToken() {
        string s = string.Empty;
        return s;
    }

    public static void bind() {
        return;
    }

	public static void bindSNS(){
        return;
	}
	
	public static void post(string message){
        return;
	}
}
