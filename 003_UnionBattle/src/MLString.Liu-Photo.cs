/*
 * Exposes named text entries as static, read-only string properties of MLString, each tagged with
 * MLAttribute metadata. Every getter passes one fixed key, spelled exactly like its property name,
 * to edStr.Inst.GetStr and returns that result unchanged. MLString stores nothing, so each read
 * performs a fresh lookup, and a caller sees whatever GetStr yields at that moment. The only
 * ordering need is that edStr.Inst can serve GetStr calls before any property here is read. Across
 * the entries, only the Languages value of the attribute varies; Example, Inline and Note are
 * identical.
 */
using UnityEngine;

public partial class MLString
{
	/// <summary>
	/// Attribute values here are the pattern for the whole file: Languages set to LanguageType.All,
	/// empty Example and Note strings, and Inline false. Among the entries, only the MOL_ and OP_
	/// groups below use a different Languages value.
	/// </summary>
	[MLAttribute(Languages=LanguageType.All, Example="", Inline=false, Note="")]
	public static string LIU_HUN_DAN
	{
		// A get accessor with no setter makes the property read-only. Being static, it is read as
		// MLString.LIU_HUN_DAN with no instance, and the shown getters all keep this shape.
		get
		{
			// The literal key matches the property name character for character. Renaming either
			// one alone breaks that match, because the name and the looked-up key are separate
			// pieces of text. No null or empty check is applied, so whatever GetStr returns
			// reaches the caller as is.
			return edStr.Inst.GetStr("LIU_HUN_DAN");
		}
	}

	[MLAttribute(Languages=LanguageType.All, Example="", Inline=false, Note="")]
	public static string LIU_HUN_DAN_BU_ZU_DES
	{
		get
		{
			// The key carries the full suffix, so this entry and LIU_HUN_DAN are separate lookups.
			// The shorter key is not a prefix search that would also match this one.
			return edStr.Inst.GetStr("LIU_HUN_DAN_BU_ZU_DES");
		}
	}

	[MLAttribute(Languages=LanguageType.All, Example="", Inline=false, Note="")]
	public static string LIU_HUN_DAN_NUM
	{
		get
		{
			// Upper-case form with underscores; compare LiuFunDan_Num just below, whose key is
			// spelled differently and therefore reads a different entry.
			return edStr.Inst.GetStr("LIU_HUN_DAN_NUM");
		}
	}

	[MLAttribute(Languages=LanguageType.All, Example="", Inline=false, Note="")]
	public static string LiuFunDan_Num
	{
		get
		{
			// A mixed-case key with a different spelling from LIU_HUN_DAN_NUM. No code here links
			// the two, so changing one leaves the other untouched.
			return edStr.Inst.GetStr("LiuFunDan_Num");
		}
	}

	[MLAttribute(Languages=LanguageType.All, Example="", Inline=false, Note="")]
	public static string LOCK_CONDITION
	{
		get
		{
			return edStr.Inst.GetStr("LOCK_CONDITION");
		}
	}

	[MLAttribute(Languages=LanguageType.All, Example="", Inline=false, Note="")]
	public static string LockTip
	{
		get
		{
			// LockTip and LockTip_Source are independent keys; the second is not built by
			// appending to the first, it is its own literal.
			return edStr.Inst.GetStr("LockTip");
		}
	}

	[MLAttribute(Languages=LanguageType.All, Example="", Inline=false, Note="")]
	public static string LockTip_Source
	{
		get
		{
			return edStr.Inst.GetStr("LockTip_Source");
		}
	}

	[MLAttribute(Languages=LanguageType.All, Example="", Inline=false, Note="")]
	public static string Login_0
	{
		get
		{
			// The numeric suffix is part of the literal key. This getter does not index into a
			// list or take a number as input.
			return edStr.Inst.GetStr("Login_0");
		}
	}

	[MLAttribute(Languages=LanguageType.All, Example="", Inline=false, Note="")]
	public static string LUN_TAN_BTN_NAME
	{
		get
		{
			return edStr.Inst.GetStr("LUN_TAN_BTN_NAME");
		}
	}

	[MLAttribute(Languages=LanguageType.All, Example="", Inline=false, Note="")]
	public static string LvOfDialyTaskOpen
	{
		get
		{
			// The key is spelled exactly as written here. Lookups compare the literal, so any
			// spelling edit to the text changes which entry is read.
			return edStr.Inst.GetStr("LvOfDialyTaskOpen");
		}
	}

	[MLAttribute(Languages=LanguageType.All, Example="", Inline=false, Note="")]
	public static string Mail
	{
		get
		{
			return edStr.Inst.GetStr("Mail");
		}
	}

	[MLAttribute(Languages=LanguageType.All, Example="", Inline=false, Note="")]
	public static string MAINMENU_BANGZHU
	{
		get
		{
			return edStr.Inst.GetStr("MAINMENU_BANGZHU");
		}
	}

