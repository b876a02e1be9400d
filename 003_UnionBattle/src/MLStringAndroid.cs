/*
 * Exposes a fixed set of text keys as static read-only string properties on MLString, so callers
 * write MLString.TIME_DAY instead of passing a key literal around. Every getter passes one string
 * literal, identical to its own property name, to edStr.Inst.GetStr and returns that result
 * unchanged. Nothing is cached or stored in these properties. Each read makes a fresh call through
 * Inst, so a read always shows what edStr returns at that moment, while a string a caller saved
 * earlier does not change. The properties do not depend on one another and can be read in any
 * order, but each read dereferences edStr.Inst.
 */
using UnityEngine;

public partial class MLString
{
	/// <summary>
	/// The attribute arguments are identical on every property that follows, so a new entry can
	/// copy this line as it stands. This entry opens a run of six keys that differ only in the
	/// trailing number.
	/// </summary>
	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string STRANGEREVENT_HUA_1
	{
		get
		{
			// Across every property, the literal repeats the property name character for
			// character. Renaming the property without editing the literal leaves it requesting
			// the old key. Editing only the literal makes the name and the text it returns no
			// longer line up.
			return edStr.Inst.GetStr("STRANGEREVENT_HUA_1");
		}
	}

	/// <summary>
	/// Each numbered entry is its own property with its own literal, and there is no indexer over
	/// them. To pick one by a number known only at run time, a caller has to switch over these
	/// properties or build the key itself and call GetStr directly.
	/// </summary>
	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string STRANGEREVENT_HUA_2
	{
		get
		{
			return edStr.Inst.GetStr("STRANGEREVENT_HUA_2");
		}
	}

	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string STRANGEREVENT_HUA_3
	{
		get
		{
			return edStr.Inst.GetStr("STRANGEREVENT_HUA_3");
		}
	}

	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string STRANGEREVENT_HUA_4
	{
		get
		{
			return edStr.Inst.GetStr("STRANGEREVENT_HUA_4");
		}
	}

	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string STRANGEREVENT_HUA_5
	{
		get
		{
			return edStr.Inst.GetStr("STRANGEREVENT_HUA_5");
		}
	}

	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string STRANGEREVENT_HUA_6
	{
		get
		{
			// The sixth is the last of the run. A seventh needs a new property and literal,
			// because no count or loop ties the run together.
			return edStr.Inst.GetStr("STRANGEREVENT_HUA_6");
		}
	}

	/// <summary>
	/// Keys in this file use several casings, for example SuCai_BuZuo, SUI_PIAN and SuccessBuy. The
	/// literal is handed over exactly as written, so whatever comparison GetStr makes sees that
	/// casing.
	/// </summary>
	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string SuCai_BuZuo
	{
		get
		{
			return edStr.Inst.GetStr("SuCai_BuZuo");
		}
	}

	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string SuccessBuy
	{
		get
		{
			// Worked trace: reading MLString.SuccessBuy makes one call,
			// edStr.Inst.GetStr("SuccessBuy"), and returns its result as is. No fallback, trimming
			// or default is applied here, so an empty or null result reaches the caller unchanged.
			return edStr.Inst.GetStr("SuccessBuy");
		}
	}

	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string SUI_JI_SHENG_CHENG
	{
		get
		{
			return edStr.Inst.GetStr("SUI_JI_SHENG_CHENG");
		}
	}

	/// <summary>
	/// SUI_PIAN, SuiPian_HeCheng and SUIPIAN_YILAN share a stem but differ in case and underscores.
	/// They are three unrelated keys, and none is derived from another.
	/// </summary>
	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string SUI_PIAN
	{
		get
		{
			return edStr.Inst.GetStr("SUI_PIAN");
		}
	}

	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string SuiPian_HeCheng
	{
		get
		{
			return edStr.Inst.GetStr("SuiPian_HeCheng");
		}
	}

	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string SUIPIAN_YILAN
	{
		get
		{
			return edStr.Inst.GetStr("SUIPIAN_YILAN");
		}
	}

