/*
 * Static wrappers that each create a Java class handle through Unity's Android bridge and call one
 * static method on it, returning the Java result. They depend on the Android Java runtime.
 * ServerURL and UpdateVersion call GetVersionName and GetVersionCode during startup.
 */
using UnityEngine;

public class Utility{
	public static void SendMail(string sendTo, string content){
		AndroidJavaClass jc=new AndroidJavaClass("com.lorberen.utils.Utility");
		jc.CallStatic("sendMail",sendTo,content);
	}
	public static void Rate(){
		AndroidJavaClass jc=new AndroidJavaClass("com.lorberen.utils.Utility");
		jc.CallStatic("rate");
	}
	public static int GetOSVersion(){
		int ret = 0;
		AndroidJavaClass jc=new AndroidJavaClass("com.lorberen.utils.Utility");
		ret=jc.CallStatic<int>("getOSVersion");
		return ret;
	}
	public static string GetVersionName(){
		string ret = string.Empty;
		AndroidJavaClass jc=new AndroidJavaClass("com.lorberen.utils.Utility");
		ret=jc.CallStatic<string>("getVersionName");
		return ret;
	}
	public static int GetVersionCode(){
		int ret = 0;
		AndroidJavaClass jc=new AndroidJavaClass("com.lorberen.utils.Utility");
		ret=jc.CallStatic<int>("getVersionCode");
		return ret;
	}
	public static int GetChannelId(){
		int ret = 0;
		AndroidJavaClass jc=new AndroidJavaClass("com.lorberen.utils.Utility");
		ret=jc.CallStatic<int>("getChannelId");
		return ret;
	}
    public static int GetLpkVersion()
    {
        int ret = 0;
        // Unlike the other wrappers, this one calls a different Java class.
        AndroidJavaClass jc = new AndroidJavaClass("com.lorberen.cardcore.BuildSetting");
        ret = jc.CallStatic<int>("GetLpkVersion");
        return ret;
    }    
	public static string GetIMEI(){
		string imei = string.Empty;
		AndroidJavaClass jc=new AndroidJavaClass("com.lorberen.utils.Utility");
		imei = jc.CallStatic<string>("getIMEI");
		return imei;
	}
}
