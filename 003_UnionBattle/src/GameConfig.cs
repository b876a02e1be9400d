/*
 * Chooses one build configuration when the class loads and exposes it as static fields. These
 * fields are the language, third-party family, platform, store, social network and server base
 * URL. The static constructor asks a Java BuildSetting class, through AndroidJavaClass, for the
 * target market id, build time and debug level, and falls back to fixed values when a call throws.
 * It then passes the market id to setGameConfig. That method's switch maps each known id to one
 * private setter, which overwrites the shared fields and often picks a URL tier from
 * MyDebug.CurDebugLevel. The remaining public methods read feature flags from GameDataMng.UserInfo
 * or test which configuration is active.
 */
using UnityEngine;

/// <summary>
/// Every member is static, and the first access to any of them runs the static constructor, so
/// other code always sees the fields after a configuration has been applied.
/// </summary>
public class GameConfig{
	
	//add config id here
	public const int add_game_config_here = 0;
	
	/// <summary>
	/// Market ids compared in setGameConfig. Values skip numbers and are not grouped by platform.
	/// Ids used as case labels must stay distinct, since C# rejects duplicate labels. Ids declared
	/// here without a case, such as kAndroidUC or kIPhoneML, fall to the default branch.
	/// </summary>
	public const int kWindows 			= 1;
	public const int kIPhone 			= 2;
	public const int kAndroid 			= 4;
	public const int kTheAppsGames		= 5;
	public const int kIPhone91			= 6;
	public const int kAndroid91			= 8;
	public const int kAndroidDj			= 9;
	public const int kIPhoneFenvevia		= 10;
	public const int kIPhoneUC			= 12;
	public const int kAndroidUC			= 13;
	public const int kIPhoneML			= 14;
	public const int kAndroidML			= 15;
	public const int kIPhoneCW			= 16;
	public const int kAndroidCW			= 17;
	public const int kIPhoneOP			= 18;
	public const int kAndroidOP			= 19;
	public const int kIPhoneOP_HHLBB	= 22;
	public const int kIPhoneGaoQ		= 20;
	public const int kAndroidGaoQ		= 21;
	public const int kIPhonePP			= 23;
	public const int kIPhoneEn			= 25;
	public const int kAndroidEn			= 26;
	public const int kIPhoneQXTX91		= 27;
	public const int kAndroidQXTX91		= 28;
	public const int kIPhoneFH		 	= 29;
	public const int kAndroidFH 		= 30;
	public const int kIPhoneDPayFH 	 	= 31;
	public const int kAndroidDPayFH 	= 32;
	public const int kIPhoneFH91 	 	= 33;
	public const int kAndroidFH91 		= 34;
	public const int kIPhoneFHUC	 	= 35;
	public const int kAndroidFHUC 		= 36;
	public const int kIPhoneFHWDJ 	 	= 37;
	public const int kAndroidFHWDJ 		= 38;
	public const int kAndroidFHGfan 	= 40;
	public const int kAndroidFHAnZhi 	= 42;
	public const int kAndroidFHDK 		= 44;
	public const int kAndroidFHDL 		= 46;
	public const int kIPhoneKR 			= 47;
	public const int kAndroidKR 		= 48;
	public const int kAndroidFHMZ		= 50;
	public const int kAndroidFHDev		= 52;
	public const int kAndroidFHHe10086		= 55;
	public const int kAndroidFHAnYu		= 57;
	public const int kIPhoneFHAnYu		= 58;
	public const int kAndroidFH3g 		= 60;
	public const int kIPhoneFHiTools		= 62;
	public const int kIPhoneFHPP		= 63;
	public const int kIPhoneFHKY		= 64;
	public const int kAndroidFHXM		= 65;
	public const int kAndroidFHQihoo	= 66;
	public const int kAndroidFHOppo = 67;
	public const int kIPhoneFHJB = 68;
	public const int kAndroidTH = 70;
	public const int kIPhoneTH = 71;
	public const int kAndroidFHLenovo = 72;
	public const int kAndroidFHAmigo = 73;
	public const int kAndroidFHVivo = 74;
	public const int kAndroidFHHuawei = 75;
	public const int kAndroidFHQvod = 76;
	public const int kAndroidFHMumayi = 77;
	public const int kAndroidFHMzw = 78;
	public const int kAndroidFenveviaGooglePlay	= 100;
	public const int kAndroidFenveviaPritadex		= 101;
	public const int kAndroidFenveviaMOL			= 102;
	public const int kAndroidFenveviaGameView		= 103;

	public const int kAndroidKRNaver 		= 104;
	
	public const int kAndroidVN 		= 110;
	public const int kIPhoneVN 			= 111;

	public const int kAndroidBand 		= 112;
	public const int kIPhoneBand 			= 113;

	public const int kAndroidFenveviaTH = 114;
	
	/// <summary>
	/// Matched by its own case, which calls setWP8.
	/// </summary>
	public const int kWP8Default = 1000;
	
	/// <summary>
	/// Only the two KR setters assign this, and only to true. No setter resets it, so once set it
	/// stays true for the rest of the run, even if setGameConfig is called again with another id.
	/// </summary>
	public static bool IsHdVer = false;
	
	/// <summary>
	/// Holds the id last passed to setGameConfig, including ids that hit the default branch. It
	/// stays -1 until the static constructor reaches setGameConfig.
	/// </summary>
	public static int curConfig = -1;
	
	
	/// <summary>
	/// Base server URL written by the setters. setWindows is the only setter that assigns null. A
	/// default-branch id leaves whatever value Url already had, which is null at start.
	/// </summary>
	public static string Url = null;
	/// <summary>
	/// Rebuilt on every read from the current Language, so it follows any later setGameConfig call.
	/// A LanguageType value with no case here yields an empty string.
	/// </summary>
	public static string LangSubfix{
		get{
			string lsubfix = string.Empty;
			switch(Language){
			case LanguageType.ZH:{
				lsubfix = "_sc";
			}break;
			case LanguageType.KR:{
				lsubfix = "_kr";
			}break;
			case LanguageType.TW:{
				lsubfix = "_tc";
			}break;
			case LanguageType.EN:{
				lsubfix = "_en";
			}break;
			case LanguageType.TH:{
				lsubfix = "_th";
			}break;
			case LanguageType.VN:{
				lsubfix = "_vn";
			}break;
			}
			return lsubfix;
		}
	}
	