	/// <summary>
	/// The SUN_SHI_ entries are six separate lookups that share only a prefix. No code here groups
	/// them or treats the prefix specially.
	/// </summary>
	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string SUN_SHI_CHENG_CHI
	{
		get
		{
			return edStr.Inst.GetStr("SUN_SHI_CHENG_CHI");
		}
	}

	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string SUN_SHI_GONG_XUN
	{
		get
		{
			return edStr.Inst.GetStr("SUN_SHI_GONG_XUN");
		}
	}

	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string SUN_SHI_JING_YAN
	{
		get
		{
			return edStr.Inst.GetStr("SUN_SHI_JING_YAN");
		}
	}

	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string SUN_SHI_SHENG_WANG
	{
		get
		{
			return edStr.Inst.GetStr("SUN_SHI_SHENG_WANG");
		}
	}

	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string SUN_SHI_SUI_PIAN
	{
		get
		{
			return edStr.Inst.GetStr("SUN_SHI_SUI_PIAN");
		}
	}

	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string SUN_SHI_TONG_QIAN
	{
		get
		{
			return edStr.Inst.GetStr("SUN_SHI_TONG_QIAN");
		}
	}

	/// <summary>
	/// SUO_XU_GONG_XUN and SUOXU_TONGQIAN differ in whether the first underscore is present. Each
	/// literal is copied from its own property name, so the two spellings are kept apart on purpose
	/// and should not be normalised.
	/// </summary>
	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string SUO_XU_GONG_XUN
	{
		get
		{
			return edStr.Inst.GetStr("SUO_XU_GONG_XUN");
		}
	}

	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string SUO_YOU_FU_WU_QI
	{
		get
		{
			return edStr.Inst.GetStr("SUO_YOU_FU_WU_QI");
		}
	}

	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string SUOXU_TONGQIAN
	{
		get
		{
			return edStr.Inst.GetStr("SUOXU_TONGQIAN");
		}
	}

	/// <summary>
	/// SuoYou sorts after the SUO_ keys because the entries run in key order ignoring case. Nothing
	/// in the code depends on that order, but keeping it makes duplicates easy to spot when a key
	/// is added.
	/// </summary>
	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string SuoYou
	{
		get
		{
			return edStr.Inst.GetStr("SuoYou");
		}
	}

	/// <summary>
	/// TALENT_UPGRADE and the TALENT_UPDATE_ keys look alike but are distinct strings. Choosing the
	/// wrong property silently returns the other text, because both compile and both resolve.
	/// </summary>
	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string TALENT_CAN_UPGRADE
	{
		get
		{
			return edStr.Inst.GetStr("TALENT_CAN_UPGRADE");
		}
	}

	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string TALENT_CUR_GOLD
	{
		get
		{
			return edStr.Inst.GetStr("TALENT_CUR_GOLD");
		}
	}

	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string TALENT_JUNSHI
	{
		get
		{
			return edStr.Inst.GetStr("TALENT_JUNSHI");
		}
	}

	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string TALENT_MAX_LEVEL
	{
		get
		{
			return edStr.Inst.GetStr("TALENT_MAX_LEVEL");
		}
	}

	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string TALENT_NEED_GOLD
	{
		get
		{
			return edStr.Inst.GetStr("TALENT_NEED_GOLD");
		}
	}

	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string TALENT_NEED_LEVEL
	{
		get
		{
			return edStr.Inst.GetStr("TALENT_NEED_LEVEL");
		}
	}

	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string TALENT_NEIZHENG
	{
		get
		{
			return edStr.Inst.GetStr("TALENT_NEIZHENG");
		}
	}

	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string TALENT_UPDATE_BOSSRANK
	{
		get
		{
			return edStr.Inst.GetStr("TALENT_UPDATE_BOSSRANK");
		}
	}

	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string TALENT_UPDATE_CUREFFECT
	{
		get
		{
			return edStr.Inst.GetStr("TALENT_UPDATE_CUREFFECT");
		}
	}

	/// <summary>
	/// TALENT_UPDATE_EXPLOIT is a prefix of TALENT_UPDATE_EXPLOIT_CHANGE. The getter passes the
	/// whole literal, so this code does no prefix or partial matching, and each property asks only
	/// for its full key.
	/// </summary>
	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string TALENT_UPDATE_EXPLOIT
	{
		get
		{
			return edStr.Inst.GetStr("TALENT_UPDATE_EXPLOIT");
		}
	}

