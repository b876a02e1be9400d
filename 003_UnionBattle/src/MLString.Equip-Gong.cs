/*
 * Exposes localized text entries as static read-only properties of the partial MLString class.
 * Each getter passes a key string to edStr.Inst.GetStr and returns the result unchanged. No state
 * is held here: every read goes back to the shared edStr.Inst instance, so the text depends on
 * what that instance holds at the moment of the call. Each property carries an MLAttribute
 * recording the languages the entry applies to, plus example, inline and note fields. The
 * properties are independent and can be read in any order.
 */
using System.Linq;

public partial class MLString
{
	/// <summary>
	/// The attribute arguments are metadata only, and the getter below never reads them, so
	/// changing Languages, Example, Inline or Note leaves the returned text as it is. Languages =
	/// All marks an entry shared by every language, unlike the few entries further down that name
	/// only ZH.
	/// </summary>
	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string EquipAttr_MingZhongFormat
	{
		get
		{
			// The key literal is the only link between this property and its text, and it is
			// written to match the property name. Renaming the property without editing the
			// literal keeps the old lookup. Editing the literal alone points the property at a
			// different entry, and the compiler cannot catch a mismatch.
			return edStr.Inst.GetStr("EquipAttr_MingZhongFormat");
		}
	}

	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string EquipAttr_MingZhongFormat2
	{
		get
		{
			// This Format2 entry is looked up under its own key and is not derived from
			// EquipAttr_MingZhongFormat, so reading one never touches the other's entry.
			return edStr.Inst.GetStr("EquipAttr_MingZhongFormat2");
		}
	}

	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string EquipAttr_QianLiFormat
	{
		get
		{
			// The value comes back exactly as GetStr returns it and nothing in this getter fills
			// in placeholders. Any caller that needs a finished line must do the substitution
			// itself.
			return edStr.Inst.GetStr("EquipAttr_QianLiFormat");
		}
	}

	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string EquipAttr_RenXing1
	{
		get
		{
			// The trailing digit is part of the key literal, so EquipAttr_RenXing1 and
			// EquipAttr_RenXing2 are separate entries with no shared lookup or fallback between
			// them.
			return edStr.Inst.GetStr("EquipAttr_RenXing1");
		}
	}

	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string EquipAttr_RenXing2
	{
		get
		{
			return edStr.Inst.GetStr("EquipAttr_RenXing2");
		}
	}

	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string EquipAttr_RenXingFormat
	{
		get
		{
			return edStr.Inst.GetStr("EquipAttr_RenXingFormat");
		}
	}

	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string EquipAttr_RenXingFormat2
	{
		get
		{
			return edStr.Inst.GetStr("EquipAttr_RenXingFormat2");
		}
	}

	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string EquipAttr_ShanBi1
	{
		get
		{
			// Each read calls edStr.Inst again rather than caching the text in a field. If the
			// instance's text set changes, the next read of this property reflects it without any
			// reset here.
			return edStr.Inst.GetStr("EquipAttr_ShanBi1");
		}
	}

	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string EquipAttr_ShanBi2
	{
		get
		{
			return edStr.Inst.GetStr("EquipAttr_ShanBi2");
		}
	}

	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string EquipAttr_ShanBiFormat
	{
		get
		{
			return edStr.Inst.GetStr("EquipAttr_ShanBiFormat");
		}
	}

	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string EquipAttr_ShanBiFormat2
	{
		get
		{
			return edStr.Inst.GetStr("EquipAttr_ShanBiFormat2");
		}
	}

	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string EquipAttr_ShengMingFormat
	{
		get
		{
			return edStr.Inst.GetStr("EquipAttr_ShengMingFormat");
		}
	}

	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string EquipAttr_XiXue
	{
		get
		{
			return edStr.Inst.GetStr("EquipAttr_XiXue");
		}
	}