	[MLAttribute(Languages=LanguageType.All, Example="", Inline=false, Note="")]
	public static string MAINMENU_DAOJU
	{
		get
		{
			return edStr.Inst.GetStr("MAINMENU_DAOJU");
		}
	}

	[MLAttribute(Languages=LanguageType.All, Example="", Inline=false, Note="")]
	public static string MainMenu_JingJiChangWeiJieSuo
	{
		get
		{
			// The getter applies no formatting or substitution; the text comes back exactly as
			// GetStr supplies it, so any later insertion of values happens in calling code.
			return edStr.Inst.GetStr("MainMenu_JingJiChangWeiJieSuo");
		}
	}

	[MLAttribute(Languages=LanguageType.All, Example="", Inline=false, Note="")]
	public static string MainMenu_RefineLocked
	{
		get
		{
			return edStr.Inst.GetStr("MainMenu_RefineLocked");
		}
	}

	[MLAttribute(Languages=LanguageType.All, Example="", Inline=false, Note="")]
	public static string MAINMENU_SHEZHI
	{
		get
		{
			return edStr.Inst.GetStr("MAINMENU_SHEZHI");
		}
	}

	[MLAttribute(Languages=LanguageType.All, Example="", Inline=false, Note="")]
	public static string MAINMENU_SHOP
	{
		get
		{
			return edStr.Inst.GetStr("MAINMENU_SHOP");
		}
	}

	[MLAttribute(Languages=LanguageType.All, Example="", Inline=false, Note="")]
	public static string MainMenu_XiLianLocked
	{
		get
		{
			// Each MainMenu_ and MAINMENU_ entry uses its own casing in both the property name and
			// the key, and the two must stay identical per entry.
			return edStr.Inst.GetStr("MainMenu_XiLianLocked");
		}
	}

	[MLAttribute(Languages=LanguageType.All, Example="", Inline=false, Note="")]
	public static string MainMenu_ZhanYiWeiJieSuo
	{
		get
		{
			return edStr.Inst.GetStr("MainMenu_ZhanYiWeiJieSuo");
		}
	}

	[MLAttribute(Languages=LanguageType.All, Example="", Inline=false, Note="")]
	public static string Mall
	{
		get
		{
			return edStr.Inst.GetStr("Mall");
		}
	}

	[MLAttribute(Languages=LanguageType.All, Example="", Inline=false, Note="")]
	public static string Man_Ji
	{
		get
		{
			// Man_Ji and MAN_JI below differ only in letter case. C# identifiers are
			// case-sensitive, so both compile as separate members, and their keys are separate
			// strings too.
			return edStr.Inst.GetStr("Man_Ji");
		}
	}

	[MLAttribute(Languages=LanguageType.All, Example="", Inline=false, Note="")]
	public static string MAN_JI
	{
		get
		{
			// This all-caps twin of Man_Ji passes the upper-case key "MAN_JI". It can return
			// different text from Man_Ji if the two keys hold different entries.
			return edStr.Inst.GetStr("MAN_JI");
		}
	}

	[MLAttribute(Languages=LanguageType.All, Example="", Inline=false, Note="")]
	public static string ManXueBoss_YuanZhu_Tip
	{
		get
		{
			return edStr.Inst.GetStr("ManXueBoss_YuanZhu_Tip");
		}
	}

	[MLAttribute(Languages=LanguageType.All, Example="", Inline=false, Note="")]
	public static string MAO_HAO
	{
		get
		{
			// MAO_HAO and MAO_HAO_1 are two keys. The "_1" suffix does not select a variant of
			// MAO_HAO at run time.
			return edStr.Inst.GetStr("MAO_HAO");
		}
	}

	[MLAttribute(Languages=LanguageType.All, Example="", Inline=false, Note="")]
	public static string MAO_HAO_1
	{
		get
		{
			// The suffixed key stands alone; reading MAO_HAO never touches this entry.
			return edStr.Inst.GetStr("MAO_HAO_1");
		}
	}

	[MLAttribute(Languages=LanguageType.All, Example="", Inline=false, Note="")]
	public static string MAX
	{
		get
		{
			return edStr.Inst.GetStr("MAX");
		}
	}

	[MLAttribute(Languages=LanguageType.All, Example="", Inline=false, Note="")]
	public static string MEI_RI_PAI_MING
	{
		get
		{
			return edStr.Inst.GetStr("MEI_RI_PAI_MING");
		}
	}

	[MLAttribute(Languages=LanguageType.All, Example="", Inline=false, Note="")]
	public static string MEI_RI_REN_WU
	{
		get
		{
			return edStr.Inst.GetStr("MEI_RI_REN_WU");
		}
	}

	[MLAttribute(Languages=LanguageType.All, Example="", Inline=false, Note="")]
	public static string MEI_RI_REN_WU_DESC
	{
		get
		{
			// MEI_RI_REN_WU_DESC, _DESC_2 and _DESC_3 form a numbered series only by naming. Each
			// is a fixed literal, and a further entry would need its own property and key.
			return edStr.Inst.GetStr("MEI_RI_REN_WU_DESC");
		}
	}

