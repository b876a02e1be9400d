/*
 * Exposes a fixed set of display strings as static, read-only properties on MLString. Each getter
 * passes a hard-coded key to edStr.Inst.GetStr and returns whatever that call yields. No state is
 * kept here: every read performs a fresh lookup, so the only setup callers need is whatever
 * edStr.Inst itself requires. Each property carries an MLAttribute naming the languages it applies
 * to, and all but one use LanguageType.All. The key literal in every getter is spelled exactly
 * like its property name, and that match is the only thing tying a property to its entry.
 */
using System.Linq;


public partial class MLString {

	#region Auto_Generated
	#pragma warning disable 1591

	/// <summary>
	/// Every entry follows this shape: an MLAttribute setting Languages, Example, Inline and Note,
	/// then a get-only static string property. A new entry should copy the whole shape, attribute
	/// included, and give its key literal the same spelling as the property name.
	/// </summary>
	[MLAttribute(Languages=LanguageType.All,Example="",Inline=false,Note="")]
	public static string VIP_LEVELUP
	{
		// The key is a string literal rather than nameof, so renaming the property leaves the
		// lookup key unchanged. Property name and literal must be kept in step by hand.
		get{
			// Nothing is cached: each read calls edStr.Inst.GetStr again. Any change in what
			// GetStr returns shows up on the next read, and a caller that reads the property
			// inside a loop pays for one lookup per read.
			return edStr.Inst.GetStr("VIP_LEVELUP");
		}
	}

	/// <summary>
	/// VIP_TEQUAN is a key of its own, separate from the numbered VIP_TEQUAN_n entries that follow.
	/// Reading it does not combine, index into or fall back to them.
	/// </summary>
	[MLAttribute(Languages=LanguageType.All,Example="",Inline=false,Note="")]
	public static string VIP_TEQUAN
	{
		get{
			return edStr.Inst.GetStr("VIP_TEQUAN");
		}
	}

	/// <summary>
	/// The numbered entries run from 1 to 12 but are declared sorted as text rather than by number,
	/// so _10, _11 and _12 sit between _1 and _2. Declaration order has no effect on lookups,
	/// because each getter names its own key.
	/// </summary>
	[MLAttribute(Languages=LanguageType.All,Example="",Inline=false,Note="")]
	public static string VIP_TEQUAN_1
	{
		get{
			// No code here builds the key from a number. A caller holding a value n cannot reach
			// VIP_TEQUAN_n through these properties without its own mapping, for example a switch
			// that returns VIP_TEQUAN_3 when n is 3.
			return edStr.Inst.GetStr("VIP_TEQUAN_1");
		}
	}

	[MLAttribute(Languages=LanguageType.All,Example="",Inline=false,Note="")]
	public static string VIP_TEQUAN_10
	{
		get{
			return edStr.Inst.GetStr("VIP_TEQUAN_10");
		}
	}

	[MLAttribute(Languages=LanguageType.All,Example="",Inline=false,Note="")]
	public static string VIP_TEQUAN_11
	{
		get{
			return edStr.Inst.GetStr("VIP_TEQUAN_11");
		}
	}

	[MLAttribute(Languages=LanguageType.All,Example="",Inline=false,Note="")]
	public static string VIP_TEQUAN_12
	{
		get{
			return edStr.Inst.GetStr("VIP_TEQUAN_12");
		}
	}

	/// <summary>
	/// This entry resumes the numbered run after _12. Under the same text ordering, an added _13
	/// entry would belong between _12 and _2.
	/// </summary>
	[MLAttribute(Languages=LanguageType.All,Example="",Inline=false,Note="")]
	public static string VIP_TEQUAN_2
	{
		get{
			return edStr.Inst.GetStr("VIP_TEQUAN_2");
		}
	}

	[MLAttribute(Languages=LanguageType.All,Example="",Inline=false,Note="")]
	public static string VIP_TEQUAN_3
	{
		get{
			return edStr.Inst.GetStr("VIP_TEQUAN_3");
		}
	}

	[MLAttribute(Languages=LanguageType.All,Example="",Inline=false,Note="")]
	public static string VIP_TEQUAN_4
	{
		get{
			return edStr.Inst.GetStr("VIP_TEQUAN_4");
		}
	}

	[MLAttribute(Languages=LanguageType.All,Example="",Inline=false,Note="")]
	public static string VIP_TEQUAN_5
	{
		get{
			return edStr.Inst.GetStr("VIP_TEQUAN_5");
		}
	}

	[MLAttribute(Languages=LanguageType.All,Example="",Inline=false,Note="")]
	public static string VIP_TEQUAN_6
	{
		get{
			return edStr.Inst.GetStr("VIP_TEQUAN_6");
		}
	}

