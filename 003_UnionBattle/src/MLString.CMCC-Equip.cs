/*
 * Exposes a set of read-only static string properties on the partial class MLString, each of which
 * passes a fixed key to edStr.Inst.GetStr and returns whatever that call gives back. No state is
 * kept in this part of the class: every read goes straight through to edStr.Inst, so callers see
 * whatever text that object yields at the moment of the read. Each property is tagged with
 * MLAttribute, whose Languages value is ZH for a few entries and All for the rest. The getters
 * never read the attribute, so it has no effect on the value they return.
 */
using System;
using System.Security.Cryptography;
using UnityEngine;
	
public partial class MLString
{
	/// <summary>
	/// Every entry follows one shape: an MLAttribute line, then a static string property whose
	/// getter passes its own name as a string literal. The compiler does not derive the literal
	/// from the property name. Renaming the property leaves the key untouched, and editing the key
	/// alone leaves callers bound to the old name, so both must change together. For example,
	/// renaming CMCC_About_Text5 to AboutText5 would still look up "CMCC_About_Text5".
	/// </summary>
	[MLAttribute(Languages= LanguageType.ZH, Example = "", Inline = false, Note = "")]
	public static string CMCC_About_Text5
	{
		// Only a get accessor is defined, so callers cannot assign the property; any different
		// text has to come from what edStr.Inst.GetStr returns, not from code setting MLString
		// members.
		get	
		{		
			// The result is not stored in a field, so GetStr runs again on every read. A caller
			// that reads the same property twice can receive two different strings if what
			// edStr.Inst returns for this key changed between the reads. Callers that need one
			// stable value should keep the string they first got.
			return edStr.Inst.GetStr("CMCC_About_Text5");
		}
	}


	/// <summary>
	/// The numbered CMCC_About_Text entries, 5 through 9 here, are independent properties with
	/// independent keys. Nothing here builds a key from a number, so code that wants the nth text
	/// must name the property directly. A new text in the series needs its own property and its own
	/// literal.
	/// </summary>
	[MLAttribute(Languages= LanguageType.ZH, Example = "", Inline = false, Note = "")]
	public static string CMCC_About_Text6
	{
		get	
		{		
			return edStr.Inst.GetStr("CMCC_About_Text6");
		}
	}


	/// <summary>
	/// Example, Inline and Note hold an empty string, false and an empty string on every entry,
	/// except the Example of EquipAttr_DengJiFormat. They describe each entry to whatever reads the
	/// attribute and play no part in the getter's result.
	/// </summary>
	[MLAttribute(Languages= LanguageType.ZH, Example = "", Inline = false, Note = "")]
	public static string CMCC_About_Text7
	{
		get	
		{		
			return edStr.Inst.GetStr("CMCC_About_Text7");
		}
	}


	[MLAttribute(Languages= LanguageType.ZH, Example = "", Inline = false, Note = "")]
	public static string CMCC_About_Text8
	{
		get	
		{		
			return edStr.Inst.GetStr("CMCC_About_Text8");
		}
	}


	[MLAttribute(Languages= LanguageType.ZH, Example = "", Inline = false, Note = "")]
	public static string CMCC_About_Text9
	{
		get	
		{		
			return edStr.Inst.GetStr("CMCC_About_Text9");
		}
	}


	/// <summary>
	/// CMCC_BackToTitle carries the same LanguageType.ZH tag as the About texts above it. The
	/// getter body is identical for ZH and All entries, so the tag is visible only to code that
	/// inspects the attribute. It neither filters nor changes the lookup made here.
	/// </summary>
	[MLAttribute(Languages= LanguageType.ZH, Example = "", Inline = false, Note = "")]
	public static string CMCC_BackToTitle
	{
		get	
		{		
			return edStr.Inst.GetStr("CMCC_BackToTitle");
		}
	}


	[MLAttribute(Languages= LanguageType.ZH, Example = "", Inline = false, Note = "")]
	public static string CMCC_NeedLoginToEnterGame
	{
		get	
		{		
			return edStr.Inst.GetStr("CMCC_NeedLoginToEnterGame");
		}
	}