	[MLAttribute(Languages=LanguageType.All, Example="", Inline=false, Note="")]
	public static string MEI_RI_REN_WU_DESC_2
	{
		get
		{
			return edStr.Inst.GetStr("MEI_RI_REN_WU_DESC_2");
		}
	}

	[MLAttribute(Languages=LanguageType.All, Example="", Inline=false, Note="")]
	public static string MEI_RI_REN_WU_DESC_3
	{
		get
		{
			// Third in the DESC series; it has no fallback to the earlier entries if its own key
			// yields nothing.
			return edStr.Inst.GetStr("MEI_RI_REN_WU_DESC_3");
		}
	}

	[MLAttribute(Languages=LanguageType.All, Example="", Inline=false, Note="")]
	public static string MEI_TIAN_FEN_XIANG
	{
		get
		{
			return edStr.Inst.GetStr("MEI_TIAN_FEN_XIANG");
		}
	}

	[MLAttribute(Languages=LanguageType.All, Example="", Inline=false, Note="")]
	public static string MEI_YOU_0_XING_JIANG
	{
		get
		{
			return edStr.Inst.GetStr("MEI_YOU_0_XING_JIANG");
		}
	}

	[MLAttribute(Languages=LanguageType.All, Example="", Inline=false, Note="")]
	public static string MEI_YOU_0_XING_ZHUANG_BEI
	{
		get
		{
			return edStr.Inst.GetStr("MEI_YOU_0_XING_ZHUANG_BEI");
		}
	}

	[MLAttribute(Languages=LanguageType.All, Example="", Inline=false, Note="")]
	public static string MEI_YOU_FU_HE_WU_JIANG
	{
		get
		{
			return edStr.Inst.GetStr("MEI_YOU_FU_HE_WU_JIANG");
		}
	}

	[MLAttribute(Languages=LanguageType.All, Example="", Inline=false, Note="")]
	public static string MEI_YOU_FU_HE_ZHUANG_BEI
	{
		get
		{
			return edStr.Inst.GetStr("MEI_YOU_FU_HE_ZHUANG_BEI");
		}
	}

	[MLAttribute(Languages=LanguageType.All, Example="", Inline=false, Note="")]
	public static string MEI_YOU_WU_JIANG
	{
		get
		{
			return edStr.Inst.GetStr("MEI_YOU_WU_JIANG");
		}
	}

	[MLAttribute(Languages=LanguageType.All, Example="", Inline=false, Note="")]
	public static string MeiRiZhanBao
	{
		get
		{
			// The mixed-case MeiRiZhanBao and the upper-case MEI_RI_ entries above are separate
			// keys despite the shared stem.
			return edStr.Inst.GetStr("MeiRiZhanBao");
		}
	}

	[MLAttribute(Languages=LanguageType.All, Example="", Inline=false, Note="")]
	public static string MeiYou_WuJiang
	{
		get
		{
			// MeiYou_WuJiang and MEI_YOU_WU_JIANG above differ in case and underscores, so they
			// are distinct keys read separately.
			return edStr.Inst.GetStr("MeiYou_WuJiang");
		}
	}

	[MLAttribute(Languages=LanguageType.All, Example="", Inline=false, Note="")]
	public static string MeiYou_ZhuangBei
	{
		get
		{
			return edStr.Inst.GetStr("MeiYou_ZhuangBei");
		}
	}

	[MLAttribute(Languages=LanguageType.All, Example="", Inline=false, Note="")]
	public static string MessageEdit_Empty
	{
		get
		{
			// Like every getter here, this returns the stored text without trimming or an
			// emptiness test.
			return edStr.Inst.GetStr("MessageEdit_Empty");
		}
	}

	[MLAttribute(Languages=LanguageType.All, Example="", Inline=false, Note="")]
	public static string MI_MA
	{
		get
		{
			return edStr.Inst.GetStr("MI_MA");
		}
	}

	[MLAttribute(Languages=LanguageType.All, Example="", Inline=false, Note="")]
	public static string MI_MA_TI_SHI
	{
		get
		{
			return edStr.Inst.GetStr("MI_MA_TI_SHI");
		}
	}

	[MLAttribute(Languages=LanguageType.All, Example="", Inline=false, Note="")]
	public static string MilitaryCOMPARE
	{
		get
		{
			return edStr.Inst.GetStr("MilitaryCOMPARE");
		}
	}

	[MLAttribute(Languages=LanguageType.All, Example="", Inline=false, Note="")]
	public static string MING
	{
		get
		{
			return edStr.Inst.GetStr("MING");
		}
	}

	[MLAttribute(Languages=LanguageType.All, Example="", Inline=false, Note="")]
	public static string Ming_Bai
	{
		get
		{
			return edStr.Inst.GetStr("Ming_Bai");
		}
	}