	[MLAttribute(Languages=LanguageType.All,Example="",Inline=false,Note="")]
	public static string VIP_TEQUAN_7
	{
		get{
			return edStr.Inst.GetStr("VIP_TEQUAN_7");
		}
	}

	[MLAttribute(Languages=LanguageType.All,Example="",Inline=false,Note="")]
	public static string VIP_TEQUAN_8
	{
		get{
			return edStr.Inst.GetStr("VIP_TEQUAN_8");
		}
	}

	[MLAttribute(Languages=LanguageType.All,Example="",Inline=false,Note="")]
	public static string VIP_TEQUAN_9
	{
		get{
			return edStr.Inst.GetStr("VIP_TEQUAN_9");
		}
	}

	/// <summary>
	/// Mixed-case keys such as this one are passed exactly as written. Nothing in this getter
	/// alters case, so any new reference to the entry must copy the spelling exactly.
	/// </summary>
	[MLAttribute(Languages=LanguageType.All,Example="",Inline=false,Note="")]
	public static string VIP_TiYanKa
	{
		get{
			return edStr.Inst.GetStr("VIP_TiYanKa");
		}
	}

	/// <summary>
	/// The digits are part of the key literal itself. The getter takes no argument, so no value is
	/// ever substituted into the key.
	/// </summary>
	[MLAttribute(Languages=LanguageType.All,Example="",Inline=false,Note="")]
	public static string VIP10BuyBossTimesOver
	{
		get{
			return edStr.Inst.GetStr("VIP10BuyBossTimesOver");
		}
	}

	[MLAttribute(Languages=LanguageType.All,Example="",Inline=false,Note="")]
	public static string VIPBuyChallengeTimes
	{
		get{
			return edStr.Inst.GetStr("VIPBuyChallengeTimes");
		}
	}

	[MLAttribute(Languages=LanguageType.All,Example="",Inline=false,Note="")]
	public static string VIPDailyWelfare
	{
		get{
			return edStr.Inst.GetStr("VIPDailyWelfare");
		}
	}

	[MLAttribute(Languages=LanguageType.All,Example="",Inline=false,Note="")]
	public static string VIPMaxLevelDesc
	{
		get{
			return edStr.Inst.GetStr("VIPMaxLevelDesc");
		}
	}

	[MLAttribute(Languages=LanguageType.All,Example="",Inline=false,Note="")]
	public static string VIPPrivilege
	{
		get{
			return edStr.Inst.GetStr("VIPPrivilege");
		}
	}

	[MLAttribute(Languages=LanguageType.All,Example="",Inline=false,Note="")]
	public static string VIPPrivilegeDesc
	{
		get{
			return edStr.Inst.GetStr("VIPPrivilegeDesc");
		}
	}

	[MLAttribute(Languages=LanguageType.All,Example="",Inline=false,Note="")]
	public static string VIPWelfare
	{
		get{
			return edStr.Inst.GetStr("VIPWelfare");
		}
	}

	[MLAttribute(Languages=LanguageType.All,Example="",Inline=false,Note="")]
	public static string VIPWelfareTip
	{
		get{
			return edStr.Inst.GetStr("VIPWelfareTip");
		}
	}

	[MLAttribute(Languages=LanguageType.All,Example="",Inline=false,Note="")]
	public static string VisitTip
	{
		get{
			return edStr.Inst.GetStr("VisitTip");
		}
	}

	[MLAttribute(Languages=LanguageType.All,Example="",Inline=false,Note="")]
	public static string WAN_CHENG
	{
		get{
			return edStr.Inst.GetStr("WAN_CHENG");
		}
	}

	[MLAttribute(Languages=LanguageType.All,Example="",Inline=false,Note="")]
	public static string WAN_CHENG_DU
	{
		get{
			return edStr.Inst.GetStr("WAN_CHENG_DU");
		}
	}

	[MLAttribute(Languages=LanguageType.All,Example="",Inline=false,Note="")]
	public static string WAN_JIA
	{
		get{
			return edStr.Inst.GetStr("WAN_JIA");
		}
	}

	[MLAttribute(Languages=LanguageType.All,Example="",Inline=false,Note="")]
	public static string WAN_JIA_XIAO_XI
	{
		get{
			return edStr.Inst.GetStr("WAN_JIA_XIAO_XI");
		}
	}

	[MLAttribute(Languages=LanguageType.All,Example="",Inline=false,Note="")]
	public static string WAN_JIA_XIAO_XI_INFO
	{
		get{
			return edStr.Inst.GetStr("WAN_JIA_XIAO_XI_INFO");
		}
	}

	/// <summary>
	/// Unlike every other entry, this one is tagged LanguageType.ZH instead of LanguageType.All and
	/// carries a non-empty Note. The getter still makes the same unconditional lookup, so the
	/// language tag does not gate the call here.
	/// </summary>
	[MLAttribute(Languages=LanguageType.ZH,Example="",Inline=false,Note="机锋网用到")]
	public static string WanShanXinXi
	{
		get{
			return edStr.Inst.GetStr("WanShanXinXi");
		}
	}