	/// <summary>
	/// The EquipFilter_*Zhuangbei entries are separate fixed keys read one by one, and none is
	/// built from a number. Adding another level therefore needs its own property and its own key.
	/// </summary>
	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string EquipFilter_ErXingZhuangbei
	{
		get
		{
			return edStr.Inst.GetStr("EquipFilter_ErXingZhuangbei");
		}
	}

	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string EquipFilter_LingXingZhuangbei
	{
		get
		{
			return edStr.Inst.GetStr("EquipFilter_LingXingZhuangbei");
		}
	}

	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string EquipFilter_SanXingZhuangbei
	{
		get
		{
			return edStr.Inst.GetStr("EquipFilter_SanXingZhuangbei");
		}
	}

	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string EquipFilter_SiXingZhuangbei
	{
		get
		{
			return edStr.Inst.GetStr("EquipFilter_SiXingZhuangbei");
		}
	}

	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string EquipFilter_WuXingZhuangbei
	{
		get
		{
			return edStr.Inst.GetStr("EquipFilter_WuXingZhuangbei");
		}
	}

	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string EquipFilter_YiXingZhuangbei
	{
		get
		{
			return edStr.Inst.GetStr("EquipFilter_YiXingZhuangbei");
		}
	}

	/// <summary>
	/// EquipFilterByType comes after the EquipFilter_ entries because members follow the
	/// lower-cased ordinal order of their names, where '_' (95) sorts before 'b' (98). Inserting
	/// new properties by the same rule keeps the list consistent.
	/// </summary>
	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string EquipFilterByType
	{
		get
		{
			return edStr.Inst.GetStr("EquipFilterByType");
		}
	}

	/// <summary>
	/// The properties have no setter, so callers cannot replace the text through MLString. Any
	/// change to what is returned has to go through edStr.Inst.
	/// </summary>
	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string EquipType_BaoWu
	{
		get
		{
			return edStr.Inst.GetStr("EquipType_BaoWu");
		}
	}

	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string EquipType_FangJu
	{
		get
		{
			return edStr.Inst.GetStr("EquipType_FangJu");
		}
	}

	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string EquipType_WuQi
	{
		get
		{
			return edStr.Inst.GetStr("EquipType_WuQi");
		}
	}

	/// <summary>
	/// Key literals keep the exact casing of their property names: all upper case in this group,
	/// mixed case elsewhere. The string is passed to GetStr as written, with no case conversion in
	/// the getter.
	/// </summary>
	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string ERRORTIPS_CHOUKA_REWARD
	{
		get
		{
			return edStr.Inst.GetStr("ERRORTIPS_CHOUKA_REWARD");
		}
	}

	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string ERRORTIPS_INVALID_EMAIL
	{
		get
		{
			return edStr.Inst.GetStr("ERRORTIPS_INVALID_EMAIL");
		}
	}

	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string ERRORTIPS_LOGIN_NAMEERR
	{
		get
		{
			return edStr.Inst.GetStr("ERRORTIPS_LOGIN_NAMEERR");
		}
	}

	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string ERRORTIPS_LOGIN_PASSWORDERR
	{
		get
		{
			return edStr.Inst.GetStr("ERRORTIPS_LOGIN_PASSWORDERR");
		}
	}

	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string ERRORTIPS_SIGNIN_INFOERR
	{
		get
		{
			return edStr.Inst.GetStr("ERRORTIPS_SIGNIN_INFOERR");
		}
	}

	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string ERRORTIPS_SIGNIN_NICKNAME_EXIST
	{
		get
		{
			return edStr.Inst.GetStr("ERRORTIPS_SIGNIN_NICKNAME_EXIST");
		}
	}

	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string ERRORTIPS_SIGNIN_OLD_USER_NOT_EXIST
	{
		get
		{
			return edStr.Inst.GetStr("ERRORTIPS_SIGNIN_OLD_USER_NOT_EXIST");
		}
	}

	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string ERRORTIPS_SIGNIN_PASSWORD
	{
		get
		{
			return edStr.Inst.GetStr("ERRORTIPS_SIGNIN_PASSWORD");
		}
	}

	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string ERRORTIPS_SIGNIN_USERNAME_EXIST
	{
		get
		{
			return edStr.Inst.GetStr("ERRORTIPS_SIGNIN_USERNAME_EXIST");
		}
	}

	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string ERRORTIPS_WRONG_PASSWORD
	{
		get
		{
			return edStr.Inst.GetStr("ERRORTIPS_WRONG_PASSWORD");
		}
	}

	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string ERRORTIPS_WRONG_USERNAME
	{
		get
		{
			return edStr.Inst.GetStr("ERRORTIPS_WRONG_USERNAME");
		}
	}