	[MLAttribute(Languages=LanguageType.All, Example="", Inline=false, Note="")]
	public static string MING_ZHONG
	{
		get
		{
			return edStr.Inst.GetStr("MING_ZHONG");
		}
	}

	[MLAttribute(Languages=LanguageType.All, Example="", Inline=false, Note="")]
	public static string MiZhao_ChongZhi
	{
		get
		{
			return edStr.Inst.GetStr("MiZhao_ChongZhi");
		}
	}

	[MLAttribute(Languages=LanguageType.All, Example="", Inline=false, Note="")]
	public static string MiZhao_TiShi
	{
		get
		{
			return edStr.Inst.GetStr("MiZhao_TiShi");
		}
	}

	/// <summary>
	/// The MOL_ group switches Languages to LanguageType.TW. The getter itself never checks the
	/// active language, so in the code shown the tag is metadata only, and the lookup runs the same
	/// way.
	/// </summary>
	[MLAttribute(Languages=LanguageType.TW, Example="", Inline=false, Note="")]
	public static string MOL_Current
	{
		get
		{
			return edStr.Inst.GetStr("MOL_Current");
		}
	}

	[MLAttribute(Languages=LanguageType.TW, Example="", Inline=false, Note="")]
	public static string MOL_PinPay
	{
		get
		{
			// Still tagged TW; the key literal follows the same name-equals-key rule as the All
			// entries.
			return edStr.Inst.GetStr("MOL_PinPay");
		}
	}

	[MLAttribute(Languages=LanguageType.TW, Example="", Inline=false, Note="")]
	public static string MOL_WalletPay
	{
		get
		{
			return edStr.Inst.GetStr("MOL_WalletPay");
		}
	}

	[MLAttribute(Languages=LanguageType.TW, Example="", Inline=false, Note="")]
	public static string MOL_XuanZe
	{
		get
		{
			// Last of the four TW-tagged MOL_ entries; the next entry returns to LanguageType.All.
			return edStr.Inst.GetStr("MOL_XuanZe");
		}
	}

	[MLAttribute(Languages=LanguageType.All, Example="", Inline=false, Note="")]
	public static string MOU_DAN_BU_ZU
	{
		get
		{
			return edStr.Inst.GetStr("MOU_DAN_BU_ZU");
		}
	}

	[MLAttribute(Languages=LanguageType.All, Example="", Inline=false, Note="")]
	public static string MSG_BATTLE_AM_ATT
	{
		get
		{
			// The MSG_BATTLE_ entries come in ATT and DEF forms with _1 and _2 suffixes. Each
			// combination is a separate literal with no shared formatting code.
			return edStr.Inst.GetStr("MSG_BATTLE_AM_ATT");
		}
	}

	[MLAttribute(Languages=LanguageType.All, Example="", Inline=false, Note="")]
	public static string MSG_BATTLE_AM_DEF
	{
		get
		{
			return edStr.Inst.GetStr("MSG_BATTLE_AM_DEF");
		}
	}

	[MLAttribute(Languages=LanguageType.All, Example="", Inline=false, Note="")]
	public static string MSG_BATTLE_ATT_LOSE_1
	{
		get
		{
			return edStr.Inst.GetStr("MSG_BATTLE_ATT_LOSE_1");
		}
	}

	[MLAttribute(Languages=LanguageType.All, Example="", Inline=false, Note="")]
	public static string MSG_BATTLE_ATT_LOSE_2
	{
		get
		{
			return edStr.Inst.GetStr("MSG_BATTLE_ATT_LOSE_2");
		}
	}

	[MLAttribute(Languages=LanguageType.All, Example="", Inline=false, Note="")]
	public static string MSG_BATTLE_ATT_NOTICE
	{
		get
		{
			return edStr.Inst.GetStr("MSG_BATTLE_ATT_NOTICE");
		}
	}

	[MLAttribute(Languages=LanguageType.All, Example="", Inline=false, Note="")]
	public static string MSG_BATTLE_ATT_WIN_1
	{
		get
		{
			return edStr.Inst.GetStr("MSG_BATTLE_ATT_WIN_1");
		}
	}

	[MLAttribute(Languages=LanguageType.All, Example="", Inline=false, Note="")]
	public static string MSG_BATTLE_ATT_WIN_2
	{
		get
		{
			return edStr.Inst.GetStr("MSG_BATTLE_ATT_WIN_2");
		}
	}

	[MLAttribute(Languages=LanguageType.All, Example="", Inline=false, Note="")]
	public static string MSG_BATTLE_COLOR
	{
		get
		{
			// MSG_BATTLE_COLOR is fetched like any other text entry; nothing here converts the
			// result into a color value.
			return edStr.Inst.GetStr("MSG_BATTLE_COLOR");
		}
	}

	[MLAttribute(Languages=LanguageType.All, Example="", Inline=false, Note="")]
	public static string MSG_BATTLE_DEF_LOSE_1
	{
		get
		{
			return edStr.Inst.GetStr("MSG_BATTLE_DEF_LOSE_1");
		}
	}