	/// <summary>
	/// Short keys such as WEI, and WU further down, are complete entries on their own. The getter
	/// passes the whole literal, and nothing here composes longer keys such as WEI_GUO from them.
	/// </summary>
	[MLAttribute(Languages=LanguageType.All,Example="",Inline=false,Note="")]
	public static string WEI
	{
		get{
			return edStr.Inst.GetStr("WEI");
		}
	}

	/// <summary>
	/// The WEI_BO_ entries below are grouped only by their shared prefix. Each is still an
	/// independent property with its own literal key and its own lookup.
	/// </summary>
	[MLAttribute(Languages=LanguageType.All,Example="",Inline=false,Note="")]
	public static string WEI_BO_BANG_DING_CHENG_GONG
	{
		get{
			return edStr.Inst.GetStr("WEI_BO_BANG_DING_CHENG_GONG");
		}
	}

	[MLAttribute(Languages=LanguageType.All,Example="",Inline=false,Note="")]
	public static string WEI_BO_BANG_DING_CHU_CUO
	{
		get{
			return edStr.Inst.GetStr("WEI_BO_BANG_DING_CHU_CUO");
		}
	}

	[MLAttribute(Languages=LanguageType.All,Example="",Inline=false,Note="")]
	public static string WEI_BO_CI_RI_HUI_FU
	{
		get{
			return edStr.Inst.GetStr("WEI_BO_CI_RI_HUI_FU");
		}
	}

	/// <summary>
	/// This key spells BAND_DING, while the entries above spell BANG_DING. Lookups use each literal
	/// exactly as written, so the two spellings reach different keys and are not interchangeable.
	/// </summary>
	[MLAttribute(Languages=LanguageType.All,Example="",Inline=false,Note="")]
	public static string WEI_BO_CONTENT_BAND_DING
	{
		get{
			return edStr.Inst.GetStr("WEI_BO_CONTENT_BAND_DING");
		}
	}

	[MLAttribute(Languages=LanguageType.All,Example="",Inline=false,Note="")]
	public static string WEI_BO_CONTENT_CHOU_KA
	{
		get{
			return edStr.Inst.GetStr("WEI_BO_CONTENT_CHOU_KA");
		}
	}

	[MLAttribute(Languages=LanguageType.All,Example="",Inline=false,Note="")]
	public static string WEI_BO_CONTENT_CHUANG_GUAN
	{
		get{
			return edStr.Inst.GetStr("WEI_BO_CONTENT_CHUANG_GUAN");
		}
	}

	[MLAttribute(Languages=LanguageType.All,Example="",Inline=false,Note="")]
	public static string WEI_BO_CONTENT_JIN_SHENG
	{
		get{
			return edStr.Inst.GetStr("WEI_BO_CONTENT_JIN_SHENG");
		}
	}

	[MLAttribute(Languages=LanguageType.All,Example="",Inline=false,Note="")]
	public static string WEI_BO_CONTENT_JUE_XING
	{
		get{
			return edStr.Inst.GetStr("WEI_BO_CONTENT_JUE_XING");
		}
	}

	[MLAttribute(Languages=LanguageType.All,Example="",Inline=false,Note="")]
	public static string WEI_BO_CONTENT_SHENG_JI
	{
		get{
			return edStr.Inst.GetStr("WEI_BO_CONTENT_SHENG_JI");
		}
	}

	[MLAttribute(Languages=LanguageType.All,Example="",Inline=false,Note="")]
	public static string WEI_BO_CONTENT_TIAO_ZHAN
	{
		get{
			return edStr.Inst.GetStr("WEI_BO_CONTENT_TIAO_ZHAN");
		}
	}

	[MLAttribute(Languages=LanguageType.All,Example="",Inline=false,Note="")]
	public static string WEI_BO_CONTENT_YAO_QING_MA
	{
		get{
			return edStr.Inst.GetStr("WEI_BO_CONTENT_YAO_QING_MA");
		}
	}

	[MLAttribute(Languages=LanguageType.All,Example="",Inline=false,Note="")]
	public static string WEI_BO_FEN_XIANG
	{
		get{
			return edStr.Inst.GetStr("WEI_BO_FEN_XIANG");
		}
	}

	[MLAttribute(Languages=LanguageType.All,Example="",Inline=false,Note="")]
	public static string WEI_BO_JIANG_LI_FA_SONG
	{
		get{
			return edStr.Inst.GetStr("WEI_BO_JIANG_LI_FA_SONG");
		}
	}

	[MLAttribute(Languages=LanguageType.All,Example="",Inline=false,Note="")]
	public static string WEI_BO_JUN_LING_HUI_FU
	{
		get{
			return edStr.Inst.GetStr("WEI_BO_JUN_LING_HUI_FU");
		}
	}