	/// <summary>
	/// FA_* entries come before FACEBOOK_* because, lower-cased, 'fa_' sorts ahead of 'fac' ('_' is
	/// 95, 'c' is 99).
	/// </summary>
	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string FA_DONG_GONG_JI
	{
		get
		{
			return edStr.Inst.GetStr("FA_DONG_GONG_JI");
		}
	}

	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string FA_FANG_SHI_JIAN
	{
		get
		{
			return edStr.Inst.GetStr("FA_FANG_SHI_JIAN");
		}
	}

	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string FA_SONG
	{
		get
		{
			return edStr.Inst.GetStr("FA_SONG");
		}
	}

	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string FA_SONG_JIANG_LI_DAO_JI_SHI
	{
		get
		{
			return edStr.Inst.GetStr("FA_SONG_JIANG_LI_DAO_JI_SHI");
		}
	}

	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string FA_YAN
	{
		get
		{
			return edStr.Inst.GetStr("FA_YAN");
		}
	}

	/// <summary>
	/// FACEBOOK_* here and FB_* further down are separate key families. A lookup under one prefix
	/// never reaches an entry under the other, because each getter passes only its own literal.
	/// </summary>
	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string FACEBOOK_BANGDING
	{
		get
		{
			return edStr.Inst.GetStr("FACEBOOK_BANGDING");
		}
	}

	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string FACEBOOK_DENGRU
	{
		get
		{
			return edStr.Inst.GetStr("FACEBOOK_DENGRU");
		}
	}

	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string FACEBOOK_FEN_XIANG
	{
		get
		{
			return edStr.Inst.GetStr("FACEBOOK_FEN_XIANG");
		}
	}

	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string FAN_HUI
	{
		get
		{
			return edStr.Inst.GetStr("FAN_HUI");
		}
	}

	/// <summary>
	/// FANG, FANG_1 and FANG_2 are three independent keys. The bare name is not used as a fallback
	/// for the numbered ones, and the numbered ones are not built from it.
	/// </summary>
	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string FANG
	{
		get
		{
			return edStr.Inst.GetStr("FANG");
		}
	}

	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string FANG_1
	{
		get
		{
			return edStr.Inst.GetStr("FANG_1");
		}
	}

	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string FANG_2
	{
		get
		{
			return edStr.Inst.GetStr("FANG_2");
		}
	}

	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string FANG_JU_LAN
	{
		get
		{
			return edStr.Inst.GetStr("FANG_JU_LAN");
		}
	}

	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string FANG_RU_BEI_BAO
	{
		get
		{
			return edStr.Inst.GetStr("FANG_RU_BEI_BAO");
		}
	}

	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string FANG_YU
	{
		get
		{
			return edStr.Inst.GetStr("FANG_YU");
		}
	}

	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string FANG_YU_LI
	{
		get
		{
			return edStr.Inst.GetStr("FANG_YU_LI");
		}
	}

	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string FANG_YU_MAX
	{
		get
		{
			return edStr.Inst.GetStr("FANG_YU_MAX");
		}
	}