	[MLAttribute(Languages=LanguageType.All, Example="", Inline=false, Note="")]
	public static string MSG_BATTLE_DEF_LOSE_2
	{
		get
		{
			return edStr.Inst.GetStr("MSG_BATTLE_DEF_LOSE_2");
		}
	}

	[MLAttribute(Languages=LanguageType.All, Example="", Inline=false, Note="")]
	public static string MSG_BATTLE_DEF_NOTICE
	{
		get
		{
			return edStr.Inst.GetStr("MSG_BATTLE_DEF_NOTICE");
		}
	}

	[MLAttribute(Languages=LanguageType.All, Example="", Inline=false, Note="")]
	public static string MSG_BATTLE_DEF_WIN_1
	{
		get
		{
			return edStr.Inst.GetStr("MSG_BATTLE_DEF_WIN_1");
		}
	}

	[MLAttribute(Languages=LanguageType.All, Example="", Inline=false, Note="")]
	public static string MSG_BATTLE_DEF_WIN_2
	{
		get
		{
			return edStr.Inst.GetStr("MSG_BATTLE_DEF_WIN_2");
		}
	}

	[MLAttribute(Languages=LanguageType.All, Example="", Inline=false, Note="")]
	public static string MSG_GIFT_BOX_01
	{
		get
		{
			// MSG_GIFT_BOX_01 is followed directly by _03. Each suffix is just part of a fixed
			// key, and nothing here iterates over the numbers.
			return edStr.Inst.GetStr("MSG_GIFT_BOX_01");
		}
	}

	[MLAttribute(Languages=LanguageType.All, Example="", Inline=false, Note="")]
	public static string MSG_GIFT_BOX_03
	{
		get
		{
			return edStr.Inst.GetStr("MSG_GIFT_BOX_03");
		}
	}

	[MLAttribute(Languages=LanguageType.All, Example="", Inline=false, Note="")]
	public static string MSG_GIFT_GETCARD_01
	{
		get
		{
			return edStr.Inst.GetStr("MSG_GIFT_GETCARD_01");
		}
	}

	[MLAttribute(Languages=LanguageType.All, Example="", Inline=false, Note="")]
	public static string MSG_GIFT_GETCARD_02
	{
		get
		{
			return edStr.Inst.GetStr("MSG_GIFT_GETCARD_02");
		}
	}

	[MLAttribute(Languages=LanguageType.All, Example="", Inline=false, Note="")]
	public static string MSG_SYSTEM_ACTIVITY
	{
		get
		{
			return edStr.Inst.GetStr("MSG_SYSTEM_ACTIVITY");
		}
	}

	[MLAttribute(Languages=LanguageType.All, Example="", Inline=false, Note="")]
	public static string MSG_SYSTEM_MAINTENANCE
	{
		get
		{
			return edStr.Inst.GetStr("MSG_SYSTEM_MAINTENANCE");
		}
	}

	[MLAttribute(Languages=LanguageType.All, Example="", Inline=false, Note="")]
	public static string MSG_SYSTEM_NOTICE
	{
		get
		{
			return edStr.Inst.GetStr("MSG_SYSTEM_NOTICE");
		}
	}

	[MLAttribute(Languages=LanguageType.All, Example="", Inline=false, Note="")]
	public static string MSG_SYSTEM_UPDATE
	{
		get
		{
			return edStr.Inst.GetStr("MSG_SYSTEM_UPDATE");
		}
	}

	[MLAttribute(Languages=LanguageType.All, Example="", Inline=false, Note="")]
	public static string MSG_TIP
	{
		get
		{
			return edStr.Inst.GetStr("MSG_TIP");
		}
	}

	[MLAttribute(Languages=LanguageType.All, Example="", Inline=false, Note="")]
	public static string MSGPLAYER_INFO_01
	{
		get
		{
			return edStr.Inst.GetStr("MSGPLAYER_INFO_01");
		}
	}

	[MLAttribute(Languages=LanguageType.All, Example="", Inline=false, Note="")]
	public static string N_CengYuDao
	{
		get
		{
			// The "N_" prefix is part of the literal key; the getter takes no count and
			// substitutes nothing.
			return edStr.Inst.GetStr("N_CengYuDao");
		}
	}

	[MLAttribute(Languages=LanguageType.All, Example="", Inline=false, Note="")]
	public static string N_JI_JIE_SUO
	{
		get
		{
			return edStr.Inst.GetStr("N_JI_JIE_SUO");
		}
	}

	[MLAttribute(Languages=LanguageType.All, Example="", Inline=false, Note="")]
	public static string N_XING_WU_JIANG
	{
		get
		{
			return edStr.Inst.GetStr("N_XING_WU_JIANG");
		}
	}

	[MLAttribute(Languages=LanguageType.All, Example="", Inline=false, Note="")]
	public static string N_XING_ZHUANG_BEI
	{
		get
		{
			return edStr.Inst.GetStr("N_XING_ZHUANG_BEI");
		}
	}