	[MLAttribute(Languages=LanguageType.All,Example="",Inline=false,Note="")]
	public static string WEI_BO_MING_RI
	{
		get{
			return edStr.Inst.GetStr("WEI_BO_MING_RI");
		}
	}

	[MLAttribute(Languages=LanguageType.All,Example="",Inline=false,Note="")]
	public static string WEI_BO_QU_XIAO_DENG_LU
	{
		get{
			return edStr.Inst.GetStr("WEI_BO_QU_XIAO_DENG_LU");
		}
	}

	[MLAttribute(Languages=LanguageType.All,Example="",Inline=false,Note="")]
	public static string WEI_BO_SUCCESS
	{
		get{
			return edStr.Inst.GetStr("WEI_BO_SUCCESS");
		}
	}

	[MLAttribute(Languages=LanguageType.All,Example="",Inline=false,Note="")]
	public static string WEI_BO_TI_LI_HUI_FU
	{
		get{
			return edStr.Inst.GetStr("WEI_BO_TI_LI_HUI_FU");
		}
	}

	[MLAttribute(Languages=LanguageType.All,Example="",Inline=false,Note="")]
	public static string WEI_BO_TIP_JIA_TONG_QIAN
	{
		get{
			return edStr.Inst.GetStr("WEI_BO_TIP_JIA_TONG_QIAN");
		}
	}

	[MLAttribute(Languages=LanguageType.All,Example="",Inline=false,Note="")]
	public static string WEI_BO_TIP_JUN_LING_BU_MAN
	{
		get{
			return edStr.Inst.GetStr("WEI_BO_TIP_JUN_LING_BU_MAN");
		}
	}

	[MLAttribute(Languages=LanguageType.All,Example="",Inline=false,Note="")]
	public static string WEI_BO_TIP_TI_LI_BU_MAN
	{
		get{
			return edStr.Inst.GetStr("WEI_BO_TIP_TI_LI_BU_MAN");
		}
	}

	[MLAttribute(Languages=LanguageType.All,Example="",Inline=false,Note="")]
	public static string WEI_BO_XIAZAIDIZHI
	{
		get{
			return edStr.Inst.GetStr("WEI_BO_XIAZAIDIZHI");
		}
	}

	[MLAttribute(Languages=LanguageType.All,Example="",Inline=false,Note="")]
	public static string WEI_BO_YI_BANG_DING
	{
		get{
			return edStr.Inst.GetStr("WEI_BO_YI_BANG_DING");
		}
	}

	[MLAttribute(Languages=LanguageType.All,Example="",Inline=false,Note="")]
	public static string WEI_BO_YI_FEN_XIANG
	{
		get{
			return edStr.Inst.GetStr("WEI_BO_YI_FEN_XIANG");
		}
	}

	[MLAttribute(Languages=LanguageType.All,Example="",Inline=false,Note="")]
	public static string WEI_BO_ZHANG_HAO
	{
		get{
			return edStr.Inst.GetStr("WEI_BO_ZHANG_HAO");
		}
	}

	[MLAttribute(Languages=LanguageType.All,Example="",Inline=false,Note="")]
	public static string WEI_GUO
	{
		get{
			return edStr.Inst.GetStr("WEI_GUO");
		}
	}

	[MLAttribute(Languages=LanguageType.All,Example="",Inline=false,Note="")]
	public static string WEI_HUO_DE_WU_HUN
	{
		get{
			return edStr.Inst.GetStr("WEI_HUO_DE_WU_HUN");
		}
	}

	[MLAttribute(Languages=LanguageType.All,Example="",Inline=false,Note="")]
	public static string WEI_JIAN_DING
	{
		get{
			return edStr.Inst.GetStr("WEI_JIAN_DING");
		}
	}

	[MLAttribute(Languages=LanguageType.All,Example="",Inline=false,Note="")]
	public static string WEI_KAI_FANG
	{
		get{
			return edStr.Inst.GetStr("WEI_KAI_FANG");
		}
	}

	[MLAttribute(Languages=LanguageType.All,Example="",Inline=false,Note="")]
	public static string WEI_WANG
	{
		get{
			return edStr.Inst.GetStr("WEI_WANG");
		}
	}

	/// <summary>
	/// WEI_WANG and WEI_WANG2 are separate properties with separate keys. The trailing 2 is part of
	/// the literal, not an index that selects a variant.
	/// </summary>
	[MLAttribute(Languages=LanguageType.All,Example="",Inline=false,Note="")]
	public static string WEI_WANG2
	{
		get{
			return edStr.Inst.GetStr("WEI_WANG2");
		}
	}

	[MLAttribute(Languages=LanguageType.All,Example="",Inline=false,Note="")]
	public static string WEI_ZHAO_DAO_WAN_JIA
	{
		get{
			return edStr.Inst.GetStr("WEI_ZHAO_DAO_WAN_JIA");
		}
	}