	/// <summary>
	/// Favor sits after FANG_YU_MAX despite its lower-case letters, because the order compares
	/// lower-cased names and 'fan' comes before 'fav' ('n' is 110, 'v' is 118).
	/// </summary>
	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string Favor
	{
		get
		{
			return edStr.Inst.GetStr("Favor");
		}
	}

	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string Favor_Help
	{
		get
		{
			return edStr.Inst.GetStr("Favor_Help");
		}
	}

	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string Favor_TopTip
	{
		get
		{
			return edStr.Inst.GetStr("Favor_TopTip");
		}
	}

	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string FavorabilityFull
	{
		get
		{
			return edStr.Inst.GetStr("FavorabilityFull");
		}
	}

	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string FavorLevel
	{
		get
		{
			return edStr.Inst.GetStr("FavorLevel");
		}
	}

	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string FB_AlreadyRegister
	{
		get
		{
			return edStr.Inst.GetStr("FB_AlreadyRegister");
		}
	}

	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string FB_BindAccount
	{
		get
		{
			return edStr.Inst.GetStr("FB_BindAccount");
		}
	}

	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string FB_BindFirst
	{
		get
		{
			return edStr.Inst.GetStr("FB_BindFirst");
		}
	}

	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string FB_Error
	{
		get
		{
			return edStr.Inst.GetStr("FB_Error");
		}
	}

	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string FB_Login
	{
		get
		{
			return edStr.Inst.GetStr("FB_Login");
		}
	}

	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string FB_NewAccount
	{
		get
		{
			return edStr.Inst.GetStr("FB_NewAccount");
		}
	}

	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string FB_NewAccount_Alert
	{
		get
		{
			return edStr.Inst.GetStr("FB_NewAccount_Alert");
		}
	}

	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string FB_NoAccount
	{
		get
		{
			return edStr.Inst.GetStr("FB_NoAccount");
		}
	}

	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string FB_OldAccount
	{
		get
		{
			return edStr.Inst.GetStr("FB_OldAccount");
		}
	}

	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string FeedbackItemGetFromMail
	{
		get
		{
			return edStr.Inst.GetStr("FeedbackItemGetFromMail");
		}
	}

	/// <summary>
	/// This entry lists ZH as its only language instead of All, and its Note holds a remark for the
	/// text table. The getter is identical to the All entries, so the language restriction lives
	/// only in the attribute, for whatever reads that metadata.
	/// </summary>
	[MLAttribute(Languages = LanguageType.ZH, Example = "", Inline = false, Note = "凤凰网平台使用")]
	public static string FH_DengLu
	{
		get
		{
			return edStr.Inst.GetStr("FH_DengLu");
		}
	}

	/// <summary>
	/// Unlike the FH_ entries on either side, this one is marked All, so its attribute does not
	/// limit it to ZH even though it shares their prefix.
	/// </summary>
	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string FH_LogIn_Failure_Tip
	{
		get
		{
			return edStr.Inst.GetStr("FH_LogIn_Failure_Tip");
		}
	}

	/// <summary>
	/// Also restricted to ZH with its own note. As with FH_DengLu, nothing in the getter checks the
	/// current language, so reading it under another language still calls GetStr with the same key.
	/// </summary>
	[MLAttribute(Languages = LanguageType.ZH, Example = "", Inline = false, Note = "凤凰iOS")]
	public static string FH_ShiWanZhangHao
	{
		get
		{
			return edStr.Inst.GetStr("FH_ShiWanZhangHao");
		}
	}

	[MLAttribute(Languages = LanguageType.ZH, Example = "", Inline = false, Note = "凤凰网平台使用")]
	public static string FH_ZhuXiao
	{
		get
		{
			return edStr.Inst.GetStr("FH_ZhuXiao");
		}
	}

	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string FIGHT_FINISHED
	{
		get
		{
			return edStr.Inst.GetStr("FIGHT_FINISHED");
		}
	}