	/// <summary>
	/// These starting values last only until the static constructor calls setGameConfig. Every
	/// setter reachable from its switch assigns all six of these fields. A default-branch id leaves
	/// them as they are.
	/// </summary>
	public static ThirdPartyType ThirdParty = ThirdPartyType.None;
	public static LanguageType Language = LanguageType.EN;
	public static bool IsShowThirdPartyLogo = true;
	public static StoreType StoreType = StoreType.None;
	public static PlatformType PlatformType = PlatformType.None;
	public static SocialNetworkType SocialNetwork = SocialNetworkType.None;
	
	/// <summary>
	/// Set by getBuildTime in the static constructor. It keeps getBuildTime's fixed fallback text
	/// when the Java call fails.
	/// </summary>
	public static string BuildTime;
	
	public static  int DataVersion;
	
	/// <summary>
	/// Order matters here. MyDebug.CurDebugLevel must be set before setGameConfig, because the
	/// setters choose their URL tier from it. Swapping the two steps would pick URLs from whatever
	/// level MyDebug held before.
	/// </summary>
	static GameConfig (){
		
		int config_id = GetGameConfigId();
		
		BuildTime = getBuildTime(); 

		// Overwrites MyDebug's level for the whole program, and the log line records the value
		// that was chosen.
		MyDebug.CurDebugLevel = GetGameDbgLvl();
		Debug.Log("CurDebugLevel:"+MyDebug.CurDebugLevel);
		
		setGameConfig(config_id);
	}
	
	/// <summary>
	/// Reads the market id from the Java class. The bare catch swallows any failure, such as a
	/// missing class, logs it, and keeps the fallback id.
	/// </summary>
	private static int GetGameConfigId(){
		
		int conf_id = kWindows;
		
		// Overwrites the kWindows value at once, so kAndroid (4) is the effective fallback, and
		// setGameConfig then calls setAndroid.
		conf_id = kAndroid;

		try{
			AndroidJavaClass ajc = new AndroidJavaClass("com.lorberen.cardcore.BuildSetting");
			// The returned int goes to setGameConfig without a range check. An id with no case
			// there is only logged as an error.
			conf_id = ajc.CallStatic<int>("GetTargetMarket");
		}catch{
			Debug.Log("no GetBuildSetting");
		}
		
		return conf_id;
	}	
	
	/// <summary>
	/// Same pattern as GetGameConfigId: a string from the Java class, or the fixed text below if
	/// the call throws.
	/// </summary>
	private static string getBuildTime(){
		
		
		string time = "add_build_time_here";
		
		try{
			AndroidJavaClass ajc = new AndroidJavaClass("com.lorberen.cardcore.BuildSetting");
			time = ajc.CallStatic<string>("GetBuildTime");
		}catch{
			Debug.Log("no GetBuildSetting getBuildTime");
		}
		
		return time;
	}	
		
	/// <summary>
	/// Picks a default from the build type, then lets the Java class override it. In a debug build
	/// where the Java call throws, the result is 10, which the URL checks treat as above 3 (first
	/// tier). In a release build with the same failure, the result is 3, which is the middle tier.
	/// </summary>
	private static int GetGameDbgLvl(){
		
		int dbg_lvl = 0;
		
		if(Debug.isDebugBuild){
			// Uses the kIPhoneFenvevia constant only for its number, 10. This does not select that
			// configuration.
			dbg_lvl = kIPhoneFenvevia;
		}else{
			dbg_lvl = 3;
		}
				
		try{
			AndroidJavaClass ajc = new AndroidJavaClass("com.lorberen.cardcore.BuildSetting");
			// A successful call replaces the build-type default completely, whatever the build
			// type.
			dbg_lvl = ajc.CallStatic<int>("GetDbg_LVL");
		}catch{
			Debug.Log("no GetDbgLvl");
		}
		
		return dbg_lvl;
	}
	
	/// <summary>
	/// Public, and each call makes a fresh Java lookup rather than using a cached value. Returns 1
	/// when the call fails.
	/// </summary>
	public static int GetChannelId(){
		
		int ch_id = 1;

		try{
			AndroidJavaClass ajc = new AndroidJavaClass("com.lorberen.cardcore.BuildSetting");
			ch_id = ajc.CallStatic<int>("GetChannelId");
		}catch{
			Debug.Log("no channelId");
		}
		
		return ch_id;
		
	}	

	private static void ExtraDbgSetting(){
		
	}
	