	/// <summary>
	/// The longer key has its own getter. It is not formed by appending to the shorter property's
	/// value.
	/// </summary>
	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string TALENT_UPDATE_EXPLOIT_CHANGE
	{
		get
		{
			return edStr.Inst.GetStr("TALENT_UPDATE_EXPLOIT_CHANGE");
		}
	}

	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string TALENT_UPDATE_JIANSHE
	{
		get
		{
			return edStr.Inst.GetStr("TALENT_UPDATE_JIANSHE");
		}
	}

	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string TALENT_UPDATE_NEED
	{
		get
		{
			return edStr.Inst.GetStr("TALENT_UPDATE_NEED");
		}
	}

	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string TALENT_UPDATE_NEXTEFFECT
	{
		get
		{
			return edStr.Inst.GetStr("TALENT_UPDATE_NEXTEFFECT");
		}
	}

	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string TALENT_UPDATE_OPENLOCK
	{
		get
		{
			return edStr.Inst.GetStr("TALENT_UPDATE_OPENLOCK");
		}
	}

	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string TALENT_UPDATE_PLAYERLEVEL
	{
		get
		{
			return edStr.Inst.GetStr("TALENT_UPDATE_PLAYERLEVEL");
		}
	}

	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string TALENT_UPDATE_UPGRADEEFFECT
	{
		get
		{
			return edStr.Inst.GetStr("TALENT_UPDATE_UPGRADEEFFECT");
		}
	}

	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string TALENT_UPGRADE
	{
		get
		{
			return edStr.Inst.GetStr("TALENT_UPGRADE");
		}
	}

	/// <summary>
	/// The TAO_FA family appears in three casings further down: TAO_FA_, TaoFa_ and Taofa_. Each
	/// property's literal follows its own name, so a caller must use the exact property whose
	/// casing matches the key wanted.
	/// </summary>
	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string TAO_FA
	{
		get
		{
			return edStr.Inst.GetStr("TAO_FA");
		}
	}

	/// <summary>
	/// Like every entry, this returns the stored text without changes. If that text has
	/// placeholders, filling them is left to whoever reads the property.
	/// </summary>
	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string TAO_FA_CHENG_CHI
	{
		get
		{
			return edStr.Inst.GetStr("TAO_FA_CHENG_CHI");
		}
	}

	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string TAO_FA_FU_SHI_YONG_TIP
	{
		get
		{
			return edStr.Inst.GetStr("TAO_FA_FU_SHI_YONG_TIP");
		}
	}

	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string TAO_FA_LING_BU_ZU_DES
	{
		get
		{
			return edStr.Inst.GetStr("TAO_FA_LING_BU_ZU_DES");
		}
	}

	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string TAO_FA_LING_DAO_SHANG_XIAN
	{
		get
		{
			return edStr.Inst.GetStr("TAO_FA_LING_DAO_SHANG_XIAN");
		}
	}

	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string TAO_FA_LING_NUM
	{
		get
		{
			return edStr.Inst.GetStr("TAO_FA_LING_NUM");
		}
	}

	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string TAO_FA_LING_SHI_YONG_TIP
	{
		get
		{
			return edStr.Inst.GetStr("TAO_FA_LING_SHI_YONG_TIP");
		}
	}

	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string TAO_FA_MAN
	{
		get
		{
			return edStr.Inst.GetStr("TAO_FA_MAN");
		}
	}

	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string TAO_FA_TI_SHENG
	{
		get
		{
			return edStr.Inst.GetStr("TAO_FA_TI_SHENG");
		}
	}

	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string TAO_FA_XIA_YI_GUAN_TIP
	{
		get
		{
			return edStr.Inst.GetStr("TAO_FA_XIA_YI_GUAN_TIP");
		}
	}

	/// <summary>
	/// TaoFa_DeBuff is the only entry with this exact casing. It is not interchangeable with the
	/// Taofa_ keys that follow.
	/// </summary>
	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string TaoFa_DeBuff
	{
		get
		{
			return edStr.Inst.GetStr("TaoFa_DeBuff");
		}
	}

	/// <summary>
	/// Taofa_Equip_QuanTiFangYu and Taofa_QuanTiFangYu further down are different keys. The Equip
	/// segment is part of the literal, so the two can hold different text.
	/// </summary>
	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string Taofa_Equip_QuanTiFangYu
	{
		get
		{
			return edStr.Inst.GetStr("Taofa_Equip_QuanTiFangYu");
		}
	}