	[MLAttribute(Languages=LanguageType.All, Example="", Inline=false, Note="")]
	public static string N_ZHUANG
	{
		get
		{
			return edStr.Inst.GetStr("N_ZHUANG");
		}
	}

	[MLAttribute(Languages=LanguageType.All, Example="", Inline=false, Note="")]
	public static string NeedVIPRewardWelfare
	{
		get
		{
			return edStr.Inst.GetStr("NeedVIPRewardWelfare");
		}
	}

	[MLAttribute(Languages=LanguageType.All, Example="", Inline=false, Note="")]
	public static string NEI_RONG
	{
		get
		{
			return edStr.Inst.GetStr("NEI_RONG");
		}
	}

	[MLAttribute(Languages=LanguageType.All, Example="", Inline=false, Note="")]
	public static string NEXT_CHALLENGE
	{
		get
		{
			return edStr.Inst.GetStr("NEXT_CHALLENGE");
		}
	}

	[MLAttribute(Languages=LanguageType.All, Example="", Inline=false, Note="")]
	public static string NI_CHENG
	{
		get
		{
			return edStr.Inst.GetStr("NI_CHENG");
		}
	}

	[MLAttribute(Languages=LanguageType.All, Example="", Inline=false, Note="")]
	public static string NI_CHENG_CHANG_DU
	{
		get
		{
			// The NI_CHENG_ entries share a stem but each getter reads only its own full key; the
			// _ERROR variants are plain text lookups and raise nothing.
			return edStr.Inst.GetStr("NI_CHENG_CHANG_DU");
		}
	}

	[MLAttribute(Languages=LanguageType.All, Example="", Inline=false, Note="")]
	public static string NI_CHENG_CHANG_DU_ERROR
	{
		get
		{
			return edStr.Inst.GetStr("NI_CHENG_CHANG_DU_ERROR");
		}
	}

	[MLAttribute(Languages=LanguageType.All, Example="", Inline=false, Note="")]
	public static string NI_CHENG_CHONG_FU_ERROR
	{
		get
		{
			return edStr.Inst.GetStr("NI_CHENG_CHONG_FU_ERROR");
		}
	}

	[MLAttribute(Languages=LanguageType.All, Example="", Inline=false, Note="")]
	public static string NI_CHENG_PING_BI_ERROR
	{
		get
		{
			return edStr.Inst.GetStr("NI_CHENG_PING_BI_ERROR");
		}
	}

	[MLAttribute(Languages=LanguageType.All, Example="", Inline=false, Note="")]
	public static string NI_CHENG_SHU_RU
	{
		get
		{
			return edStr.Inst.GetStr("NI_CHENG_SHU_RU");
		}
	}

	[MLAttribute(Languages=LanguageType.All, Example="", Inline=false, Note="")]
	public static string NI_CHENG_SUCCEED
	{
		get
		{
			return edStr.Inst.GetStr("NI_CHENG_SUCCEED");
		}
	}

	[MLAttribute(Languages=LanguageType.All, Example="", Inline=false, Note="")]
	public static string NI_CHENG_TI_SHI
	{
		get
		{
			return edStr.Inst.GetStr("NI_CHENG_TI_SHI");
		}
	}

	[MLAttribute(Languages=LanguageType.All, Example="", Inline=false, Note="")]
	public static string NI_CHENG_WEI_KONG_ERROR
	{
		get
		{
			return edStr.Inst.GetStr("NI_CHENG_WEI_KONG_ERROR");
		}
	}

	[MLAttribute(Languages=LanguageType.All, Example="", Inline=false, Note="")]
	public static string NI_CHENG_WU_KONG_GE
	{
		get
		{
			return edStr.Inst.GetStr("NI_CHENG_WU_KONG_GE");
		}
	}

	[MLAttribute(Languages=LanguageType.All, Example="", Inline=false, Note="")]
	public static string NI_QUE_DING_YAO_QU_XIAO_JING_JIU
	{
		get
		{
			// Long keys are passed whole; the getter does not shorten or split them.
			return edStr.Inst.GetStr("NI_QUE_DING_YAO_QU_XIAO_JING_JIU");
		}
	}

	[MLAttribute(Languages=LanguageType.All, Example="", Inline=false, Note="")]
	public static string Nightmare
	{
		get
		{
			return edStr.Inst.GetStr("Nightmare");
		}
	}

	[MLAttribute(Languages=LanguageType.All, Example="", Inline=false, Note="")]
	public static string NIN_DE_ZHUANG_TAI_YI
	{
		get
		{
			return edStr.Inst.GetStr("NIN_DE_ZHUANG_TAI_YI");
		}
	}

	[MLAttribute(Languages=LanguageType.All, Example="", Inline=false, Note="")]
	public static string NING_HUO_DE_LE
	{
		get
		{
			return edStr.Inst.GetStr("NING_HUO_DE_LE");
		}
	}