	/// <summary>
	/// Can be called again after start-up. Each call overwrites curConfig and whatever the chosen
	/// setter assigns. Fields a setter does not touch, such as IsHdVer, keep their earlier values.
	/// </summary>
	public static void setGameConfig(int config){
		
		// Stored before the switch, so an unknown id is still recorded.
		curConfig = config;
		MyDebug.Log("Config Id: " + config);
		
		switch(config){
		case kWindows:{		
			setWindows();
		}break;
			
		case kIPhone:{		
			setIPhone();
		}break;
		case kAndroid:{		
			setAndroid();
		}break;
		case kAndroidFenveviaGooglePlay:{		
			setAndroidFenveviaGooglePlay();
		}break;
		case kAndroidFenveviaPritadex:{	
			setAndroidFenveviaPritadex();
		}break;
		case kAndroidFenveviaMOL:{		
			setAndroidFenveviaMOL();
		}break;
		case kAndroidFenveviaGameView:{		
			setAndroidFenveviaGameView();
		}break;
		case kIPhoneFenvevia:{		
			setIPhoneFenvevia();
		}break;
		case kAndroidFenveviaTH:{
			setAndroidFenveviaTH();
		}break;
			
		case kAndroidML:{		
			setAndroidML();
		}break;
		case kIPhoneEn:{		
			setIPhoneEn();
		}break;
		case kAndroidEn:{		
			setAndroidEn();
		}break;		
		case kIPhoneFH:{		
			setIPhoneFH();
		}break;
		case kAndroidFH:{		
			setAndroidFH();
		}break;
		case kAndroidFH91:{		
			setAndroidFH91();
		}break;		
		case kAndroidFHUC:{		
			setAndroidFHUC();
		}break;
		case kAndroidFHWDJ:{		
			setAndroidFHWDJ();
		}break;
		case kAndroidFHGfan:{		
			setAndroidFHGfan();
		}break;
		case kAndroidFHAnZhi:{		
			setAndroidFHAnZhi();
		}break;
		case kAndroidFHDK:{		
			setAndroidFHDK();
		}break;
		case kAndroidFHDL:{		
			setAndroidFHDL();
		}break;
		case kAndroidFHMZ:{		
			setAndroidFHMZ();
		}break;
		case kIPhoneKR:{		
			setIPhoneKR();
		}break;
		case kAndroidKR:{		
			setAndroidKR();
		}break;
		case kAndroidKRNaver:{		
			setAndroidKRNaver();
		}break;
		case kIPhoneTH:{
			setIPhoneTH();
		}break;
		case kAndroidTH:{
			setAndroidTH();
		}break;
		case kIPhoneVN:{		
			setIPhoneVN();
		}break;
		case kAndroidVN:{		
			setAndroidVN();
		}break;
		case kAndroidFHDev:{		
			setAndroidFHDev();
		}break;
		case kAndroidFHHe10086:{		
			setAndroidFHHe10086();
		}break;
		case kAndroidFHAnYu:{		
			setAndroidFHAnYu();
		}break;
		case kAndroidFH3g:{		
			setAndroidFH3g();
		}break;
		case kIPhoneFHPP:{		
			setIPhoneFHPP();
		}break;
		case kIPhoneFHiTools:{		
			setIPhoneFHiTools();
		}break;
		case kIPhoneFHKY:{		
			setIPhoneFHKY();
		}break;	
		case kAndroidFHXM:{		
			setAndroidFHXM();
		}break;
		case kAndroidFHQihoo:{		
			setAndroidFHQihoo();
		}break;
		case kAndroidFHLenovo:{		
			setAndroidFHLenovo();
		}break;
		case kAndroidFHOppo:{		
			setAndroidFHOppo();
		}break;
		case kIPhoneFHJB:{		
			setIPhoneFHJB();
		}break;
		case kAndroidFHAmigo:{		
			setAndroidFHAmigo();
		}break;
		case kAndroidFHVivo:{		
			setAndroidFHVivo();
		}break;
		case kAndroidFHHuawei:{		
			setAndroidFHHuawei();
		}break;
		case kAndroidFHQvod:{		
			setAndroidFHQvod();
		}break;
		case kAndroidFHMumayi:{		
			setAndroidFHMumayi();
		}break;
		case kAndroidFHMzw:{		
			setAndroidFHMzw();
		}break;
			
		case kAndroidBand:{
			setAndroidBand();
			}break;
		case kIPhoneBand:{
			setIPhoneBand();
			}break;
			
		case kWP8Default:{
			setWP8();
		}break;
		// Unknown ids, including declared ones that have no case, only log an error. Url,
		// StoreType and the other fields keep their previous values.
		default:{
			
			MyDebug.LogError("GameConfig not found");
			
		}break;
		}
		
	}
	
	
	
	/// <summary>
	/// Three URL tiers by debug level: above 3 takes the first address, 1 to 3 the second, and 0 or
	/// below the third. For example, level 3 is not above 3 but is above 0, so it gets the second.
	/// Used by the Fenvevia Android setters for Google Play, Pritadex, MOL and GameView.
	/// </summary>
	private static void setAndroidFenveviaUrl(){
		if(MyDebug.CurDebugLevel > 3 ){
			Url = "http://203.0.113.10/Card<VersionName>/";
		}else if(MyDebug.CurDebugLevel > 0){
			Url = "http://203.0.113.11/Card<VersionName>/";
		}else{
			Url = "http://live.east-publisher.example/Card<VersionName>/";
		}		
	}
	
	/// <summary>
	/// Same three tiers as setAndroidFenveviaUrl. Every Android FH store setter shares this, except
	/// He10086, which has its own addresses.
	/// </summary>
	private static void setAndroidFHUrl(){
		if(MyDebug.CurDebugLevel > 3 ){
			Url = "http://203.0.113.10/Card<VersionName>/";
		}else if(MyDebug.CurDebugLevel > 0){
			Url = "http://beta.cn-partner.example/android/";
		}else{
			Url = "http://list.cn-partner.example/Card<VersionName>/";
		}			
	}
	
	/// <summary>
	/// Same tier boundaries as setAndroidFHUrl, with its own second and third addresses. All the
	/// iPhone FH setters call it.
	/// </summary>
	private static void setIPhoneFHUrl(){
		if(MyDebug.CurDebugLevel > 3 ){
			Url = "http://203.0.113.10/Card<VersionName>/";
		}else if(MyDebug.CurDebugLevel > 0){
			Url = "http://beta.cn-partner.example/ios/";
		}else{
			Url = "http://ioslist.cn-partner.example/Card_<VersionName>/";
		}			
	}
	
	
	private static void setWP8FHUrl(){
		if(MyDebug.CurDebugLevel > 3 ){
			Url = "http://203.0.113.10/CardTest/";
		}else if(MyDebug.CurDebugLevel > 0){
			Url = "http://beta.cn-partner.example/ios/";
		}else{
			Url = "http://ioslist.cn-partner.example/Card_<VersionName>/";
		}			
	}
	
	/// <summary>
	/// Assigns one fixed URL with no debug-level tiers.
	/// </summary>
	private static void setWP8(){

		ThirdParty = ThirdPartyType.None;
		IsShowThirdPartyLogo = false;
			
		Language = LanguageType.ZH;
			
		PlatformType = PlatformType.None;	
		StoreType = global::StoreType.WP8AliStore;
		SocialNetwork = SocialNetworkType.None;
			
		Url = "http://203.0.113.10/CardWp8_1.6.2/";	
	}

	/// <summary>
	/// The two Band setters assign the same values. All three tiers hold the same URL, so the debug
	/// level has no effect on it.
	/// </summary>
	private static void setIPhoneBand(){
		
		ThirdParty = ThirdPartyType.Band;
		IsShowThirdPartyLogo = false;
		
		Language = LanguageType.ZH;
		
		PlatformType = PlatformType.Band;	
		StoreType = global::StoreType.BandStore;
		SocialNetwork = SocialNetworkType.Facebook;
		
		
		if(MyDebug.CurDebugLevel > 3 ){
			Url = "http://203.0.113.10/CardTest/";
		}else if(MyDebug.CurDebugLevel > 0){
			Url = "http://203.0.113.10/CardTest/";
		}else{
			Url = "http://203.0.113.10/CardTest/";
		}		
	}
	