	/// <summary>
	/// The _2 suffix belongs to the key itself. This property does not read or reuse the value of
	/// the un-suffixed entry above; it makes its own independent lookup.
	/// </summary>
	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string Taofa_Equip_QuanTiFangYu_2
	{
		get
		{
			return edStr.Inst.GetStr("Taofa_Equip_QuanTiFangYu_2");
		}
	}

	/// <summary>
	/// The same pairing of a base key and a _2 key repeats for the other Equip entries. Adding a
	/// third variant would take a new property with the full suffixed literal.
	/// </summary>
	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string Taofa_Equip_QuanTiGongJi
	{
		get
		{
			return edStr.Inst.GetStr("Taofa_Equip_QuanTiGongJi");
		}
	}

	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string Taofa_Equip_QuanTiGongJi_2
	{
		get
		{
			return edStr.Inst.GetStr("Taofa_Equip_QuanTiGongJi_2");
		}
	}

	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string Taofa_Equip_QuanTiShengMing
	{
		get
		{
			return edStr.Inst.GetStr("Taofa_Equip_QuanTiShengMing");
		}
	}

	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string Taofa_Equip_QuanTiShengMing_2
	{
		get
		{
			return edStr.Inst.GetStr("Taofa_Equip_QuanTiShengMing_2");
		}
	}

	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string Taofa_GeRenZhan
	{
		get
		{
			return edStr.Inst.GetStr("Taofa_GeRenZhan");
		}
	}

	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string Taofa_GongChengZhan
	{
		get
		{
			return edStr.Inst.GetStr("Taofa_GongChengZhan");
		}
	}

	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string Taofa_JiangLi
	{
		get
		{
			return edStr.Inst.GetStr("Taofa_JiangLi");
		}
	}

	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string Taofa_JiangLiYiLingWan
	{
		get
		{
			return edStr.Inst.GetStr("Taofa_JiangLiYiLingWan");
		}
	}

	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string Taofa_KeHuoDeJingYan
	{
		get
		{
			return edStr.Inst.GetStr("Taofa_KeHuoDeJingYan");
		}
	}

	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string Taofa_KeQiangYinLiang
	{
		get
		{
			return edStr.Inst.GetStr("Taofa_KeQiangYinLiang");
		}
	}

	/// <summary>
	/// These non-Equip QuanTi keys mirror the Equip set one for one, but nothing links them in
	/// code. Changing one group does not affect the other.
	/// </summary>
	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string Taofa_QuanTiFangYu
	{
		get
		{
			return edStr.Inst.GetStr("Taofa_QuanTiFangYu");
		}
	}

	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string Taofa_QuanTiFangYu_2
	{
		get
		{
			return edStr.Inst.GetStr("Taofa_QuanTiFangYu_2");
		}
	}

	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string Taofa_QuanTiGongJi
	{
		get
		{
			return edStr.Inst.GetStr("Taofa_QuanTiGongJi");
		}
	}

	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string Taofa_QuanTiGongJi_2
	{
		get
		{
			return edStr.Inst.GetStr("Taofa_QuanTiGongJi_2");
		}
	}

	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string Taofa_QuanTiShengMing
	{
		get
		{
			return edStr.Inst.GetStr("Taofa_QuanTiShengMing");
		}
	}

	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string Taofa_QuanTiShengMing_2
	{
		get
		{
			return edStr.Inst.GetStr("Taofa_QuanTiShengMing_2");
		}
	}

	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string Taofa_ShengLiShu
	{
		get
		{
			return edStr.Inst.GetStr("Taofa_ShengLiShu");
		}
	}

	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string Taofa_Weiwang
	{
		get
		{
			return edStr.Inst.GetStr("Taofa_Weiwang");
		}
	}

	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string Taofa_YiXiaWanJiaYongYou
	{
		get
		{
			return edStr.Inst.GetStr("Taofa_YiXiaWanJiaYongYou");
		}
	}