	[MLAttribute(Languages=LanguageType.All,Example="",Inline=false,Note="")]
	public static string WEI_ZHAO_HUAN_DENG_JI
	{
		get{
			return edStr.Inst.GetStr("WEI_ZHAO_HUAN_DENG_JI");
		}
	}

	[MLAttribute(Languages=LanguageType.All,Example="",Inline=false,Note="")]
	public static string WEN_HOU
	{
		get{
			return edStr.Inst.GetStr("WEN_HOU");
		}
	}

	[MLAttribute(Languages=LanguageType.All,Example="",Inline=false,Note="")]
	public static string WO_DE_HAO_YOU
	{
		get{
			return edStr.Inst.GetStr("WO_DE_HAO_YOU");
		}
	}

	[MLAttribute(Languages=LanguageType.All,Example="",Inline=false,Note="")]
	public static string WO_DE_HAO_YOU_MAN_LE
	{
		get{
			return edStr.Inst.GetStr("WO_DE_HAO_YOU_MAN_LE");
		}
	}

	[MLAttribute(Languages=LanguageType.All,Example="",Inline=false,Note="")]
	public static string WO_DE_HAO_YOU_YI_MAN
	{
		get{
			return edStr.Inst.GetStr("WO_DE_HAO_YOU_YI_MAN");
		}
	}

	[MLAttribute(Languages=LanguageType.All,Example="",Inline=false,Note="")]
	public static string WODE_PAIMING
	{
		get{
			return edStr.Inst.GetStr("WODE_PAIMING");
		}
	}

	[MLAttribute(Languages=LanguageType.All,Example="",Inline=false,Note="")]
	public static string WU
	{
		get{
			return edStr.Inst.GetStr("WU");
		}
	}

	[MLAttribute(Languages=LanguageType.All,Example="",Inline=false,Note="")]
	public static string WU_GUO
	{
		get{
			return edStr.Inst.GetStr("WU_GUO");
		}
	}

	[MLAttribute(Languages=LanguageType.All,Example="",Inline=false,Note="")]
	public static string WU_HUN_BU_ZU
	{
		get{
			return edStr.Inst.GetStr("WU_HUN_BU_ZU");
		}
	}

	[MLAttribute(Languages=LanguageType.All,Example="",Inline=false,Note="")]
	public static string WU_HUN_ZHAO_HUAN
	{
		get{
			return edStr.Inst.GetStr("WU_HUN_ZHAO_HUAN");
		}
	}

	[MLAttribute(Languages=LanguageType.All,Example="",Inline=false,Note="")]
	public static string WU_JIANG
	{
		get{
			return edStr.Inst.GetStr("WU_JIANG");
		}
	}

	[MLAttribute(Languages=LanguageType.All,Example="",Inline=false,Note="")]
	public static string WU_JIANG_JI_SHA
	{
		get{
			return edStr.Inst.GetStr("WU_JIANG_JI_SHA");
		}
	}

	[MLAttribute(Languages=LanguageType.All,Example="",Inline=false,Note="")]
	public static string WU_JIANG_LAN_WEI_SHU
	{
		get{
			return edStr.Inst.GetStr("WU_JIANG_LAN_WEI_SHU");
		}
	}

	[MLAttribute(Languages=LanguageType.All,Example="",Inline=false,Note="")]
	public static string WU_JIANG_NENG_LI_TI_SHENG
	{
		get{
			return edStr.Inst.GetStr("WU_JIANG_NENG_LI_TI_SHENG");
		}
	}

	[MLAttribute(Languages=LanguageType.All,Example="",Inline=false,Note="")]
	public static string WU_JIANG_TU_JIAN
	{
		get{
			return edStr.Inst.GetStr("WU_JIANG_TU_JIAN");
		}
	}

	[MLAttribute(Languages=LanguageType.All,Example="",Inline=false,Note="")]
	public static string WU_JIANG_TU_JIAN_TIP
	{
		get{
			return edStr.Inst.GetStr("WU_JIANG_TU_JIAN_TIP");
		}
	}

	[MLAttribute(Languages=LanguageType.All,Example="",Inline=false,Note="")]
	public static string WU_JIANG_YI_LAN
	{
		get{
			return edStr.Inst.GetStr("WU_JIANG_YI_LAN");
		}
	}

	[MLAttribute(Languages=LanguageType.All,Example="",Inline=false,Note="")]
	public static string WU_JIANG2
	{
		get{
			return edStr.Inst.GetStr("WU_JIANG2");
		}
	}

	[MLAttribute(Languages=LanguageType.All,Example="",Inline=false,Note="")]
	public static string WU_QI_GONG_JI
	{
		get{
			return edStr.Inst.GetStr("WU_QI_GONG_JI");
		}
	}