	private static void setAndroidBand(){
		
		ThirdParty = ThirdPartyType.Band;
		IsShowThirdPartyLogo = false;
		
		Language = LanguageType.ZH;
		
		PlatformType = PlatformType.Band;	
		StoreType = global::StoreType.BandStore;
		SocialNetwork = SocialNetworkType.Facebook;
		
		
		if(MyDebug.CurDebugLevel > 3 ){
			Url = "http://203.0.113.10/CardTest/";
		}else if(MyDebug.CurDebugLevel > 0){
			Url = "http://203.0.113.10/CardTest/";
		}else{
			Url = "http://203.0.113.10/CardTest/";
		}		
	}
	
	/// <summary>
	/// The Android FH setters follow one shape. Each sets ThirdPartyType.FH, Chinese language and a
	/// store-specific platform and store, and usually no social network. Most then apply the shared
	/// setAndroidFHUrl tiers.
	/// </summary>
	private static void setAndroidFHOppo(){
		
		ThirdParty = ThirdPartyType.FH;
		// This setter and the eight after it, up to setAndroidFHHe10086, set the logo flag false.
		// The Android FH setters that come later set it true.
		IsShowThirdPartyLogo = false;
		
		Language = LanguageType.ZH;
		
		PlatformType = PlatformType.FHOppo;	
		StoreType = global::StoreType.FHOppoStore;
		SocialNetwork = SocialNetworkType.None;
			
		setAndroidFHUrl();
	}

	private static void setAndroidFH3g(){
		
		ThirdParty = ThirdPartyType.FH;
		IsShowThirdPartyLogo = false;
		
		Language = LanguageType.ZH;
		
		PlatformType = PlatformType.FH3g;	
		StoreType = global::StoreType.FH3gStore;
		SocialNetwork = SocialNetworkType.None;
		
		setAndroidFHUrl();
	}

	private static void setAndroidFHAmigo(){
		
		ThirdParty = ThirdPartyType.FH;
		IsShowThirdPartyLogo = false;
		
		Language = LanguageType.ZH;
		
		PlatformType = PlatformType.Amigo;	
		StoreType = global::StoreType.AmigoStore;
		SocialNetwork = SocialNetworkType.None;
		
		setAndroidFHUrl();
	}
	
	private static void setAndroidFHHuawei(){
		
		ThirdParty = ThirdPartyType.FH;
		IsShowThirdPartyLogo = false;
		
		Language = LanguageType.ZH;
		
		PlatformType = PlatformType.Huawei;	
		StoreType = global::StoreType.HuaweiStore;
		SocialNetwork = SocialNetworkType.None;
		
		setAndroidFHUrl();
	}
	
	private static void setAndroidFHMumayi(){
		
		ThirdParty = ThirdPartyType.FH;
		IsShowThirdPartyLogo = false;
		
		Language = LanguageType.ZH;
		
		PlatformType = PlatformType.Mumayi;	
		StoreType = global::StoreType.MumayiStore;
		SocialNetwork = SocialNetworkType.None;
		
		setAndroidFHUrl();
	}
	
	private static void setAndroidFHMzw(){
		
		ThirdParty = ThirdPartyType.FH;
		IsShowThirdPartyLogo = false;
		
		Language = LanguageType.ZH;
		
		PlatformType = PlatformType.Mzw;	
		StoreType = global::StoreType.MzwStore;
		SocialNetwork = SocialNetworkType.None;
		
		setAndroidFHUrl();
	}
		
	private static void setAndroidFHQvod(){
		
		ThirdParty = ThirdPartyType.FH;
		IsShowThirdPartyLogo = false;
		
		Language = LanguageType.ZH;
		
		PlatformType = PlatformType.Qvod;	
		StoreType = global::StoreType.QvodStore;
		SocialNetwork = SocialNetworkType.None;
		
		setAndroidFHUrl();
	}
	
	private static void setAndroidFHVivo(){
		
		ThirdParty = ThirdPartyType.FH;
		IsShowThirdPartyLogo = false;
		
		Language = LanguageType.ZH;
		
		PlatformType = PlatformType.Vivo;	
		StoreType = global::StoreType.VivoStore;
		SocialNetwork = SocialNetworkType.None;
		
		setAndroidFHUrl();
	}
	
	/// <summary>
	/// Writes its URL tiers inline instead of calling setAndroidFHUrl, keeping the same above-3 and
	/// above-0 boundaries.
	/// </summary>
	private static void setAndroidFHHe10086(){
		
		ThirdParty = ThirdPartyType.FH;
		IsShowThirdPartyLogo = false;
		
		Language = LanguageType.ZH;
		
		PlatformType = PlatformType.He10086;	
		StoreType = global::StoreType.He10086Store;
		SocialNetwork = SocialNetworkType.None;

		if(MyDebug.CurDebugLevel > 3 ){
			Url = "http://203.0.113.10/CardTest/";
		}else if(MyDebug.CurDebugLevel > 0){
			Url = "http://beta.cn-partner.example/android/";
		}else{
			Url = "http://203.0.113.12/Card/";
		}			
	}	

	private static void setAndroidFHMZ(){
		
		ThirdParty = ThirdPartyType.FH;
		IsShowThirdPartyLogo = true;
		
		Language = LanguageType.ZH;
		
		PlatformType = PlatformType.MoZhang;
		StoreType = global::StoreType.MoZhangStore;
		SocialNetwork = SocialNetworkType.None;
		
		setAndroidFHUrl();
	}
	
	private static void setAndroidFHQihoo(){
		
		ThirdParty = ThirdPartyType.FH;
		IsShowThirdPartyLogo = true;
		
		Language = LanguageType.ZH;
		
		PlatformType = PlatformType.Qihoo;
		StoreType = global::StoreType.QihooStore;
		SocialNetwork = SocialNetworkType.None;
		
		setAndroidFHUrl();
	}
	
	private static void setAndroidFHLenovo(){
		
		ThirdParty = ThirdPartyType.FH;
		IsShowThirdPartyLogo = true;
		
		Language = LanguageType.ZH;
		
		PlatformType = PlatformType.FHLenovo;
		StoreType = global::StoreType.FHLenovoStore;
		SocialNetwork = SocialNetworkType.None;
		
		setAndroidFHUrl();
	}
	