	[MLAttribute(Languages=LanguageType.All, Example="", Inline=false, Note="")]
	public static string NO_JUEXING_WUJIANG
	{
		get
		{
			return edStr.Inst.GetStr("NO_JUEXING_WUJIANG");
		}
	}

	[MLAttribute(Languages=LanguageType.All, Example="", Inline=false, Note="")]
	public static string NO_SKILL
	{
		get
		{
			return edStr.Inst.GetStr("NO_SKILL");
		}
	}

	[MLAttribute(Languages=LanguageType.All, Example="", Inline=false, Note="")]
	public static string NoLianHuaEquip
	{
		get
		{
			return edStr.Inst.GetStr("NoLianHuaEquip");
		}
	}

	[MLAttribute(Languages=LanguageType.All, Example="", Inline=false, Note="")]
	public static string NoLianHuaWuJiang
	{
		get
		{
			return edStr.Inst.GetStr("NoLianHuaWuJiang");
		}
	}

	[MLAttribute(Languages=LanguageType.All, Example="", Inline=false, Note="")]
	public static string NoneGiftTip
	{
		get
		{
			return edStr.Inst.GetStr("NoneGiftTip");
		}
	}

	[MLAttribute(Languages=LanguageType.All, Example="", Inline=false, Note="")]
	public static string Normal
	{
		get
		{
			return edStr.Inst.GetStr("Normal");
		}
	}

	[MLAttribute(Languages=LanguageType.All, Example="", Inline=false, Note="")]
	public static string NOTHING
	{
		get
		{
			return edStr.Inst.GetStr("NOTHING");
		}
	}

	[MLAttribute(Languages=LanguageType.All, Example="", Inline=false, Note="")]
	public static string NotSelectLianHuaItem
	{
		get
		{
			return edStr.Inst.GetStr("NotSelectLianHuaItem");
		}
	}

	[MLAttribute(Languages=LanguageType.All, Example="", Inline=false, Note="")]
	public static string NotVIP_GiftTime_BuyTip
	{
		get
		{
			return edStr.Inst.GetStr("NotVIP_GiftTime_BuyTip");
		}
	}

	[MLAttribute(Languages=LanguageType.All, Example="", Inline=false, Note="")]
	public static string OneBossBeatTimesOver
	{
		get
		{
			return edStr.Inst.GetStr("OneBossBeatTimesOver");
		}
	}

	/// <summary>
	/// The OP_ group is tagged LanguageType.ZH, the second non-All value in this file. As with the
	/// TW entries, the getter body ignores the tag.
	/// </summary>
	[MLAttribute(Languages=LanguageType.ZH, Example="", Inline=false, Note="")]
	public static string OP_ACCOUNT_LOGIN
	{
		get
		{
			return edStr.Inst.GetStr("OP_ACCOUNT_LOGIN");
		}
	}

	[MLAttribute(Languages=LanguageType.ZH, Example="", Inline=false, Note="")]
	public static string OP_BindFail
	{
		get
		{
			return edStr.Inst.GetStr("OP_BindFail");
		}
	}

	[MLAttribute(Languages=LanguageType.ZH, Example="", Inline=false, Note="")]
	public static string OP_BindSuccess
	{
		get
		{
			return edStr.Inst.GetStr("OP_BindSuccess");
		}
	}

	[MLAttribute(Languages=LanguageType.ZH, Example="", Inline=false, Note="")]
	public static string OP_BINDUSER
	{
		get
		{
			return edStr.Inst.GetStr("OP_BINDUSER");
		}
	}

	[MLAttribute(Languages=LanguageType.ZH, Example="", Inline=false, Note="")]
	public static string OP_LoginFail
	{
		get
		{
			return edStr.Inst.GetStr("OP_LoginFail");
		}
	}

	[MLAttribute(Languages=LanguageType.ZH, Example="", Inline=false, Note="")]
	public static string OP_PasswordIllegal
	{
		get
		{
			return edStr.Inst.GetStr("OP_PasswordIllegal");
		}
	}

	[MLAttribute(Languages=LanguageType.ZH, Example="", Inline=false, Note="")]
	public static string OP_RegisterFail
	{
		get
		{
			return edStr.Inst.GetStr("OP_RegisterFail");
		}
	}

	[MLAttribute(Languages=LanguageType.ZH, Example="", Inline=false, Note="")]
	public static string OP_UsernameExist
	{
		get
		{
			return edStr.Inst.GetStr("OP_UsernameExist");
		}
	}

	[MLAttribute(Languages=LanguageType.ZH, Example="", Inline=false, Note="")]
	public static string OP_UsernameIllegal
	{
		get
		{
			// Last ZH-tagged entry; the next property returns to LanguageType.All.
			return edStr.Inst.GetStr("OP_UsernameIllegal");
		}
	}