	/// <summary>
	/// TaofaLing_HuifuShijian joins Ling to Taofa without an underscore, unlike the TAO_FA_LING_
	/// entries above. It is a separate key, placed after Taofa_YiXiaWanJiaYongYou because '_' sorts
	/// before 'L' in the key order.
	/// </summary>
	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string TaofaLing_HuifuShijian
	{
		get
		{
			return edStr.Inst.GetStr("TaofaLing_HuifuShijian");
		}
	}

	/// <summary>
	/// TI_LI opens a group whose members all start with that prefix. TI_LI itself is a full key,
	/// not a base that the others extend at run time.
	/// </summary>
	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string TI_LI
	{
		get
		{
			return edStr.Inst.GetStr("TI_LI");
		}
	}

	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string TI_LI_BU_ZU_TALK
	{
		get
		{
			return edStr.Inst.GetStr("TI_LI_BU_ZU_TALK");
		}
	}

	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string TI_LI_CHONG_PEI
	{
		get
		{
			return edStr.Inst.GetStr("TI_LI_CHONG_PEI");
		}
	}

	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string TI_LI_HE_JUN_LING
	{
		get
		{
			return edStr.Inst.GetStr("TI_LI_HE_JUN_LING");
		}
	}

	/// <summary>
	/// TI_LI_HE_JUN_LING_2 is looked up on its own. Reading it never calls GetStr for
	/// TI_LI_HE_JUN_LING.
	/// </summary>
	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string TI_LI_HE_JUN_LING_2
	{
		get
		{
			return edStr.Inst.GetStr("TI_LI_HE_JUN_LING_2");
		}
	}

	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string TI_LI_HUI_FU_TIME
	{
		get
		{
			return edStr.Inst.GetStr("TI_LI_HUI_FU_TIME");
		}
	}

	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string TI_LI_HUI_FU_YAO
	{
		get
		{
			return edStr.Inst.GetStr("TI_LI_HUI_FU_YAO");
		}
	}

	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string TI_LI_SHANG_XIAN_ZHI
	{
		get
		{
			return edStr.Inst.GetStr("TI_LI_SHANG_XIAN_ZHI");
		}
	}

	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string TI_LI_SHI_YONG_TIP
	{
		get
		{
			return edStr.Inst.GetStr("TI_LI_SHI_YONG_TIP");
		}
	}

	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string TI_SHENG_ZHAAN_LI
	{
		get
		{
			return edStr.Inst.GetStr("TI_SHENG_ZHAAN_LI");
		}
	}

	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string TI_SHI_FANG_RU_BEI_BAO
	{
		get
		{
			return edStr.Inst.GetStr("TI_SHI_FANG_RU_BEI_BAO");
		}
	}

	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string TI_XING
	{
		get
		{
			return edStr.Inst.GetStr("TI_XING");
		}
	}

	/// <summary>
	/// TIAO_JIAN sorts before the TIAOZHAN keys because '_' comes before 'Z' in the ignore-case
	/// order these entries follow.
	/// </summary>
	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string TIAO_JIAN
	{
		get
		{
			return edStr.Inst.GetStr("TIAO_JIAN");
		}
	}

	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string TIAOZHAN
	{
		get
		{
			return edStr.Inst.GetStr("TIAOZHAN");
		}
	}

	/// <summary>
	/// The BLUE, ORANGE and YELLOW variants are three fixed keys, and no colour parameter exists.
	/// Supporting another colour means adding another property whose literal ends in that name.
	/// </summary>
	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string TIAOZHAN_BLUE
	{
		get
		{
			return edStr.Inst.GetStr("TIAOZHAN_BLUE");
		}
	}

	/// <summary>
	/// TiaoZhan_ and TIAOZHAN_ entries are interleaved by the ignore-case order, but each literal
	/// keeps its own casing. Copying a neighbour's name when adding an entry can therefore request
	/// a key with the wrong case.
	/// </summary>
	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string TiaoZhan_DangQianJinDu
	{
		get
		{
			return edStr.Inst.GetStr("TiaoZhan_DangQianJinDu");
		}
	}

	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string TIAOZHAN_GUANKAN_ZHANDOU
	{
		get
		{
			return edStr.Inst.GetStr("TIAOZHAN_GUANKAN_ZHANDOU");
		}
	}

	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string TiaoZhan_HuanTaTiShi
	{
		get
		{
			return edStr.Inst.GetStr("TiaoZhan_HuanTaTiShi");
		}
	}

	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string TiaoZhan_HuoDongShiJian
	{
		get
		{
			return edStr.Inst.GetStr("TiaoZhan_HuoDongShiJian");
		}
	}

	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string TiaoZhan_JinRiZhanGong
	{
		get
		{
			return edStr.Inst.GetStr("TiaoZhan_JinRiZhanGong");
		}
	}