	private static void setAndroidFHDL(){
		
		ThirdParty = ThirdPartyType.FH;
		IsShowThirdPartyLogo = true;
		
		Language = LanguageType.ZH;
		
		PlatformType = PlatformType.DownJoy;
		StoreType = global::StoreType.DownJoyStore;
		SocialNetwork = SocialNetworkType.None;
		
		setAndroidFHUrl();
	}
	
	/// <summary>
	/// All three tiers give the same URL, so the debug level does not change it. The Android TH
	/// setter below differs only in store.
	/// </summary>
	private static void setIPhoneTH(){
		
		ThirdParty = ThirdPartyType.Fenvevia;
		IsShowThirdPartyLogo = false;
		
		Language = LanguageType.TH;
		
		PlatformType = PlatformType.Facebook;	
		StoreType = global::StoreType.THAppStore;
		SocialNetwork = SocialNetworkType.Facebook;
		
		if(MyDebug.CurDebugLevel > 3 ){
			Url = "http://203.0.113.10/Card1.6.1_TL/";
		}else if(MyDebug.CurDebugLevel > 0){
			Url = "http://203.0.113.10/Card1.6.1_TL/";
		}else{
			Url = "http://203.0.113.10/Card1.6.1_TL/";
		}
	}
	private static void setAndroidTH(){
		
		ThirdParty = ThirdPartyType.Fenvevia;
		IsShowThirdPartyLogo = false;
		
		Language = LanguageType.TH;
		
		PlatformType = PlatformType.Facebook;	
		StoreType = global::StoreType.GooglePlayStore;
		SocialNetwork = SocialNetworkType.Facebook;
		
		if(MyDebug.CurDebugLevel > 3 ){
			Url = "http://203.0.113.10/Card1.6.1_TL/";
		}else if(MyDebug.CurDebugLevel > 0){
			Url = "http://203.0.113.10/Card1.6.1_TL/";
		}else{
			Url = "http://203.0.113.10/Card1.6.1_TL/";
		}
	}
		
	/// <summary>
	/// One of the two setters that set IsHdVer, together with setAndroidKR. setAndroidKRNaver uses
	/// the same URLs but leaves IsHdVer unchanged.
	/// </summary>
	private static void setIPhoneKR(){
		
		ThirdParty = ThirdPartyType.Fenvevia;
		IsShowThirdPartyLogo = false;
		
		IsHdVer = true;
		
		Language = LanguageType.KR;
		
		PlatformType = PlatformType.Facebook;	
		StoreType = global::StoreType.KRAppStore;
		SocialNetwork = SocialNetworkType.Facebook;
		
		if(MyDebug.CurDebugLevel > 3 ){
			Url = "http://203.0.113.10/Card1.6.1_Ko/";
		}else if(MyDebug.CurDebugLevel > 0){
			Url = "http://203.0.113.13/Card1.6.1Test/";
		}else{
			Url = "http://kr-web.global-publisher.example/Card1.6.1/";
		}		
	}

	private static void setAndroidKRNaver(){
		
		ThirdParty = ThirdPartyType.Fenvevia;
		IsShowThirdPartyLogo = false;
		
		Language = LanguageType.KR;
		
		PlatformType = PlatformType.Facebook;	
		StoreType = global::StoreType.NaverStore;
		SocialNetwork = SocialNetworkType.Facebook;
		
		if(MyDebug.CurDebugLevel > 3 ){
			Url = "http://203.0.113.10/Card1.6.1_Ko/";
		}else if(MyDebug.CurDebugLevel > 0){
			Url = "http://203.0.113.13/Card1.6.1Test/";
		}else{
			Url = "http://kr-web.global-publisher.example/Card1.6.1/";
		}		
	}	
	
	private static void setAndroidKR(){
		
		ThirdParty = ThirdPartyType.Fenvevia;
		IsShowThirdPartyLogo = false;
		
		IsHdVer = true;
		
		Language = LanguageType.KR;
		
		PlatformType = PlatformType.Facebook;	
		StoreType = global::StoreType.GooglePlayStore;
		SocialNetwork = SocialNetworkType.Facebook;
		
		if(MyDebug.CurDebugLevel > 3 ){
			Url = "http://203.0.113.10/Card1.6.1_Ko/";
		}else if(MyDebug.CurDebugLevel > 0){
			Url = "http://203.0.113.13/Card1.6.1Test/";
		}else{
			Url = "http://kr-web.global-publisher.example/Card1.6.1/";
		}		
	}

	/// <summary>
	/// The VN pair mirrors the TH pair: one URL for every tier, THAppStore on iPhone and
	/// GooglePlayStore on Android.
	/// </summary>
	private static void setIPhoneVN(){
		
		ThirdParty = ThirdPartyType.Fenvevia;
		IsShowThirdPartyLogo = false;
		
		Language = LanguageType.VN;
		
		PlatformType = PlatformType.Facebook;	
		StoreType = global::StoreType.THAppStore;
		SocialNetwork = SocialNetworkType.Facebook;
		
		if(MyDebug.CurDebugLevel > 3 ){
			Url = "http://203.0.113.10/Card1.6.1_VN/";
		}else if(MyDebug.CurDebugLevel > 0){
			Url = "http://203.0.113.10/Card1.6.1_VN/";
		}else{
			Url = "http://203.0.113.10/Card1.6.1_VN/";
		}
	}
	private static void setAndroidVN(){
		
		ThirdParty = ThirdPartyType.Fenvevia;
		IsShowThirdPartyLogo = false;
		
		Language = LanguageType.VN;
		
		PlatformType = PlatformType.Facebook;	
		StoreType = global::StoreType.GooglePlayStore;
		SocialNetwork = SocialNetworkType.Facebook;
		
		if(MyDebug.CurDebugLevel > 3 ){
			Url = "http://203.0.113.10/Card1.6.1_VN/";
		}else if(MyDebug.CurDebugLevel > 0){
			Url = "http://203.0.113.10/Card1.6.1_VN/";
		}else{
			Url = "http://203.0.113.10/Card1.6.1_VN/";
		}
	}
		
	private static void setAndroidFHDK(){
		
		ThirdParty = ThirdPartyType.FH;
		IsShowThirdPartyLogo = true;
		
		Language = LanguageType.ZH;
		
		PlatformType = PlatformType.DuoKu;	
		StoreType = global::StoreType.DuoKuStore;
		SocialNetwork = SocialNetworkType.None;
				
		setAndroidFHUrl();
	}
	
		
	private static void setAndroidFH(){
		
		ThirdParty = ThirdPartyType.FH;
		IsShowThirdPartyLogo = true;
		
		Language = LanguageType.ZH;
		
		PlatformType = PlatformType.FH;	
		StoreType = global::StoreType.FHStoreAndroid;
		SocialNetwork = SocialNetworkType.None;
		
		setAndroidFHUrl();
	}
	