	/// <summary>
	/// FIGHT_WIN comes before the FIGHTRESULT_* entries because, lower-cased, '_' (95) is less than
	/// 'r' (114) at the first differing position.
	/// </summary>
	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string FIGHT_WIN
	{
		get
		{
			return edStr.Inst.GetStr("FIGHT_WIN");
		}
	}

	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string FIGHTRESULT_ENERGY
	{
		get
		{
			return edStr.Inst.GetStr("FIGHTRESULT_ENERGY");
		}
	}

	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string FIGHTRESULT_GAINEXP
	{
		get
		{
			return edStr.Inst.GetStr("FIGHTRESULT_GAINEXP");
		}
	}

	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string FIGHTRESULT_GAINEXPLOIT
	{
		get
		{
			return edStr.Inst.GetStr("FIGHTRESULT_GAINEXPLOIT");
		}
	}

	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string FIGHTRESULT_GAINGOLD
	{
		get
		{
			return edStr.Inst.GetStr("FIGHTRESULT_GAINGOLD");
		}
	}

	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string FIGHTRESULT_RED
	{
		get
		{
			return edStr.Inst.GetStr("FIGHTRESULT_RED");
		}
	}

	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string FIGHTRESULT_XIANJING_OCCUR
	{
		get
		{
			return edStr.Inst.GetStr("FIGHTRESULT_XIANJING_OCCUR");
		}
	}

	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string FIGHTRESULT_XIANJING_TIPS
	{
		get
		{
			return edStr.Inst.GetStr("FIGHTRESULT_XIANJING_TIPS");
		}
	}

	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string FINISH
	{
		get
		{
			return edStr.Inst.GetStr("FINISH");
		}
	}

	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string FirstRechargeGuide
	{
		get
		{
			return edStr.Inst.GetStr("FirstRechargeGuide");
		}
	}

	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string Force_Percentage
	{
		get
		{
			return edStr.Inst.GetStr("Force_Percentage");
		}
	}

	/// <summary>
	/// The numbered FRIEND_EVENT_INFOARR entries run 1, 10, 11, 12, 13, then 2 through 9, because
	/// names are ordered as text rather than as numbers. Choosing one by a numeric index has to
	/// happen in the caller, since these fixed properties take no argument.
	/// </summary>
	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string FRIEND_EVENT_INFOARR_1
	{
		get
		{
			return edStr.Inst.GetStr("FRIEND_EVENT_INFOARR_1");
		}
	}

	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string FRIEND_EVENT_INFOARR_10
	{
		get
		{
			return edStr.Inst.GetStr("FRIEND_EVENT_INFOARR_10");
		}
	}

	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string FRIEND_EVENT_INFOARR_11
	{
		get
		{
			return edStr.Inst.GetStr("FRIEND_EVENT_INFOARR_11");
		}
	}

	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string FRIEND_EVENT_INFOARR_12
	{
		get
		{
			return edStr.Inst.GetStr("FRIEND_EVENT_INFOARR_12");
		}
	}

	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string FRIEND_EVENT_INFOARR_13
	{
		get
		{
			return edStr.Inst.GetStr("FRIEND_EVENT_INFOARR_13");
		}
	}

	/// <summary>
	/// Entry 2 follows entry 13 in text order: comparing character by character, '1' is already
	/// less than '2' at the first digit, so length never comes into play.
	/// </summary>
	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string FRIEND_EVENT_INFOARR_2
	{
		get
		{
			return edStr.Inst.GetStr("FRIEND_EVENT_INFOARR_2");
		}
	}

	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string FRIEND_EVENT_INFOARR_3
	{
		get
		{
			return edStr.Inst.GetStr("FRIEND_EVENT_INFOARR_3");
		}
	}

	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string FRIEND_EVENT_INFOARR_4
	{
		get
		{
			return edStr.Inst.GetStr("FRIEND_EVENT_INFOARR_4");
		}
	}

	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string FRIEND_EVENT_INFOARR_5
	{
		get
		{
			return edStr.Inst.GetStr("FRIEND_EVENT_INFOARR_5");
		}
	}

	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string FRIEND_EVENT_INFOARR_6
	{
		get
		{
			return edStr.Inst.GetStr("FRIEND_EVENT_INFOARR_6");
		}
	}

	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string FRIEND_EVENT_INFOARR_7
	{
		get
		{
			return edStr.Inst.GetStr("FRIEND_EVENT_INFOARR_7");
		}
	}

	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string FRIEND_EVENT_INFOARR_8
	{
		get
		{
			return edStr.Inst.GetStr("FRIEND_EVENT_INFOARR_8");
		}
	}

	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string FRIEND_EVENT_INFOARR_9
	{
		get
		{
			return edStr.Inst.GetStr("FRIEND_EVENT_INFOARR_9");
		}
	}

	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string FU_BI_BU_ZU
	{
		get
		{
			return edStr.Inst.GetStr("FU_BI_BU_ZU");
		}
	}

	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string FU_BI_SHU
	{
		get
		{
			return edStr.Inst.GetStr("FU_BI_SHU");
		}
	}

	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string FU_CHOU
	{
		get
		{
			return edStr.Inst.GetStr("FU_CHOU");
		}
	}