	[MLAttribute(Languages=LanguageType.All,Example="",Inline=false,Note="")]
	public static string WU_QI_GONG_JI_2
	{
		get{
			return edStr.Inst.GetStr("WU_QI_GONG_JI_2");
		}
	}

	[MLAttribute(Languages=LanguageType.All,Example="",Inline=false,Note="")]
	public static string WU_QI_LAN
	{
		get{
			return edStr.Inst.GetStr("WU_QI_LAN");
		}
	}

	[MLAttribute(Languages=LanguageType.All,Example="",Inline=false,Note="")]
	public static string WU_QIONG_DA
	{
		get{
			return edStr.Inst.GetStr("WU_QIONG_DA");
		}
	}

	/// <summary>
	/// Both the property name and the key literal begin WuaJiangFilter_, while the neighbouring
	/// filter entries begin WuJiangFilter_. A caller must use this exact spelling, and a search for
	/// the WuJiangFilter_ prefix will not find this entry.
	/// </summary>
	[MLAttribute(Languages=LanguageType.All,Example="",Inline=false,Note="")]
	public static string WuaJiangFilter_LingXingWuJiang
	{
		get{
			return edStr.Inst.GetStr("WuaJiangFilter_LingXingWuJiang");
		}
	}

	[MLAttribute(Languages=LanguageType.All,Example="",Inline=false,Note="")]
	public static string WuJiang_ChuShou
	{
		get{
			return edStr.Inst.GetStr("WuJiang_ChuShou");
		}
	}

	/// <summary>
	/// WUJIANG_INFO2 to WUJIANG_INFO5, and the WUJIANG_XUNLIAN_INFOn run below, are fixed, separate
	/// keys. Nothing here maps a runtime index onto them, so a caller choosing among them by number
	/// needs its own switch or table.
	/// </summary>
	[MLAttribute(Languages=LanguageType.All,Example="",Inline=false,Note="")]
	public static string WUJIANG_INFO2
	{
		get{
			return edStr.Inst.GetStr("WUJIANG_INFO2");
		}
	}

	[MLAttribute(Languages=LanguageType.All,Example="",Inline=false,Note="")]
	public static string WUJIANG_INFO3
	{
		get{
			return edStr.Inst.GetStr("WUJIANG_INFO3");
		}
	}

	[MLAttribute(Languages=LanguageType.All,Example="",Inline=false,Note="")]
	public static string WUJIANG_INFO4
	{
		get{
			return edStr.Inst.GetStr("WUJIANG_INFO4");
		}
	}

	[MLAttribute(Languages=LanguageType.All,Example="",Inline=false,Note="")]
	public static string WUJIANG_INFO5
	{
		get{
			return edStr.Inst.GetStr("WUJIANG_INFO5");
		}
	}

	[MLAttribute(Languages=LanguageType.All,Example="",Inline=false,Note="")]
	public static string WuJiang_JueXing
	{
		get{
			return edStr.Inst.GetStr("WuJiang_JueXing");
		}
	}

	[MLAttribute(Languages=LanguageType.All,Example="",Inline=false,Note="")]
	public static string WuJiang_XunLian
	{
		get{
			return edStr.Inst.GetStr("WuJiang_XunLian");
		}
	}

	[MLAttribute(Languages=LanguageType.All,Example="",Inline=false,Note="")]
	public static string WUJIANG_XUNLIAN_INFO1
	{
		get{
			return edStr.Inst.GetStr("WUJIANG_XUNLIAN_INFO1");
		}
	}

	[MLAttribute(Languages=LanguageType.All,Example="",Inline=false,Note="")]
	public static string WUJIANG_XUNLIAN_INFO2
	{
		get{
			return edStr.Inst.GetStr("WUJIANG_XUNLIAN_INFO2");
		}
	}

	[MLAttribute(Languages=LanguageType.All,Example="",Inline=false,Note="")]
	public static string WUJIANG_XUNLIAN_INFO3
	{
		get{
			return edStr.Inst.GetStr("WUJIANG_XUNLIAN_INFO3");
		}
	}

	[MLAttribute(Languages=LanguageType.All,Example="",Inline=false,Note="")]
	public static string WUJIANG_XUNLIAN_INFO4
	{
		get{
			return edStr.Inst.GetStr("WUJIANG_XUNLIAN_INFO4");
		}
	}

	[MLAttribute(Languages=LanguageType.All,Example="",Inline=false,Note="")]
	public static string WUJIANG_XUNLIAN_INFO5
	{
		get{
			return edStr.Inst.GetStr("WUJIANG_XUNLIAN_INFO5");
		}
	}