	/// <summary>
	/// Matches setAndroidFH except that SocialNetwork is SinaWeibo. IsFHDev reports whether this is
	/// the active configuration.
	/// </summary>
	private static void setAndroidFHDev(){
		
		ThirdParty = ThirdPartyType.FH;
		IsShowThirdPartyLogo = true;
		
		Language = LanguageType.ZH;
		
		PlatformType = PlatformType.FH;	
		StoreType = global::StoreType.FHStoreAndroid;
		SocialNetwork = SocialNetworkType.SinaWeibo;
		
		setAndroidFHUrl();
	}
	
	private static void setAndroidFHUC(){
		
		ThirdParty = ThirdPartyType.FH;
		IsShowThirdPartyLogo = true;
		
		Language = LanguageType.ZH;
		
		PlatformType = PlatformType.UC;	
		StoreType = global::StoreType.UCStore;
		SocialNetwork = SocialNetworkType.None;
		
		setAndroidFHUrl();
	}
	
	private static void setAndroidFHWDJ(){
		
		ThirdParty = ThirdPartyType.FH;
		IsShowThirdPartyLogo = true;
		
		Language = LanguageType.ZH;
		
		PlatformType = PlatformType.WDJ;	
		StoreType = global::StoreType.WdjStore;
		SocialNetwork = SocialNetworkType.None;
		
		setAndroidFHUrl();
	}
	
	private static void setAndroidFHGfan(){
		
		ThirdParty = ThirdPartyType.FH;
		IsShowThirdPartyLogo = true;
		
		Language = LanguageType.ZH;
		
		PlatformType = PlatformType.Gfan;	
		StoreType = global::StoreType.GfanStore;
		SocialNetwork = SocialNetworkType.None;
		
		setAndroidFHUrl();
	}
	
	private static void setAndroidFHAnZhi(){
		
		ThirdParty = ThirdPartyType.FH;
		IsShowThirdPartyLogo = true;
		
		Language = LanguageType.ZH;
		
		PlatformType = PlatformType.AnZhi;	
		StoreType = global::StoreType.AnZhiStore;
		SocialNetwork = SocialNetworkType.None;
		
		setAndroidFHUrl();
	}
	
	private static void setAndroidFH91(){
		
		ThirdParty = ThirdPartyType.FH;
		IsShowThirdPartyLogo = true;
		
		Language = LanguageType.ZH;
		
		PlatformType = PlatformType.NetDragon;	
		StoreType = global::StoreType.NdStoreAndroid;
		SocialNetwork = SocialNetworkType.None;
		
		setAndroidFHUrl();
	}
	
	/// <summary>
	/// Assigns the same platform and store as setAndroidFH91, so these two configurations differ
	/// only in the id held by curConfig.
	/// </summary>
	private static void setAndroidFHAnYu(){
		
		ThirdParty = ThirdPartyType.FH;
		IsShowThirdPartyLogo = true;
		
		Language = LanguageType.ZH;
		
		PlatformType = PlatformType.NetDragon;	
		StoreType = global::StoreType.NdStoreAndroid;
		SocialNetwork = SocialNetworkType.None;
		
		setAndroidFHUrl();
	}
	
	private static void setAndroidFHXM(){
		
		ThirdParty = ThirdPartyType.FH;
		IsShowThirdPartyLogo = true;
		
		Language = LanguageType.ZH;
		
		PlatformType = PlatformType.FHXM;	
		StoreType = global::StoreType.FHXMStore;
		SocialNetwork = SocialNetworkType.None;
		
		setAndroidFHUrl();
		
	}
	
	/// <summary>
	/// The iPhone FH setters all set the logo flag false and use setIPhoneFHUrl. This one and
	/// setIPhoneFHJB share PlatformType.FH and differ only in store.
	/// </summary>
	private static void setIPhoneFH(){
		
		ThirdParty = ThirdPartyType.FH;
		IsShowThirdPartyLogo = false;
		
		Language = LanguageType.ZH;
		
		PlatformType = PlatformType.FH;	
		StoreType = global::StoreType.FHAppStore;
		SocialNetwork = SocialNetworkType.None;
		
		setIPhoneFHUrl();
	}
	
	private static void setIPhoneFHJB(){
		
		ThirdParty = ThirdPartyType.FH;
		IsShowThirdPartyLogo = false;
		
		Language = LanguageType.ZH;
		
		PlatformType = PlatformType.FH;	
		StoreType = global::StoreType.FHJBStore;
		SocialNetwork = SocialNetworkType.None;
		
		setIPhoneFHUrl();
	}
	
	private static void setIPhoneFHPP(){
		
		ThirdParty = ThirdPartyType.FH;
		IsShowThirdPartyLogo = false;
		
		Language = LanguageType.ZH;
		
		PlatformType = PlatformType.PP;	
		StoreType = global::StoreType.FHPPStore;
		SocialNetwork = SocialNetworkType.None;
		
		setIPhoneFHUrl();
	}
	
	private static void setIPhoneFHiTools(){
		
		ThirdParty = ThirdPartyType.FH;
		IsShowThirdPartyLogo = false;
		
		Language = LanguageType.ZH;
		
		PlatformType = PlatformType.FHiTools;	
		StoreType = global::StoreType.FHiToolsStore;
		SocialNetwork = SocialNetworkType.None;
		
		setIPhoneFHUrl();
	}
	
	private static void setIPhoneFHKY(){
		
		ThirdParty = ThirdPartyType.FH;
		IsShowThirdPartyLogo = false;
		
		Language = LanguageType.ZH;
		
		PlatformType = PlatformType.FHKY;	
		StoreType = global::StoreType.FHKYStore;
		SocialNetwork = SocialNetworkType.None;
		
		setIPhoneFHUrl();
	}
	
	
	/// <summary>
	/// Reached through the kAndroid fallback when the Java lookup fails. It sets one fixed URL
	/// regardless of debug level and no store.
	/// </summary>
	private static void setAndroid(){
		
		
			ThirdParty = ThirdPartyType.None;
			IsShowThirdPartyLogo = false;
		
			Language = LanguageType.ZH;
		
			PlatformType = PlatformType.None;	
			StoreType = global::StoreType.None;
			SocialNetwork = SocialNetworkType.None;
		
			Url = "http://203.0.113.10/CardTest/";	
	}
	