	[MLAttribute(Languages= LanguageType.ZH, Example = "", Inline = false, Note = "")]
	public static string CMCC_ViewMoreGame
	{
		get	
		{		
			return edStr.Inst.GetStr("CMCC_ViewMoreGame");
		}
	}


	/// <summary>
	/// From here the Languages value switches to LanguageType.All. Checked entry by entry, the only
	/// ZH-tagged properties in this file are the eight CMCC_ entries at the top and
	/// CW_CHANGWANPINGTAI further down; every other entry is tagged All.
	/// </summary>
	[MLAttribute(Languages= LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string COLOR_ITEMG_JI_NENG_VALUE
	{
		get	
		{		
			return edStr.Inst.GetStr("COLOR_ITEMG_JI_NENG_VALUE");
		}
	}


	[MLAttribute(Languages= LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string COLOR_ITEMG_TONG_SHUAI_VALUE
	{
		get	
		{		
			return edStr.Inst.GetStr("COLOR_ITEMG_TONG_SHUAI_VALUE");
		}
	}


	[MLAttribute(Languages= LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string COMBINATION_VICECARDSELECT_NOGOLD
	{
		get	
		{		
			return edStr.Inst.GetStr("COMBINATION_VICECARDSELECT_NOGOLD");
		}
	}


	[MLAttribute(Languages= LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string COMBINATION_VICECARDSELECT_NOTSELECTCAR
	{
		get	
		{		
			return edStr.Inst.GetStr("COMBINATION_VICECARDSELECT_NOTSELECTCAR");
		}
	}


	/// <summary>
	/// The key literal keeps the exact mixed case of the property name, lowercase l included. Every
	/// entry here copies the name character for character into the literal, so a text search for
	/// one finds the other. Keep that when adding or editing entries, because the literal is what
	/// GetStr actually receives.
	/// </summary>
	[MLAttribute(Languages= LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string COMMON_BlUE
	{
		get	
		{		
			return edStr.Inst.GetStr("COMMON_BlUE");
		}
	}


	/// <summary>
	/// Despite the colour words in these COMMON_ names, each property returns a string from GetStr,
	/// not a UnityEngine Color or any other colour type. What that text holds, and how it is
	/// applied, is decided by the data behind edStr.Inst and by the callers.
	/// </summary>
	[MLAttribute(Languages= LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string COMMON_GOLD
	{
		get	
		{		
			return edStr.Inst.GetStr("COMMON_GOLD");
		}
	}


	[MLAttribute(Languages= LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string COMMON_GRAY
	{
		get	
		{		
			return edStr.Inst.GetStr("COMMON_GRAY");
		}
	}


	[MLAttribute(Languages= LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string COMMON_GREEN
	{
		get	
		{		
			return edStr.Inst.GetStr("COMMON_GREEN");
		}
	}


	[MLAttribute(Languages= LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string COMMON_RED
	{
		get	
		{		
			return edStr.Inst.GetStr("COMMON_RED");
		}
	}


	[MLAttribute(Languages= LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string COMMON_TIP_COLOR
	{
		get	
		{		
			return edStr.Inst.GetStr("COMMON_TIP_COLOR");
		}
	}


	[MLAttribute(Languages= LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string COMMON_WHITE
	{
		get	
		{		
			return edStr.Inst.GetStr("COMMON_WHITE");
		}
	}


	[MLAttribute(Languages= LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string COMMON_YELLOW
	{
		get	
		{		
			return edStr.Inst.GetStr("COMMON_YELLOW");
		}
	}


	/// <summary>
	/// COMMON_YELLOW, COMMON_YELLOW_2 and COMMON_YELLOW_3 are three unrelated keys as far as this
	/// code goes. The suffix is part of the literal, and nothing here falls back from the _2 key to
	/// the unsuffixed one.
	/// </summary>
	[MLAttribute(Languages= LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string COMMON_YELLOW_2
	{
		get	
		{		
			return edStr.Inst.GetStr("COMMON_YELLOW_2");
		}
	}


	[MLAttribute(Languages= LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string COMMON_YELLOW_3
	{
		get	
		{		
			return edStr.Inst.GetStr("COMMON_YELLOW_3");
		}
	}


	[MLAttribute(Languages= LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string COMMON_ZI
	{
		get	
		{		
			return edStr.Inst.GetStr("COMMON_ZI");
		}
	}


	/// <summary>
	/// Upper-case names such as COMPARE and CONTINUE do not clash with the lower-case C# keywords,
	/// so they compile as ordinary identifiers and need no @ prefix.
	/// </summary>
	[MLAttribute(Languages= LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string COMPARE
	{
		get	
		{		
			return edStr.Inst.GetStr("COMPARE");
		}
	}


	[MLAttribute(Languages= LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string CONG_DI_DAO_GAO
	{
		get	
		{		
			return edStr.Inst.GetStr("CONG_DI_DAO_GAO");
		}
	}


	[MLAttribute(Languages= LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string CONG_GAO_DAO_DI
	{
		get	
		{		
			return edStr.Inst.GetStr("CONG_GAO_DAO_DI");
		}
	}


	[MLAttribute(Languages= LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string ConquerOrder_Lack
	{
		get	
		{		
			return edStr.Inst.GetStr("ConquerOrder_Lack");
		}
	}


	/// <summary>
	/// Digits inside a key, as in ContactUs_QXTX91, are just characters of the literal; nothing
	/// here parses or splits them.
	/// </summary>
	[MLAttribute(Languages= LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string ContactUs_QXTX91
	{
		get	
		{		
			return edStr.Inst.GetStr("ContactUs_QXTX91");
		}
	}


	[MLAttribute(Languages= LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string CONTINUE
	{
		get	
		{		
			return edStr.Inst.GetStr("CONTINUE");
		}
	}


	[MLAttribute(Languages= LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string Copy_InviteCode
	{
		get	
		{		
			return edStr.Inst.GetStr("Copy_InviteCode");
		}
	}


	[MLAttribute(Languages= LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string Copy_Success
	{
		get	
		{		
			return edStr.Inst.GetStr("Copy_Success");
		}
	}


	[MLAttribute(Languages= LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string CUR_AREA_NUM
	{
		get	
		{		
			return edStr.Inst.GetStr("CUR_AREA_NUM");
		}
	}


	[MLAttribute(Languages= LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string Current_reward
	{
		get	
		{		
			return edStr.Inst.GetStr("Current_reward");
		}
	}


	/// <summary>
	/// CW_CHANGWANPINGTAI is the one ZH-tagged entry after the CMCC_ block and sits among
	/// All-tagged neighbours. The tag, not the position in the file, is what sets its Languages
	/// value.
	/// </summary>
	[MLAttribute(Languages= LanguageType.ZH, Example = "", Inline = false, Note = "")]
	public static string CW_CHANGWANPINGTAI
	{
		get	
		{		
			return edStr.Inst.GetStr("CW_CHANGWANPINGTAI");
		}
	}


	[MLAttribute(Languages= LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string DA_LA_BA_BU_ZU_DES
	{
		get	
		{		
			return edStr.Inst.GetStr("DA_LA_BA_BU_ZU_DES");
		}
	}


	[MLAttribute(Languages= LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string DA_LA_BA_N_GE
	{
		get	
		{		
			return edStr.Inst.GetStr("DA_LA_BA_N_GE");
		}
	}


	[MLAttribute(Languages= LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string DA_LA_BA_NUM
	{
		get	
		{		
			return edStr.Inst.GetStr("DA_LA_BA_NUM");
		}
	}


	[MLAttribute(Languages= LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string DaCheng_HuoDe_WuJiang
	{
		get	
		{		
			return edStr.Inst.GetStr("DaCheng_HuoDe_WuJiang");
		}
	}


	[MLAttribute(Languages= LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string DAI_CHU_LI
	{
		get	
		{		
			return edStr.Inst.GetStr("DAI_CHU_LI");
		}
	}


	[MLAttribute(Languages= LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string DAILY_TASK_HUI_FU
	{
		get	
		{		
			return edStr.Inst.GetStr("DAILY_TASK_HUI_FU");
		}
	}


	[MLAttribute(Languages= LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string DAILY_TASK_NUM_OVER
	{
		get	
		{		
			return edStr.Inst.GetStr("DAILY_TASK_NUM_OVER");
		}
	}


	[MLAttribute(Languages= LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string DAILY_TASK_ZHEN_XING
	{
		get	
		{		
			return edStr.Inst.GetStr("DAILY_TASK_ZHEN_XING");
		}
	}


	/// <summary>
	/// The InUnion and OutUnion variants are separate keys. Neither getter inspects any state
	/// before returning, so choosing between the two is left entirely to the caller.
	/// </summary>
	[MLAttribute(Languages= LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string DailyMis_LinkError_InUnion
	{
		get	
		{		
			return edStr.Inst.GetStr("DailyMis_LinkError_InUnion");
		}
	}


	[MLAttribute(Languages= LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string DailyMis_LinkError_OutUnion
	{
		get	
		{		
			return edStr.Inst.GetStr("DailyMis_LinkError_OutUnion");
		}
	}


	[MLAttribute(Languages= LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string DailyWelfare
	{
		get	
		{		
			return edStr.Inst.GetStr("DailyWelfare");
		}
	}


	[MLAttribute(Languages= LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string DANG_JIA
	{
		get	
		{		
			return edStr.Inst.GetStr("DANG_JIA");
		}
	}


	[MLAttribute(Languages= LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string DANG_QIAN
	{
		get	
		{		
			return edStr.Inst.GetStr("DANG_QIAN");
		}
	}


	[MLAttribute(Languages= LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string DANG_QIAN_GUAN_XI
	{
		get	
		{		
			return edStr.Inst.GetStr("DANG_QIAN_GUAN_XI");
		}
	}


	[MLAttribute(Languages= LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string DANG_QIAN_MEI_DAO_JU
	{
		get	
		{		
			return edStr.Inst.GetStr("DANG_QIAN_MEI_DAO_JU");
		}
	}


	[MLAttribute(Languages= LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string DANG_QIAN_MEI_YOU_JIA_CHENG
	{
		get	
		{		
			return edStr.Inst.GetStr("DANG_QIAN_MEI_YOU_JIA_CHENG");
		}
	}


	[MLAttribute(Languages= LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string DANG_QIAN_N
	{
		get	
		{		
			return edStr.Inst.GetStr("DANG_QIAN_N");
		}
	}


	[MLAttribute(Languages= LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string DANGQIAN_TONGQIAN
	{
		get	
		{		
			return edStr.Inst.GetStr("DANGQIAN_TONGQIAN");
		}
	}


	[MLAttribute(Languages= LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string DANGQIAN_YUANBAO
	{
		get	
		{		
			return edStr.Inst.GetStr("DANGQIAN_YUANBAO");
		}
	}


	[MLAttribute(Languages= LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string DAO_JU_BU_ZU
	{
		get	
		{		
			return edStr.Inst.GetStr("DAO_JU_BU_ZU");
		}
	}


	[MLAttribute(Languages= LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string DAO_JU_JUN_LING_MAN
	{
		get	
		{		
			return edStr.Inst.GetStr("DAO_JU_JUN_LING_MAN");
		}
	}


	[MLAttribute(Languages= LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string DAO_JU_TI_LI_MAN
	{
		get	
		{		
			return edStr.Inst.GetStr("DAO_JU_TI_LI_MAN");
		}
	}


	[MLAttribute(Languages= LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string DAO_JU_XIAO_GUO
	{
		get	
		{		
			return edStr.Inst.GetStr("DAO_JU_XIAO_GUO");
		}
	}


	[MLAttribute(Languages= LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string DAO_JU_ZONG_JIA
	{
		get	
		{		
			return edStr.Inst.GetStr("DAO_JU_ZONG_JIA");
		}
	}


	[MLAttribute(Languages= LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string DEFENSE_MAX
	{
		get	
		{		
			return edStr.Inst.GetStr("DEFENSE_MAX");
		}
	}


	[MLAttribute(Languages= LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string DEL_FRIEND
	{
		get	
		{		
			return edStr.Inst.GetStr("DEL_FRIEND");
		}
	}


	/// <summary>
	/// The demo_text_ family mixes numbering depths, with demo_text_2 sitting beside demo_text_2_1
	/// through demo_text_2_4. Each is a flat key; reading demo_text_2 does not gather its
	/// sub-entries.
	/// </summary>
	[MLAttribute(Languages= LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string demo_text_1
	{
		get	
		{		
			return edStr.Inst.GetStr("demo_text_1");
		}
	}


	[MLAttribute(Languages= LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string demo_text_2
	{
		get	
		{		
			return edStr.Inst.GetStr("demo_text_2");
		}
	}


	[MLAttribute(Languages= LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string demo_text_2_1
	{
		get	
		{		
			return edStr.Inst.GetStr("demo_text_2_1");
		}
	}


	[MLAttribute(Languages= LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string demo_text_2_2
	{
		get	
		{		
			return edStr.Inst.GetStr("demo_text_2_2");
		}
	}


	[MLAttribute(Languages= LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string demo_text_2_3
	{
		get	
		{		
			return edStr.Inst.GetStr("demo_text_2_3");
		}
	}


	[MLAttribute(Languages= LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string demo_text_2_4
	{
		get	
		{		
			return edStr.Inst.GetStr("demo_text_2_4");
		}
	}


	[MLAttribute(Languages= LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string demo_text_3
	{
		get	
		{		
			return edStr.Inst.GetStr("demo_text_3");
		}
	}


	[MLAttribute(Languages= LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string demo_text_4
	{
		get	
		{		
			return edStr.Inst.GetStr("demo_text_4");
		}
	}


	[MLAttribute(Languages= LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string DENG_CHU
	{
		get	
		{		
			return edStr.Inst.GetStr("DENG_CHU");
		}
	}


	[MLAttribute(Languages= LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string DENG_DAI_CHU_LI
	{
		get	
		{		
			return edStr.Inst.GetStr("DENG_DAI_CHU_LI");
		}
	}


	[MLAttribute(Languages= LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string DENG_DAI_YAN_ZHENG
	{
		get	
		{		
			return edStr.Inst.GetStr("DENG_DAI_YAN_ZHENG");
		}
	}


	/// <summary>
	/// DENG_JI, DENG_JI2 and DENG_JI3 differ only by a trailing digit in both name and key, with no
	/// underscore before the digit, unlike COMMON_YELLOW_2. A search pattern that expects an
	/// underscore will miss them.
	/// </summary>
	[MLAttribute(Languages= LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string DENG_JI
	{
		get	
		{		
			return edStr.Inst.GetStr("DENG_JI");
		}
	}


	[MLAttribute(Languages= LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string DENG_JI_PAI_HANG
	{
		get	
		{		
			return edStr.Inst.GetStr("DENG_JI_PAI_HANG");
		}
	}


	[MLAttribute(Languages= LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string DENG_JI2
	{
		get	
		{		
			return edStr.Inst.GetStr("DENG_JI2");
		}
	}


	[MLAttribute(Languages= LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string DENG_JI3
	{
		get	
		{		
			return edStr.Inst.GetStr("DENG_JI3");
		}
	}


	[MLAttribute(Languages= LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string Deng_Lu
	{
		get	
		{		
			return edStr.Inst.GetStr("Deng_Lu");
		}
	}


	[MLAttribute(Languages= LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string Deng_Lu_Jiang_Li
	{
		get	
		{		
			return edStr.Inst.GetStr("Deng_Lu_Jiang_Li");
		}
	}


	[MLAttribute(Languages= LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string DENGDAI_HUIFU
	{
		get	
		{		
			return edStr.Inst.GetStr("DENGDAI_HUIFU");
		}
	}


	[MLAttribute(Languages= LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string DENGDAI_TUICHU
	{
		get	
		{		
			return edStr.Inst.GetStr("DENGDAI_TUICHU");
		}
	}


	[MLAttribute(Languages= LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string DengDaiHaoYou_TiShi
	{
		get	
		{		
			return edStr.Inst.GetStr("DengDaiHaoYou_TiShi");
		}
	}


	[MLAttribute(Languages= LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string DengJi_ShangXian_TiGao
	{
		get	
		{		
			return edStr.Inst.GetStr("DengJi_ShangXian_TiGao");
		}
	}


	[MLAttribute(Languages= LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string DI_JI_TIAN
	{
		get	
		{		
			return edStr.Inst.GetStr("DI_JI_TIAN");
		}
	}


	[MLAttribute(Languages= LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string DI_JI_ZHANG
	{
		get	
		{		
			return edStr.Inst.GetStr("DI_JI_ZHANG");
		}
	}


	[MLAttribute(Languages= LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string DI_TU
	{
		get	
		{		
			return edStr.Inst.GetStr("DI_TU");
		}
	}


	[MLAttribute(Languages= LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string DIAN_JI_CHA_KAN
	{
		get	
		{		
			return edStr.Inst.GetStr("DIAN_JI_CHA_KAN");
		}
	}


	[MLAttribute(Languages= LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string DIAN_JI_CHA_KAN_XIANG_QING
	{
		get	
		{		
			return edStr.Inst.GetStr("DIAN_JI_CHA_KAN_XIANG_QING");
		}
	}


	[MLAttribute(Languages= LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string DIAN_JI_DA_KAI_LI_BAO
	{
		get	
		{		
			return edStr.Inst.GetStr("DIAN_JI_DA_KAI_LI_BAO");
		}
	}


	[MLAttribute(Languages= LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string DIAN_JI_JI_XU
	{
		get	
		{		
			return edStr.Inst.GetStr("DIAN_JI_JI_XU");
		}
	}


	[MLAttribute(Languages= LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string DIAN_JI_LING_JIANG
	{
		get	
		{		
			return edStr.Inst.GetStr("DIAN_JI_LING_JIANG");
		}
	}


	[MLAttribute(Languages= LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string DIAN_JI_LING_QU
	{
		get	
		{		
			return edStr.Inst.GetStr("DIAN_JI_LING_QU");
		}
	}


	[MLAttribute(Languages= LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string DIAN_JI_PING_MU_JI_XU
	{
		get	
		{		
			return edStr.Inst.GetStr("DIAN_JI_PING_MU_JI_XU");
		}
	}


	[MLAttribute(Languages= LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string DIAN_JI_XUAN_ZE_ZHUANG_BEI
	{
		get	
		{		
			return edStr.Inst.GetStr("DIAN_JI_XUAN_ZE_ZHUANG_BEI");
		}
	}


	[MLAttribute(Languages= LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string DianJi_TuPian_GengHuan
	{
		get	
		{		
			return edStr.Inst.GetStr("DianJi_TuPian_GengHuan");
		}
	}


	[MLAttribute(Languages= LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string DIAO_LUO_JIANG_LI
	{
		get	
		{		
			return edStr.Inst.GetStr("DIAO_LUO_JIANG_LI");
		}
	}


	[MLAttribute(Languages= LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string DisCountTextFormat
	{
		get	
		{		
			return edStr.Inst.GetStr("DisCountTextFormat");
		}
	}


	[MLAttribute(Languages= LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string DOU_JING_GUO
	{
		get	
		{		
			return edStr.Inst.GetStr("DOU_JING_GUO");
		}
	}


	/// <summary>
	/// Inside MLString, the simple name Double in an expression binds to this string property
	/// before the System.Double brought in by using System. Code in this class that needs members
	/// of the numeric type, such as Parse, must write double or System.Double.
	/// </summary>
	[MLAttribute(Languages= LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string Double
	{
		get	
		{		
			return edStr.Inst.GetStr("Double");
		}
	}


	[MLAttribute(Languages= LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string DropOut
	{
		get	
		{		
			return edStr.Inst.GetStr("DropOut");
		}
	}


	[MLAttribute(Languages= LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string DUI_FANG_HAO_YOU_MAN_LE
	{
		get	
		{		
			return edStr.Inst.GetStr("DUI_FANG_HAO_YOU_MAN_LE");
		}
	}


	[MLAttribute(Languages= LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string DUI_FANG_HAO_YOU_MAX
	{
		get	
		{		
			return edStr.Inst.GetStr("DUI_FANG_HAO_YOU_MAX");
		}
	}


	[MLAttribute(Languages= LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string DUI_HUAN_DESC
	{
		get	
		{		
			return edStr.Inst.GetStr("DUI_HUAN_DESC");
		}
	}


	[MLAttribute(Languages= LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string DUI_HUAN_DESC_2
	{
		get	
		{		
			return edStr.Inst.GetStr("DUI_HUAN_DESC_2");
		}
	}


	[MLAttribute(Languages= LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string DuiHuan
	{
		get	
		{		
			return edStr.Inst.GetStr("DuiHuan");
		}
	}


	[MLAttribute(Languages= LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string DuiHuan_ChengGong
	{
		get	
		{		
			return edStr.Inst.GetStr("DuiHuan_ChengGong");
		}
	}


	[MLAttribute(Languages= LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string DuiHuan_CiShu
	{
		get	
		{		
			return edStr.Inst.GetStr("DuiHuan_CiShu");
		}
	}


	[MLAttribute(Languages= LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string DuiHuan_CiShuYiMan
	{
		get	
		{		
			return edStr.Inst.GetStr("DuiHuan_CiShuYiMan");
		}
	}


	[MLAttribute(Languages= LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string DuiHuan_TiaoJianBuManZu
	{
		get	
		{		
			return edStr.Inst.GetStr("DuiHuan_TiaoJianBuManZu");
		}
	}


	[MLAttribute(Languages= LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string DUN_PAI_FANG_YU
	{
		get	
		{		
			return edStr.Inst.GetStr("DUN_PAI_FANG_YU");
		}
	}


	[MLAttribute(Languages= LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string DUN_PAI_FANG_YU_2
	{
		get	
		{		
			return edStr.Inst.GetStr("DUN_PAI_FANG_YU_2");
		}
	}


	[MLAttribute(Languages= LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string DUO_SHAN
	{
		get	
		{		
			return edStr.Inst.GetStr("DUO_SHAN");
		}
	}


	/// <summary>
	/// The five EFFECT_LEVEL_STR_ entries are not indexed, because no array or method here turns a
	/// level number into one of them. A caller holding level 3 must map it to EFFECT_LEVEL_STR_3
	/// itself, and a level outside 1 to 5 has no matching property.
	/// </summary>
	[MLAttribute(Languages= LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string EFFECT_LEVEL_STR_1
	{
		get	
		{		
			return edStr.Inst.GetStr("EFFECT_LEVEL_STR_1");
		}
	}


	[MLAttribute(Languages= LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string EFFECT_LEVEL_STR_2
	{
		get	
		{		
			return edStr.Inst.GetStr("EFFECT_LEVEL_STR_2");
		}
	}


	[MLAttribute(Languages= LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string EFFECT_LEVEL_STR_3
	{
		get	
		{		
			return edStr.Inst.GetStr("EFFECT_LEVEL_STR_3");
		}
	}


	[MLAttribute(Languages= LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string EFFECT_LEVEL_STR_4
	{
		get	
		{		
			return edStr.Inst.GetStr("EFFECT_LEVEL_STR_4");
		}
	}


	[MLAttribute(Languages= LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string EFFECT_LEVEL_STR_5
	{
		get	
		{		
			return edStr.Inst.GetStr("EFFECT_LEVEL_STR_5");
		}
	}


	[MLAttribute(Languages= LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string Energy_Lack
	{
		get	
		{		
			return edStr.Inst.GetStr("Energy_Lack");
		}
	}


	[MLAttribute(Languages= LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string EQUIP
	{
		get	
		{		
			return edStr.Inst.GetStr("EQUIP");
		}
	}


	[MLAttribute(Languages= LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string EQUIP_ATTACKWEAPON
	{
		get	
		{		
			return edStr.Inst.GetStr("EQUIP_ATTACKWEAPON");
		}
	}


	[MLAttribute(Languages= LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string EQUIP_DEFENSEWEAPON
	{
		get	
		{		
			return edStr.Inst.GetStr("EQUIP_DEFENSEWEAPON");
		}
	}


	[MLAttribute(Languages= LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string EQUIP_STRENGTHEN_WRONG
	{
		get	
		{		
			return edStr.Inst.GetStr("EQUIP_STRENGTHEN_WRONG");
		}
	}


	[MLAttribute(Languages= LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string Equip_Up_Tip
	{
		get	
		{		
			return edStr.Inst.GetStr("Equip_Up_Tip");
		}
	}


	[MLAttribute(Languages= LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string EquipAppraisalDesc
	{
		get	
		{		
			return edStr.Inst.GetStr("EquipAppraisalDesc");
		}
	}


	[MLAttribute(Languages= LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string EquipAttr_BaoJi1
	{
		get	
		{		
			return edStr.Inst.GetStr("EquipAttr_BaoJi1");
		}
	}


	[MLAttribute(Languages= LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string EquipAttr_BaoJi2
	{
		get	
		{		
			return edStr.Inst.GetStr("EquipAttr_BaoJi2");
		}
	}


	/// <summary>
	/// None of these getters take arguments. Strings whose names end in Format, such as this one,
	/// are returned as stored, and any filling in of values happens in the caller.
	/// </summary>
	[MLAttribute(Languages= LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string EquipAttr_BaoJiFormat
	{
		get	
		{		
			return edStr.Inst.GetStr("EquipAttr_BaoJiFormat");
		}
	}


	[MLAttribute(Languages= LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string EquipAttr_BaoJiFormat2
	{
		get	
		{		
			return edStr.Inst.GetStr("EquipAttr_BaoJiFormat2");
		}
	}


	/// <summary>
	/// This is the only MLAttribute in the file with a non-empty Example: level 1 at 99% turning
	/// into 2 at 50%. The Example is metadata only; the getter still returns the stored string from
	/// GetStr, not this sample.
	/// </summary>
	[MLAttribute(Languages= LanguageType.All, Example = "等级1 (99%) --> 2 (50%)", Inline = false, Note = "")]
	public static string EquipAttr_DengJiFormat
	{
		get	
		{		
			return edStr.Inst.GetStr("EquipAttr_DengJiFormat");
		}
	}


	[MLAttribute(Languages= LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string EquipAttr_FaChuan
	{
		get	
		{		
			return edStr.Inst.GetStr("EquipAttr_FaChuan");
		}
	}


	[MLAttribute(Languages= LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string EquipAttr_FaKang
	{
		get	
		{		
			return edStr.Inst.GetStr("EquipAttr_FaKang");
		}
	}


	[MLAttribute(Languages= LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string EquipAttr_FangYuFormat
	{
		get	
		{		
			return edStr.Inst.GetStr("EquipAttr_FangYuFormat");
		}
	}


	[MLAttribute(Languages= LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string EquipAttr_FanShang
	{
		get	
		{		
			return edStr.Inst.GetStr("EquipAttr_FanShang");
		}
	}


	[MLAttribute(Languages= LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string EquipAttr_GongJiFormat
	{
		get	
		{		
			return edStr.Inst.GetStr("EquipAttr_GongJiFormat");
		}
	}


	[MLAttribute(Languages= LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string EquipAttr_JiYun
	{
		get	
		{		
			return edStr.Inst.GetStr("EquipAttr_JiYun");
		}
	}


	[MLAttribute(Languages= LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string EquipAttr_KangYun
	{
		get	
		{		
			return edStr.Inst.GetStr("EquipAttr_KangYun");
		}
	}


	/// <summary>
	/// New properties can go anywhere inside the class braces, but they should keep the static
	/// get-only form and the key-equals-name rule to behave like their neighbours. Under C# rules
	/// for partial types, any other partial declaration of MLString must not give a different
	/// accessibility from the public one here, or compilation fails.
	/// </summary>
	[MLAttribute(Languages= LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string EquipAttr_MingZhong1
	{
		get	
		{		
			return edStr.Inst.GetStr("EquipAttr_MingZhong1");
		}
	}


	[MLAttribute(Languages= LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string EquipAttr_MingZhong2
	{
		get	
		{		
			return edStr.Inst.GetStr("EquipAttr_MingZhong2");
		}
	}

}