	/// <summary>
	/// The WuJiangFilter_ entries are declared in text order of their names, not in any numeric
	/// sequence the names may suggest. Reordering them changes nothing at run time.
	/// </summary>
	[MLAttribute(Languages=LanguageType.All,Example="",Inline=false,Note="")]
	public static string WuJiangFilter_ErXingWuJiang
	{
		get{
			return edStr.Inst.GetStr("WuJiangFilter_ErXingWuJiang");
		}
	}

	[MLAttribute(Languages=LanguageType.All,Example="",Inline=false,Note="")]
	public static string WuJiangFilter_LiuXingWuJiang
	{
		get{
			return edStr.Inst.GetStr("WuJiangFilter_LiuXingWuJiang");
		}
	}

	[MLAttribute(Languages=LanguageType.All,Example="",Inline=false,Note="")]
	public static string WuJiangFilter_SanXingWuJiang
	{
		get{
			return edStr.Inst.GetStr("WuJiangFilter_SanXingWuJiang");
		}
	}

	[MLAttribute(Languages=LanguageType.All,Example="",Inline=false,Note="")]
	public static string WuJiangFilter_SiXingWuJiang
	{
		get{
			return edStr.Inst.GetStr("WuJiangFilter_SiXingWuJiang");
		}
	}

	[MLAttribute(Languages=LanguageType.All,Example="",Inline=false,Note="")]
	public static string WuJiangFilter_WuXingWuJiang
	{
		get{
			return edStr.Inst.GetStr("WuJiangFilter_WuXingWuJiang");
		}
	}

	[MLAttribute(Languages=LanguageType.All,Example="",Inline=false,Note="")]
	public static string WuJiangFilter_YiXingWuJiang
	{
		get{
			return edStr.Inst.GetStr("WuJiangFilter_YiXingWuJiang");
		}
	}

	[MLAttribute(Languages=LanguageType.All,Example="",Inline=false,Note="")]
	public static string WuJiangNum
	{
		get{
			return edStr.Inst.GetStr("WuJiangNum");
		}
	}

	[MLAttribute(Languages=LanguageType.All,Example="",Inline=false,Note="")]
	public static string WuJiangShu
	{
		get{
			return edStr.Inst.GetStr("WuJiangShu");
		}
	}

	[MLAttribute(Languages=LanguageType.All,Example="",Inline=false,Note="")]
	public static string X_DIAN_ZUI_JIU_DU
	{
		get{
			return edStr.Inst.GetStr("X_DIAN_ZUI_JIU_DU");
		}
	}

	[MLAttribute(Languages=LanguageType.All,Example="",Inline=false,Note="")]
	public static string X_JI_KAI_FANG
	{
		get{
			return edStr.Inst.GetStr("X_JI_KAI_FANG");
		}
	}

	[MLAttribute(Languages=LanguageType.All,Example="",Inline=false,Note="")]
	public static string X_YinLiang
	{
		get{
			return edStr.Inst.GetStr("X_YinLiang");
		}
	}

	/// <summary>
	/// X_YUAN_BAO and, two entries below, X_YuanBao differ only in case and underscores, yet they
	/// are two properties passing two different literals. Choose the one whose key the caller needs
	/// instead of treating them as aliases.
	/// </summary>
	[MLAttribute(Languages=LanguageType.All,Example="",Inline=false,Note="")]
	public static string X_YUAN_BAO
	{
		get{
			return edStr.Inst.GetStr("X_YUAN_BAO");
		}
	}

	[MLAttribute(Languages=LanguageType.All,Example="",Inline=false,Note="")]
	public static string X_YuanBao
	{
		get{
			return edStr.Inst.GetStr("X_YuanBao");
		}
	}

	[MLAttribute(Languages=LanguageType.All,Example="",Inline=false,Note="")]
	public static string XI_TONG_SETTING
	{
		get{
			return edStr.Inst.GetStr("XI_TONG_SETTING");
		}
	}

	[MLAttribute(Languages=LanguageType.All,Example="",Inline=false,Note="")]
	public static string XI_TONG_XIAO_XI
	{
		get{
			return edStr.Inst.GetStr("XI_TONG_XIAO_XI");
		}
	}

	[MLAttribute(Languages=LanguageType.All,Example="",Inline=false,Note="")]
	public static string XI_TONG_XIAO_XI_INFO
	{
		get{
			return edStr.Inst.GetStr("XI_TONG_XIAO_XI_INFO");
		}
	}

	[MLAttribute(Languages=LanguageType.All,Example="",Inline=false,Note="")]
	public static string XIAN_JING
	{
		get{
			return edStr.Inst.GetStr("XIAN_JING");
		}
	}

	/// <summary>
	/// This entry and the SHI_BAI entry that follows are read independently. Neither getter takes
	/// an argument or checks any state, so choosing between the pair is up to whoever reads them.
	/// </summary>
	[MLAttribute(Languages=LanguageType.All,Example="",Inline=false,Note="")]
	public static string XIAN_JING_SHE_ZHI_CHENG_GONG
	{
		get{
			return edStr.Inst.GetStr("XIAN_JING_SHE_ZHI_CHENG_GONG");
		}
	}