	private static void setIPhone(){
		
		
			ThirdParty = ThirdPartyType.None;
			IsShowThirdPartyLogo = false;
		
			Language = LanguageType.ZH;
		
			PlatformType = PlatformType.None;	
			StoreType = global::StoreType.AppStore;
			SocialNetwork = SocialNetworkType.SinaWeibo;
		Url = "http://203.0.113.10/CardDev/";		
	}
	
	private static void setWindows(){

		ThirdParty = ThirdPartyType.None;
		IsShowThirdPartyLogo = false;
		
		Language = LanguageType.ZH;
		
		PlatformType = PlatformType.None;	
		StoreType = global::StoreType.None;
		SocialNetwork = SocialNetworkType.SinaWeibo;

		Url = null;
		
	}
	
	/// <summary>
	/// The first two tiers share one address, so only level 0 or below switches to the third. For
	/// example, level 3 and level 10 give the same URL.
	/// </summary>
	private static void setIPhoneEn(){
		
		ThirdParty = ThirdPartyType.Fenvevia;
		IsShowThirdPartyLogo = false;
		
		Language = LanguageType.EN;
		
		PlatformType = PlatformType.Facebook;	
		StoreType = StoreType.EngAppStore;
		SocialNetwork = SocialNetworkType.Facebook;
		
		if(MyDebug.CurDebugLevel > 3 ){
			Url = "http://203.0.113.14/Card1.6.1Test/";
		}else if(MyDebug.CurDebugLevel > 0){
			Url = "http://203.0.113.14/Card1.6.1Test/";
		}else{
			Url = "http://en-web.global-publisher.example/Card<VersionName>/";
		}
	}
			
	/// <summary>
	/// The store depends on the channel id read at call time. Exactly 1 means Google Play, and any
	/// other value means Pritadex.
	/// </summary>
	private static void setAndroidEn(){
		
		ThirdParty = ThirdPartyType.Fenvevia;
		IsShowThirdPartyLogo = false;
		
		Language = LanguageType.EN;
		
		PlatformType = PlatformType.Facebook;	
		
		// The channel is read on each call, not at start-up. If the Java call fails, GetChannelId
		// returns 1, so the store becomes GooglePlayStore.
		int ch_id = GetChannelId();
		if (ch_id == 1){//google play
			StoreType = global::StoreType.GooglePlayStore;
		}else{	//pritadex
			StoreType = global::StoreType.PritadexStore;
		}

		SocialNetwork = SocialNetworkType.Facebook;
		
		
		if(MyDebug.CurDebugLevel > 3 ){
			Url = "http://203.0.113.14/Card1.6.1Test/";
		}else if(MyDebug.CurDebugLevel > 0){
			Url = "http://203.0.113.14/Card1.6.1Test/";
		}else{
			Url = "http://en-web.global-publisher.example/Card<VersionName>/";
		}
	}	
	
	/// <summary>
	/// Unlike the other Fenvevia Android setters, this one ignores the debug level and assigns one
	/// fixed URL, with no store and no social network.
	/// </summary>
	private static void setAndroidFenveviaTH(){
		
		ThirdParty = ThirdPartyType.Fenvevia;
		IsShowThirdPartyLogo = false;
		
		Language = LanguageType.TW;
		
		PlatformType = PlatformType.Fenvevia;	
		StoreType = StoreType.None;
		SocialNetwork = SocialNetworkType.None;
		
		Url = "http://192.168.0.221/CardDev/";
	}
	
	/// <summary>
	/// This setter and the next three share TW language, Facebook social network and
	/// setAndroidFenveviaUrl. GameView gets its own platform, while the others use
	/// PlatformType.Facebook.
	/// </summary>
	private static void setAndroidFenveviaGooglePlay(){
		
		ThirdParty = ThirdPartyType.Fenvevia;
		IsShowThirdPartyLogo = false;
		
		Language = LanguageType.TW;
		
		PlatformType = PlatformType.Facebook;	
		StoreType = StoreType.GooglePlayStore;
		SocialNetwork = SocialNetworkType.Facebook;
		
		setAndroidFenveviaUrl();
	}
	
	private static void setAndroidFenveviaPritadex(){
		
		ThirdParty = ThirdPartyType.Fenvevia;
		IsShowThirdPartyLogo = false;
		
		Language = LanguageType.TW;
		
		PlatformType = PlatformType.Facebook;	
		StoreType = StoreType.PritadexStore;
		SocialNetwork = SocialNetworkType.Facebook;
		
		setAndroidFenveviaUrl();		
	}
	private static void setAndroidFenveviaMOL(){
		
		ThirdParty = ThirdPartyType.Fenvevia;
		IsShowThirdPartyLogo = false;
		
		Language = LanguageType.TW;
		
		PlatformType = PlatformType.Facebook;	
		StoreType = StoreType.MOLStore;
		SocialNetwork = SocialNetworkType.Facebook;
		
		setAndroidFenveviaUrl();		
	}
	
	private static void setAndroidFenveviaGameView(){
		
		ThirdParty = ThirdPartyType.Fenvevia;
		IsShowThirdPartyLogo = false;
		
		Language = LanguageType.TW;
		
		PlatformType = PlatformType.GameView;	
		StoreType = StoreType.GameViewStore;
		SocialNetwork = SocialNetworkType.Facebook;
		
		setAndroidFenveviaUrl();		
	}
		
	/// <summary>
	/// Writes inline the same three tiers and addresses that setAndroidFenveviaUrl produces, with
	/// FenveviaAppStore as the store.
	/// </summary>
	private static void setIPhoneFenvevia(){
		
		ThirdParty = ThirdPartyType.Fenvevia;
		IsShowThirdPartyLogo = false;
		
		Language = LanguageType.TW;
		
		PlatformType = PlatformType.Facebook;	
		StoreType = StoreType.FenveviaAppStore;
		SocialNetwork = SocialNetworkType.Facebook;
		
		if(MyDebug.CurDebugLevel > 3 ){
			Url = "http://203.0.113.10/Card<VersionName>/";
		}else if(MyDebug.CurDebugLevel > 0){
			Url = "http://203.0.113.11/Card<VersionName>/";
		}else{
			Url = "http://live.east-publisher.example/Card<VersionName>/";
		}
	}