	/// <summary>
	/// TiaoZhan_JiShaZhanGong comes after TiaoZhan_JinRiZhanGong because, ignoring case, "jin"
	/// sorts before "jis" at the third letter.
	/// </summary>
	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string TiaoZhan_JiShaZhanGong
	{
		get
		{
			return edStr.Inst.GetStr("TiaoZhan_JiShaZhanGong");
		}
	}

	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string TIAOZHAN_JUEZHAN
	{
		get
		{
			return edStr.Inst.GetStr("TIAOZHAN_JUEZHAN");
		}
	}

	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string TiaoZhan_LeiJiZhanGong
	{
		get
		{
			return edStr.Inst.GetStr("TiaoZhan_LeiJiZhanGong");
		}
	}

	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string TiaoZhan_LianShengZhanGong
	{
		get
		{
			return edStr.Inst.GetStr("TiaoZhan_LianShengZhanGong");
		}
	}

	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string TIAOZHAN_NANDU
	{
		get
		{
			return edStr.Inst.GetStr("TIAOZHAN_NANDU");
		}
	}

	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string TiaoZhan_Opponent
	{
		get
		{
			return edStr.Inst.GetStr("TiaoZhan_Opponent");
		}
	}

	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string TIAOZHAN_ORANGE
	{
		get
		{
			return edStr.Inst.GetStr("TIAOZHAN_ORANGE");
		}
	}

	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string TiaoZhan_PingJiaZhanGong
	{
		get
		{
			return edStr.Inst.GetStr("TiaoZhan_PingJiaZhanGong");
		}
	}

	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string TiaoZhan_ShangHaiZhanGong
	{
		get
		{
			return edStr.Inst.GetStr("TiaoZhan_ShangHaiZhanGong");
		}
	}

	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string TiaoZhan_TaDiRenShu
	{
		get
		{
			return edStr.Inst.GetStr("TiaoZhan_TaDiRenShu");
		}
	}

	/// <summary>
	/// TiaoZhan_TaLock, TaTitle and TaDiRenShu share the Ta segment only in their names. Each is
	/// fetched separately on every read.
	/// </summary>
	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string TiaoZhan_TaLock
	{
		get
		{
			return edStr.Inst.GetStr("TiaoZhan_TaLock");
		}
	}

	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string TiaoZhan_TaTitle
	{
		get
		{
			return edStr.Inst.GetStr("TiaoZhan_TaTitle");
		}
	}

	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string TiaoZhan_TongTaBiaoYu
	{
		get
		{
			return edStr.Inst.GetStr("TiaoZhan_TongTaBiaoYu");
		}
	}

	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string TiaoZhan_TongTaJiangLi
	{
		get
		{
			return edStr.Inst.GetStr("TiaoZhan_TongTaJiangLi");
		}
	}

	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string TiaoZhan_TuiJianZhanLi
	{
		get
		{
			return edStr.Inst.GetStr("TiaoZhan_TuiJianZhanLi");
		}
	}

	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string TIAOZHAN_WEIJIESUO
	{
		get
		{
			return edStr.Inst.GetStr("TIAOZHAN_WEIJIESUO");
		}
	}

	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string TiaoZhan_XiaoHaoTiLi
	{
		get
		{
			return edStr.Inst.GetStr("TiaoZhan_XiaoHaoTiLi");
		}
	}

	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string TIAOZHAN_YELLOW
	{
		get
		{
			return edStr.Inst.GetStr("TIAOZHAN_YELLOW");
		}
	}

	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string TIAOZHAN_ZONGXUELIANG
	{
		get
		{
			return edStr.Inst.GetStr("TIAOZHAN_ZONGXUELIANG");
		}
	}

	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string TiaoZhan_ZongZhanGong
	{
		get
		{
			return edStr.Inst.GetStr("TiaoZhan_ZongZhanGong");
		}
	}