	/// <summary>
	/// The suffix is a literal part of each key, so FU_HAO_1 and FU_HAO_3 are looked up on their
	/// own, with no arithmetic or shared base key between them.
	/// </summary>
	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string FU_HAO_1
	{
		get
		{
			return edStr.Inst.GetStr("FU_HAO_1");
		}
	}

	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string FU_HAO_3
	{
		get
		{
			return edStr.Inst.GetStr("FU_HAO_3");
		}
	}

	/// <summary>
	/// FUBING_* follows FU_* because, lower-cased, 'fu_' sorts before 'fub' ('_' is 95, 'b' is 98).
	/// </summary>
	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string FUBING_NUM_NOTENOUGH
	{
		get
		{
			return edStr.Inst.GetStr("FUBING_NUM_NOTENOUGH");
		}
	}

	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string FUBING_NUM_ZERO
	{
		get
		{
			return edStr.Inst.GetStr("FUBING_NUM_ZERO");
		}
	}

	/// <summary>
	/// Each GAIN_CARD_ entry is a parameterless property, so picking one from a runtime value, such
	/// as a card kind, must be done by the caller by choosing among these names.
	/// </summary>
	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string GAIN_CARD_FANG
	{
		get
		{
			return edStr.Inst.GetStr("GAIN_CARD_FANG");
		}
	}

	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string GAIN_CARD_GONG
	{
		get
		{
			return edStr.Inst.GetStr("GAIN_CARD_GONG");
		}
	}

	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string GAIN_CARD_JI
	{
		get
		{
			return edStr.Inst.GetStr("GAIN_CARD_JI");
		}
	}

	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string GAIN_CARD_MING
	{
		get
		{
			return edStr.Inst.GetStr("GAIN_CARD_MING");
		}
	}

	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string GAIN_CARD_ZhuanJingWuJiang
	{
		get
		{
			return edStr.Inst.GetStr("GAIN_CARD_ZhuanJingWuJiang");
		}
	}

	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string GEI_SHUI_LIU_YAN
	{
		get
		{
			return edStr.Inst.GetStr("GEI_SHUI_LIU_YAN");
		}
	}

	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string GEN_HUAN
	{
		get
		{
			return edStr.Inst.GetStr("GEN_HUAN");
		}
	}

	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string GET_FUBING
	{
		get
		{
			return edStr.Inst.GetStr("GET_FUBING");
		}
	}

	/// <summary>
	/// The property takes no date or count, so nothing that varies by day is computed here. It
	/// returns whatever the GAIN key maps to in edStr.Inst at that moment, the same result on
	/// repeated calls while the instance is unchanged.
	/// </summary>
	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string GiftTimeSurplusToday
	{
		get
		{
			return edStr.Inst.GetStr("GiftTimeSurplusToday");
		}
	}

	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string GiftTip
	{
		get
		{
			return edStr.Inst.GetStr("GiftTip");
		}
	}

	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string Give
	{
		get
		{
			return edStr.Inst.GetStr("Give");
		}
	}

	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string GO_REN_WU
	{
		get
		{
			return edStr.Inst.GetStr("GO_REN_WU");
		}
	}

	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string GO_REN_WU_SHUO_MING
	{
		get
		{
			return edStr.Inst.GetStr("GO_REN_WU_SHUO_MING");
		}
	}

	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string GO_REN_WU_SHUO_MING_2
	{
		get
		{
			return edStr.Inst.GetStr("GO_REN_WU_SHUO_MING_2");
		}
	}

	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string GO_TAO_FA
	{
		get
		{
			return edStr.Inst.GetStr("GO_TAO_FA");
		}
	}

	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string GO_TAO_FA_SHUO_MING
	{
		get
		{
			return edStr.Inst.GetStr("GO_TAO_FA_SHUO_MING");
		}
	}