	/// <summary>
	/// Only two tiers: above 3 takes the first address, and anything else, including 1 to 3, takes
	/// the second.
	/// </summary>
	private static void setAndroidUC(){
		
		ThirdParty = ThirdPartyType.UC;
		IsShowThirdPartyLogo = false;
		
		Language = LanguageType.ZH;
		
		PlatformType = PlatformType.UC;	
		StoreType = global::StoreType.UCStore;
		SocialNetwork = SocialNetworkType.SinaWeibo;
		
		if(MyDebug.CurDebugLevel > 3 ){
			Url = "http://203.0.113.10/CardTest/";
		}else{
			Url = "http://game.studio.example/Card<VersionName>/";
		}
    
	}
	
	
	private static void setIPhoneML(){
		
		ThirdParty = ThirdPartyType.None;
		IsShowThirdPartyLogo = false;
		
		Language = LanguageType.ZH;
		
		PlatformType = PlatformType.None;	
		
		StoreType = global::StoreType.YeepayStore;
		
		SocialNetwork = SocialNetworkType.SinaWeibo;
		
		if(MyDebug.CurDebugLevel > 3 ){
			Url = "http://203.0.113.10/CardDev/";
		}else{
			Url = "http://203.0.113.10/CardTest/";
		}
}
	
	/// <summary>
	/// Both branches assign the same URL, so the debug level has no effect on it.
	/// </summary>
	private static void setAndroidML(){
		
		ThirdParty = ThirdPartyType.None;
		IsShowThirdPartyLogo = false;
		
		Language = LanguageType.ZH;
		
		PlatformType = PlatformType.None;	
		StoreType = global::StoreType.None;
		SocialNetwork = SocialNetworkType.None;

		if(MyDebug.CurDebugLevel > 3 ){
			Url = "http://203.0.113.10/gardeTro/";
		}else{
			Url = "http://203.0.113.10/gardeTro/";
		}
	}
	
	private static void setAndroidCW(){
		
		ThirdParty = ThirdPartyType.ChangWan;
		IsShowThirdPartyLogo = false;
		
		Language = LanguageType.ZH;
		
		PlatformType = PlatformType.ChangWan;	
		StoreType = global::StoreType.ChangWanStore;
		SocialNetwork = SocialNetworkType.SinaWeibo;
		
		if(MyDebug.CurDebugLevel > 3 ){
			Url = "http://203.0.113.10/CardTest/";
		}else{
			Url = "http://game.studio.example/Card<VersionName>/";
		}
	}
	
	/// <summary>
	/// This setter and setIPhoneOP_HHLBB differ only in store type, and both use the same two-tier
	/// split.
	/// </summary>
	private static void setIPhoneOP(){
		
		ThirdParty = ThirdPartyType.OurPalm;
		IsShowThirdPartyLogo = false;
		
		Language = LanguageType.ZH;
		
		PlatformType = PlatformType.OurPalm;	
		StoreType = global::StoreType.OurPalmAppStore;
		SocialNetwork = SocialNetworkType.None;
		
		if(MyDebug.CurDebugLevel > 3 ){
			Url = "http://203.0.113.10/CardTest/";
		}else{
			Url = "http://203.0.113.15/Card<VersionName>/";
		}
	}
	
	private static void setIPhoneOP_HHLBB(){
		
		ThirdParty = ThirdPartyType.OurPalm;
		IsShowThirdPartyLogo = false;
		
		Language = LanguageType.ZH;
		
		PlatformType = PlatformType.OurPalm;	
		StoreType = global::StoreType.OurPalmHHLBBAppStore;
		SocialNetwork = SocialNetworkType.None;
		
		if(MyDebug.CurDebugLevel > 3 ){
			Url = "http://203.0.113.10/CardTest/";
		}else{
			Url = "http://203.0.113.15/Card<VersionName>/";
		}
	}
	
	/// <summary>
	/// Both branches hold one address, as in setIPhonePP below.
	/// </summary>
	private static void setIPhoneGaoQ(){
		
		ThirdParty = ThirdPartyType.GaoQ;
		IsShowThirdPartyLogo = false;
		
		Language = LanguageType.ZH;
		
		PlatformType = PlatformType.GaoQ;	
		StoreType = global::StoreType.GaoQStore;
		SocialNetwork = SocialNetworkType.None;
		
		if(MyDebug.CurDebugLevel > 3 ){
			Url = "http://203.0.113.16/Card<VersionName>/";
		}else{
			Url = "http://203.0.113.16/Card<VersionName>/";
		}
	}
	
	private static void setIPhonePP(){
		
		ThirdParty = ThirdPartyType.PP;
		IsShowThirdPartyLogo = false;
		
		Language = LanguageType.ZH;
		
		PlatformType = PlatformType.PP;	
		StoreType = global::StoreType.PPStore;
		SocialNetwork = SocialNetworkType.None;
		
		if(MyDebug.CurDebugLevel > 3 ){
			Url = "http://203.0.113.16/Card<VersionName>/";
		}else{
			Url = "http://203.0.113.16/Card<VersionName>/";
		}
	}

	
	/// <summary>
	/// Each flag accessor reads GameDataMng.UserInfo at call time. The Disable methods return true
	/// only for exactly 0, so any nonzero value, for example 2, counts as enabled. The Enable
	/// methods return true only for exactly 1, so 2 counts as disabled.
	/// </summary>
	public static bool DisableVIP(){
		return GameDataMng.UserInfo.EnableVIP == 0;
	}	
	public static bool DisableCdKey(){
		return GameDataMng.UserInfo.EnableCDKey == 0;
	}
	public static bool EnableRate(){
		return GameDataMng.UserInfo.EnableRate == 1;
	}
	public static bool DisableYaoQing(){
		return GameDataMng.UserInfo.EnableYaoQing == 0;
	}
	public static bool EnableBangDingTiShi(){
		return GameDataMng.UserInfo.EnableBangDingTiShi == 1;
	}
	
	
	/// <summary>
	/// True only when curConfig equals kAndroidFHDev (52). setGameConfig stores that id before its
	/// switch runs.
	/// </summary>
	public static bool IsFHDev(){
		
		return GameConfig.curConfig == kAndroidFHDev;
	}
	
}