	/// <summary>
	/// The TIME_ keys return only the looked-up text. No number is inserted and no plural form is
	/// chosen here, so code that shows a count with one of these words puts the two together
	/// itself.
	/// </summary>
	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string TIME_DAY
	{
		get
		{
			return edStr.Inst.GetStr("TIME_DAY");
		}
	}

	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string TIME_HOUR
	{
		get
		{
			return edStr.Inst.GetStr("TIME_HOUR");
		}
	}

	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string TIME_MONTH
	{
		get
		{
			return edStr.Inst.GetStr("TIME_MONTH");
		}
	}

	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string TIME_YEAR
	{
		get
		{
			return edStr.Inst.GetStr("TIME_YEAR");
		}
	}

	/// <summary>
	/// The getter performs no formatting. The string comes back as GetStr returns it, and the
	/// caller supplies whatever values are meant to be inserted, so changing the stored text's
	/// layout affects every caller at once.
	/// </summary>
	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string TimeFormat_DHMS
	{
		get
		{
			return edStr.Inst.GetStr("TimeFormat_DHMS");
		}
	}

	/// <summary>
	/// TimeFormat_HMS and TimeFormat_MS are separate keys rather than pieces cut from
	/// TimeFormat_DHMS. Picking which one to use is left to the caller.
	/// </summary>
	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string TimeFormat_HMS
	{
		get
		{
			return edStr.Inst.GetStr("TimeFormat_HMS");
		}
	}

	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string TimeFormat_MS
	{
		get
		{
			return edStr.Inst.GetStr("TimeFormat_MS");
		}
	}

	/// <summary>
	/// Tip_ entries come before TipDialogTitleText because '_' sorts before 'D'. The two naming
	/// styles are distinct keys even though they share the Tip stem.
	/// </summary>
	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string Tip_DuiHuan
	{
		get
		{
			return edStr.Inst.GetStr("Tip_DuiHuan");
		}
	}

	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string Tip_SouJi_LingQu
	{
		get
		{
			return edStr.Inst.GetStr("Tip_SouJi_LingQu");
		}
	}

	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string Tip_ZhanYi
	{
		get
		{
			return edStr.Inst.GetStr("Tip_ZhanYi");
		}
	}

	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string TipDialogTitleText
	{
		get
		{
			return edStr.Inst.GetStr("TipDialogTitleText");
		}
	}

	/// <summary>
	/// As with every entry, the property name and its literal are spelled the same. Changing the
	/// spelling on only one side changes which key is requested.
	/// </summary>
	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string TITAL_ZUI_JIU_EFFECT_TEXT
	{
		get
		{
			return edStr.Inst.GetStr("TITAL_ZUI_JIU_EFFECT_TEXT");
		}
	}

	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string TodayChallengeTime
	{
		get
		{
			return edStr.Inst.GetStr("TodayChallengeTime");
		}
	}

	/// <summary>
	/// The lower-case first letter belongs to both the property name and the key. C# identifiers
	/// are case-sensitive, so MLString.TodayUnionRank would not compile, and TodayChallengeTime
	/// above is an unrelated entry.
	/// </summary>
	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string todayUnionRank
	{
		get
		{
			return edStr.Inst.GetStr("todayUnionRank");
		}
	}

	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string TONG_QIAN
	{
		get
		{
			return edStr.Inst.GetStr("TONG_QIAN");
		}
	}

	/// <summary>
	/// TONG_QIAN_BU_ZU_TIP has the full TONG_QIAN key as its prefix. Each still gets exactly its
	/// own literal, with no fallback from the longer key to the shorter one.
	/// </summary>
	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string TONG_QIAN_BU_ZU_TIP
	{
		get
		{
			return edStr.Inst.GetStr("TONG_QIAN_BU_ZU_TIP");
		}
	}

	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string TONG_QUE_TAI_JIA_CHENG
	{
		get
		{
			return edStr.Inst.GetStr("TONG_QUE_TAI_JIA_CHENG");
		}
	}

	/// <summary>
	/// This is the last entry in the key order. Like todayUnionRank, it starts with a lower-case
	/// letter in both its name and its literal, and reading it costs one GetStr call with no
	/// caching.
	/// </summary>
	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
	public static string totalUnionRank
	{
		get
		{
			return edStr.Inst.GetStr("totalUnionRank");
		}
	}
}