	[MLAttribute(Languages=LanguageType.All,Example="",Inline=false,Note="")]
	public static string XIAN_JING_SHE_ZHI_SHI_BAI
	{
		get{
			return edStr.Inst.GetStr("XIAN_JING_SHE_ZHI_SHI_BAI");
		}
	}

	[MLAttribute(Languages=LanguageType.All,Example="",Inline=false,Note="")]
	public static string XIAN_SHI_SHAI_XUAN
	{
		get{
			return edStr.Inst.GetStr("XIAN_SHI_SHAI_XUAN");
		}
	}

	[MLAttribute(Languages=LanguageType.All,Example="",Inline=false,Note="")]
	public static string Xiang_Dang
	{
		get{
			return edStr.Inst.GetStr("Xiang_Dang");
		}
	}

	[MLAttribute(Languages=LanguageType.All,Example="",Inline=false,Note="")]
	public static string XIANG_QING
	{
		get{
			return edStr.Inst.GetStr("XIANG_QING");
		}
	}

	[MLAttribute(Languages=LanguageType.All,Example="",Inline=false,Note="")]
	public static string XIANG_QING_COLOR
	{
		get{
			return edStr.Inst.GetStr("XIANG_QING_COLOR");
		}
	}

	[MLAttribute(Languages=LanguageType.All,Example="",Inline=false,Note="")]
	public static string XianJing_Xiaoguo
	{
		get{
			return edStr.Inst.GetStr("XianJing_Xiaoguo");
		}
	}

	[MLAttribute(Languages=LanguageType.All,Example="",Inline=false,Note="")]
	public static string XIANJININFO
	{
		get{
			return edStr.Inst.GetStr("XIANJININFO");
		}
	}

	[MLAttribute(Languages=LanguageType.All,Example="",Inline=false,Note="")]
	public static string XianShi_JiangLi
	{
		get{
			return edStr.Inst.GetStr("XianShi_JiangLi");
		}
	}

	[MLAttribute(Languages=LanguageType.All,Example="",Inline=false,Note="")]
	public static string XIAO_GUO
	{
		get{
			return edStr.Inst.GetStr("XIAO_GUO");
		}
	}

	[MLAttribute(Languages=LanguageType.All,Example="",Inline=false,Note="")]
	public static string XIAO_GUO_2
	{
		get{
			return edStr.Inst.GetStr("XIAO_GUO_2");
		}
	}

	[MLAttribute(Languages=LanguageType.All,Example="",Inline=false,Note="")]
	public static string XIAO_HAO
	{
		get{
			return edStr.Inst.GetStr("XIAO_HAO");
		}
	}

	/// <summary>
	/// XIAO_HAO and XIAO_HAO_N are distinct keys. The getter returns the text untouched and does no
	/// formatting, so any formatting the returned text needs is left to the caller.
	/// </summary>
	[MLAttribute(Languages=LanguageType.All,Example="",Inline=false,Note="")]
	public static string XIAO_HAO_N
	{
		get{
			return edStr.Inst.GetStr("XIAO_HAO_N");
		}
	}

	[MLAttribute(Languages=LanguageType.All,Example="",Inline=false,Note="")]
	public static string XIAO_LA_BA_BU_ZU_DES
	{
		get{
			return edStr.Inst.GetStr("XIAO_LA_BA_BU_ZU_DES");
		}
	}

	[MLAttribute(Languages=LanguageType.All,Example="",Inline=false,Note="")]
	public static string XIAO_LA_BA_NUM
	{
		get{
			return edStr.Inst.GetStr("XIAO_LA_BA_NUM");
		}
	}

	[MLAttribute(Languages=LanguageType.All,Example="",Inline=false,Note="")]
	public static string XIAO_TI_SHI
	{
		get{
			return edStr.Inst.GetStr("XIAO_TI_SHI");
		}
	}

	/// <summary>
	/// XiLian and XiLian_BuNengXiLian close the list. As with every entry, each property is a
	/// single unconditional call and adds nothing to what GetStr returns.
	/// </summary>
	[MLAttribute(Languages=LanguageType.All,Example="",Inline=false,Note="")]
	public static string XiLian
	{
		get{
			return edStr.Inst.GetStr("XiLian");
		}
	}

	[MLAttribute(Languages=LanguageType.All,Example="",Inline=false,Note="")]
	public static string XiLian_BuNengXiLian
	{
		// The result goes straight back to the caller, with no null check or fallback applied
		// here. A caller receives exactly what GetStr gives, including null if it returns null.
		get{
			return edStr.Inst.GetStr("XiLian_BuNengXiLian");
		}
	}


	#pragma warning restore 1591
	#endregion

}