	/// <summary>
	/// GONG, GONG_1, GONG_2 and GONGS differ only in their endings and are four separate keys.
	/// Using the wrong one still compiles and simply reads a different entry.
	/// </summary>
	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string GONG
	{
		get
		{
			return edStr.Inst.GetStr("GONG");
		}
	}

	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string GONG_1
	{
		get
		{
			return edStr.Inst.GetStr("GONG_1");
		}
	}

	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string GONG_2
	{
		get
		{
			return edStr.Inst.GetStr("GONG_2");
		}
	}

	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string GONG_JI
	{
		get
		{
			return edStr.Inst.GetStr("GONG_JI");
		}
	}

	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string GONG_JI_LI
	{
		get
		{
			return edStr.Inst.GetStr("GONG_JI_LI");
		}
	}

	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string GONG_JI_MAX
	{
		get
		{
			return edStr.Inst.GetStr("GONG_JI_MAX");
		}
	}

	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string GONG_XI_NIN_HUO_DE
	{
		get
		{
			return edStr.Inst.GetStr("GONG_XI_NIN_HUO_DE");
		}
	}

	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string GONG_XI_ZHU_GONG_JIN_SHENG
	{
		get
		{
			return edStr.Inst.GetStr("GONG_XI_ZHU_GONG_JIN_SHENG");
		}
	}

	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string GONG_XI_ZHU_GONG_SHENG_JI
	{
		get
		{
			return edStr.Inst.GetStr("GONG_XI_ZHU_GONG_SHENG_JI");
		}
	}

	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string GONG_XUN_NUM
	{
		get
		{
			return edStr.Inst.GetStr("GONG_XUN_NUM");
		}
	}

	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string GONG_XUN_SHANG_CHENG
	{
		get
		{
			return edStr.Inst.GetStr("GONG_XUN_SHANG_CHENG");
		}
	}

	/// <summary>
	/// GONGCHENG_REWARD and GONGCHENG_XIAOGUO come before GongChengZhan because, lower-cased,
	/// 'gongcheng_' and 'gongchengz' first differ at '_' (95) versus 'z' (122).
	/// </summary>
	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string GONGCHENG_REWARD
	{
		get
		{
			return edStr.Inst.GetStr("GONGCHENG_REWARD");
		}
	}

	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string GONGCHENG_XIAOGUO
	{
		get
		{
			return edStr.Inst.GetStr("GONGCHENG_XIAOGUO");
		}
	}

	/// <summary>
	/// GongChengZhan is placed before GONGCHENGZHAN_OPEN_LEVEL because, once both are lower-cased,
	/// it is a prefix of the longer name, and a prefix sorts first. The two still pass differently
	/// cased literals to GetStr.
	/// </summary>
	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string GongChengZhan
	{
		get
		{
			return edStr.Inst.GetStr("GongChengZhan");
		}
	}

	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string GONGCHENGZHAN_OPEN_LEVEL
	{
		get
		{
			return edStr.Inst.GetStr("GONGCHENGZHAN_OPEN_LEVEL");
		}
	}

	/// <summary>
	/// GONGS is last because 'gongs' sorts after every 'gong_' and 'gongc' name: 's' (115) is
	/// greater than both '_' (95) and 'c' (99).
	/// </summary>
	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string GONGS
	{
		get
		{
			return edStr.Inst.GetStr("GONGS");
		}
	}
}