	[MLAttribute(Languages=LanguageType.All, Example="", Inline=false, Note="")]
	public static string PAI_LIE_SHUN_XU
	{
		get
		{
			return edStr.Inst.GetStr("PAI_LIE_SHUN_XU");
		}
	}

	[MLAttribute(Languages=LanguageType.All, Example="", Inline=false, Note="")]
	public static string PAI_MING_JIANG_LI
	{
		get
		{
			// PAI_MING_JIANG_LI and PAIMING_JIANGLI below are distinct keys because their
			// underscores differ, so they can hold different text.
			return edStr.Inst.GetStr("PAI_MING_JIANG_LI");
		}
	}

	[MLAttribute(Languages=LanguageType.All, Example="", Inline=false, Note="")]
	public static string PAI_XU
	{
		get
		{
			return edStr.Inst.GetStr("PAI_XU");
		}
	}

	[MLAttribute(Languages=LanguageType.All, Example="", Inline=false, Note="")]
	public static string PAIMING_JIANGLI
	{
		get
		{
			// The underscore-free spelling of the entry above; the lookup treats it as an
			// unrelated key.
			return edStr.Inst.GetStr("PAIMING_JIANGLI");
		}
	}

	[MLAttribute(Languages=LanguageType.All, Example="", Inline=false, Note="")]
	public static string PassWord_Again
	{
		get
		{
			return edStr.Inst.GetStr("PassWord_Again");
		}
	}

	[MLAttribute(Languages=LanguageType.All, Example="", Inline=false, Note="")]
	public static string PassWord_Diff
	{
		get
		{
			return edStr.Inst.GetStr("PassWord_Diff");
		}
	}

	[MLAttribute(Languages=LanguageType.All, Example="", Inline=false, Note="")]
	public static string Password_Input
	{
		get
		{
			return edStr.Inst.GetStr("Password_Input");
		}
	}

	[MLAttribute(Languages=LanguageType.All, Example="", Inline=false, Note="")]
	public static string PasswordAgaing_Input
	{
		get
		{
			// The key literal is spelled exactly as it stands, matching the property name. Editing
			// the spelling in one place alone would make the name and key differ.
			return edStr.Inst.GetStr("PasswordAgaing_Input");
		}
	}

	[MLAttribute(Languages=LanguageType.All, Example="", Inline=false, Note="")]
	public static string People_popular
	{
		get
		{
			return edStr.Inst.GetStr("People_popular");
		}
	}

	[MLAttribute(Languages=LanguageType.All, Example="", Inline=false, Note="")]
	public static string PER_DAY_FREE_CHANCE
	{
		get
		{
			// PER_DAY_FREE_CHANCE, _1 and _HAS_USE_UP are three independent keys; the getter does
			// not track or count any daily usage.
			return edStr.Inst.GetStr("PER_DAY_FREE_CHANCE");
		}
	}

	[MLAttribute(Languages=LanguageType.All, Example="", Inline=false, Note="")]
	public static string PER_DAY_FREE_CHANCE_1
	{
		get
		{
			return edStr.Inst.GetStr("PER_DAY_FREE_CHANCE_1");
		}
	}

	[MLAttribute(Languages=LanguageType.All, Example="", Inline=false, Note="")]
	public static string PER_DAY_FREE_CHANCE_HAS_USE_UP
	{
		get
		{
			return edStr.Inst.GetStr("PER_DAY_FREE_CHANCE_HAS_USE_UP");
		}
	}

	[MLAttribute(Languages=LanguageType.All, Example="", Inline=false, Note="")]
	public static string PERCENT
	{
		get
		{
			// Even a short entry such as PERCENT goes through the same GetStr lookup on every read
			// rather than using a constant.
			return edStr.Inst.GetStr("PERCENT");
		}
	}

	[MLAttribute(Languages=LanguageType.All, Example="", Inline=false, Note="")]
	public static string PHOTO
	{
		get
		{
			// The PHOTO entries share a prefix, but each property reads exactly one full key and
			// combines nothing.
			return edStr.Inst.GetStr("PHOTO");
		}
	}

	[MLAttribute(Languages=LanguageType.All, Example="", Inline=false, Note="")]
	public static string PHOTO_CONDITION_NOTENOUGH
	{
		get
		{
			return edStr.Inst.GetStr("PHOTO_CONDITION_NOTENOUGH");
		}
	}

	[MLAttribute(Languages=LanguageType.All, Example="", Inline=false, Note="")]
	public static string PHOTO_CONDITION_REWARD
	{
		get
		{
			return edStr.Inst.GetStr("PHOTO_CONDITION_REWARD");
		}
	}

	[MLAttribute(Languages=LanguageType.All, Example="", Inline=false, Note="")]
	public static string PHOTO_CONDITION_REWARD_YUANBAO
	{
		get
		{
			// Final entry; like the others, its key equals its property name and the result is
			// returned unchanged.
			return edStr.Inst.GetStr("PHOTO_CONDITION_REWARD_YUANBAO");
		}
	}
}
