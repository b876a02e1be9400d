/*
 * Exposes localized display text as static read-only string properties of MLString. Each getter
 * passes a fixed key, spelled exactly like the property's own name, to edStr.Inst.GetStr and
 * returns that result unchanged, so callers write a property name instead of a raw key. Nothing is
 * stored in this class, so every read repeats the lookup through whatever object edStr.Inst yields
 * at that moment. Every property also carries an MLAttribute with Languages = LanguageType.All,
 * Inline = false, and an optional Chinese Example and Note for whoever fills in the text. The
 * getters never read that attribute.
 */
using UnityEngine;

public partial class MLString
{
    /// <summary>
    /// The MLAttribute values are metadata only and do not influence the returned string. Every
    /// entry in this class declares LanguageType.All and Inline = false. An empty Example, as here,
    /// gives no sample text for the key.
    /// </summary>
    [MLAttribute(Languages = LanguageType.All,
        Example="", Inline = false, Note = "") ]
	public static string GT_Test  { 
		// The getter reads edStr.Inst on every call and hands it the literal key. Because the key
		// is a plain string, the compiler cannot check it against the text table. A misspelt
		// literal still compiles, and the mistake only shows up in whatever GetStr returns for an
		// unknown key.
		get{ return edStr.Inst.GetStr("GT_Test"); }
	}

	/// <summary>
	/// The two GT_Three_Level_* entries share a prefix but use independent keys. Editing the text
	/// behind one does not affect the other.
	/// </summary>
	[MLAttribute(Languages = LanguageType.All,
        Example="", Inline = false, Note = "") ]
	public static string GT_Three_Level_Reward  { 
		// The property name and the key literal are kept identical. Renaming only the property
		// leaves the lookup unchanged. Editing only the literal silently points the property at a
		// different entry.
		get{ return edStr.Inst.GetStr("GT_Three_Level_Reward"); }
	}

	[MLAttribute(Languages = LanguageType.All,
        Example="", Inline = false, Note = "") ]
	public static string GT_Three_Level_Task  { 
		get{ return edStr.Inst.GetStr("GT_Three_Level_Task"); }
	}

	/// <summary>
	/// GT_TiaoZhan_DiJiangChuXian and GT_TiaoZhan_DiJiangChuXian2 are separate keys. The trailing 2
	/// is part of the key text, not an index passed to GetStr.
	/// </summary>
	[MLAttribute(Languages = LanguageType.All,
        Example="", Inline = false, Note = "") ]
	public static string GT_TiaoZhan_DiJiangChuXian  { 
		get{ return edStr.Inst.GetStr("GT_TiaoZhan_DiJiangChuXian"); }
	}

	[MLAttribute(Languages = LanguageType.All,
        Example="", Inline = false, Note = "") ]
	public static string GT_TiaoZhan_DiJiangChuXian2  { 
		// This value is returned exactly as GetStr gives it. No trimming, formatting or fallback
		// to the unsuffixed key happens here.
		get{ return edStr.Inst.GetStr("GT_TiaoZhan_DiJiangChuXian2"); }
	}

	[MLAttribute(Languages = LanguageType.All,
        Example="", Inline = false, Note = "") ]
	public static string GT_TiaoZhan_GongJi_Btn  { 
		get{ return edStr.Inst.GetStr("GT_TiaoZhan_GongJi_Btn"); }
	}

	[MLAttribute(Languages = LanguageType.All,
        Example="", Inline = false, Note = "") ]
	public static string GT_TiaoZhan_Sha  { 
		get{ return edStr.Inst.GetStr("GT_TiaoZhan_Sha"); }
	}

	/// <summary>
	/// GT_TiaoZhan_TiShi_1 through _4 are four distinct properties with no indexed accessor. A
	/// caller that wants the nth hint must name the matching property directly, because nothing
	/// here builds the key from a number.
	/// </summary>
	[MLAttribute(Languages = LanguageType.All,
        Example="", Inline = false, Note = "") ]
	public static string GT_TiaoZhan_TiShi_1  { 
		get{ return edStr.Inst.GetStr("GT_TiaoZhan_TiShi_1"); }
	}

	[MLAttribute(Languages = LanguageType.All,
        Example="", Inline = false, Note = "") ]
	public static string GT_TiaoZhan_TiShi_2  { 
		get{ return edStr.Inst.GetStr("GT_TiaoZhan_TiShi_2"); }
	}

	[MLAttribute(Languages = LanguageType.All,
        Example="", Inline = false, Note = "") ]
	public static string GT_TiaoZhan_TiShi_3  { 
		get{ return edStr.Inst.GetStr("GT_TiaoZhan_TiShi_3"); }
	}

	[MLAttribute(Languages = LanguageType.All,
        Example="", Inline = false, Note = "") ]
	public static string GT_TiaoZhan_TiShi_4  { 
		// The numeric suffix is fixed in both the property name and the literal. Adding a fifth
		// hint needs a new property with its own key.
		get{ return edStr.Inst.GetStr("GT_TiaoZhan_TiShi_4"); }
	}

	/// <summary>
	/// This is the first of several GT_T* entries after the GT_TiaoZhan group. Entries sit in
	/// case-insensitive order of their key text, so GT_TiLi follows GT_TiaoZhan_ because "a" sorts
	/// before "l".
	/// </summary>
	[MLAttribute(Languages = LanguageType.All,
        Example="", Inline = false, Note = "") ]
	public static string GT_TiLi_BuZuo  { 
		get{ return edStr.Inst.GetStr("GT_TiLi_BuZuo"); }
	}

	[MLAttribute(Languages = LanguageType.All,
        Example="", Inline = false, Note = "") ]
	public static string GT_TipAfterFreeHire  { 
		// This getter behaves like all the others here: a single lookup with no parameters. Any
		// values a caller wants inside the text must be inserted after this returns.
		get{ return edStr.Inst.GetStr("GT_TipAfterFreeHire"); }
	}

	[MLAttribute(Languages = LanguageType.All,
        Example="", Inline = false, Note = "") ]
	public static string GT_TuPoDesc  { 
		get{ return edStr.Inst.GetStr("GT_TuPoDesc"); }
	}

	[MLAttribute(Languages = LanguageType.All,
        Example="", Inline = false, Note = "") ]
	public static string GT_Upgrade_OpenBox  { 
		get{ return edStr.Inst.GetStr("GT_Upgrade_OpenBox"); }
	}

	[MLAttribute(Languages = LanguageType.All,
        Example="", Inline = false, Note = "") ]
	public static string GT_Victory  { 
		get{ return edStr.Inst.GetStr("GT_Victory"); }
	}

	[MLAttribute(Languages = LanguageType.All,
        Example="", Inline = false, Note = "") ]
	public static string GT_WuJiang_Select  { 
		get{ return edStr.Inst.GetStr("GT_WuJiang_Select"); }
	}

	[MLAttribute(Languages = LanguageType.All,
        Example="", Inline = false, Note = "") ]
	public static string GT_WuQi_Select  { 
		get{ return edStr.Inst.GetStr("GT_WuQi_Select"); }
	}

	[MLAttribute(Languages = LanguageType.All,
        Example="", Inline = false, Note = "") ]
	public static string GT_XiLianDesc  { 
		get{ return edStr.Inst.GetStr("GT_XiLianDesc"); }
	}

	[MLAttribute(Languages = LanguageType.All,
        Example="", Inline = false, Note = "") ]
	public static string GT_XinShouJiangLi  { 
		get{ return edStr.Inst.GetStr("GT_XinShouJiangLi"); }
	}

	[MLAttribute(Languages = LanguageType.All,
        Example="", Inline = false, Note = "") ]
	public static string GT_XinShouLiBao  { 
		get{ return edStr.Inst.GetStr("GT_XinShouLiBao"); }
	}

	[MLAttribute(Languages = LanguageType.All,
        Example="", Inline = false, Note = "") ]
	public static string GT_XunLian_End  { 
		get{ return edStr.Inst.GetStr("GT_XunLian_End"); }
	}

	/// <summary>
	/// This is the first entry with a non-empty Example. The Example shows translators the expected
	/// text, but the getter still returns only what GetStr finds under "GT_Xunlian_Info1".
	/// </summary>
	[MLAttribute(Languages = LanguageType.All,
        Example="进行试炼需要1空位（妖将界面可移除非主卡妖将）", Inline = false, Note = "") ]
	public static string GT_Xunlian_Info1  { 
		// The key keeps the lowercase "lian" exactly as written, while neighbouring keys use
		// "XunLian". Each literal is passed with its own casing.
		get{ return edStr.Inst.GetStr("GT_Xunlian_Info1"); }
	}

	[MLAttribute(Languages = LanguageType.All,
        Example="连击越多灵魂结晶和残魂碎片掉落数量越多", Inline = false, Note = "") ]
	public static string GT_Xunlian_Info2  { 
		get{ return edStr.Inst.GetStr("GT_Xunlian_Info2"); }
	}

	/// <summary>
	/// The Examples of the main-card and vice-card selectors differ only in the bracketed word.
	/// They are still two separate keys, so changing one translation leaves the other as it was.
	/// </summary>
	[MLAttribute(Languages = LanguageType.All,
        Example="选择【主卡】妖将（超鬼之吻试炼可选择六星妖将）", Inline = false, Note = "") ]
	public static string GT_XunLian_SelectMainCard  { 
		get{ return edStr.Inst.GetStr("GT_XunLian_SelectMainCard"); }
	}

	[MLAttribute(Languages = LanguageType.All,
        Example="选择【副卡】妖将（超鬼之吻试炼可选择六星妖将）", Inline = false, Note = "") ]
	public static string GT_XunLian_SelectViceCard  { 
		get{ return edStr.Inst.GetStr("GT_XunLian_SelectViceCard"); }
	}

	[MLAttribute(Languages = LanguageType.All,
        Example="", Inline = false, Note = "") ]
	public static string GT_XunLian_Start  { 
		get{ return edStr.Inst.GetStr("GT_XunLian_Start"); }
	}

	/// <summary>
	/// The Example describes a doubled cost and reward, but this getter only returns text. No cost
	/// or reward is computed here.
	/// </summary>
	[MLAttribute(Languages = LanguageType.All,
        Example="使用加倍：消耗2倍体力，奖励翻倍", Inline = false, Note = "") ]
	public static string GT_XunLian_UseDouble  { 
		get{ return edStr.Inst.GetStr("GT_XunLian_UseDouble"); }
	}

	/// <summary>
	/// GT_Zhang_Jie, with an underscore, is a different key from the GT_ZhangJie&lt;n&gt; family
	/// that follows. Sorting places it first because "_" compares before "J" when case is ignored.
	/// </summary>
	[MLAttribute(Languages = LanguageType.All,
        Example="章节", Inline = false, Note = "") ]
	public static string GT_Zhang_Jie  { 
		get{ return edStr.Inst.GetStr("GT_Zhang_Jie"); }
	}

	/// <summary>
	/// The chapter entries are ordered by key text, not by number. For example, GT_ZhangJie10 comes
	/// right after GT_Zhang_Jie and before GT_ZhangJie11, because the characters "10" are compared
	/// one by one.
	/// </summary>
	[MLAttribute(Languages = LanguageType.All,
        Example="证人·广场", Inline = false, Note = "") ]
	public static string GT_ZhangJie10  { 
		// Each chapter title is its own static property. There is no lookup by chapter number in
		// this class, so code that has a number must map it to a property itself.
		get{ return edStr.Inst.GetStr("GT_ZhangJie10"); }
	}

	[MLAttribute(Languages = LanguageType.All,
        Example="复活·广场", Inline = false, Note = "") ]
	public static string GT_ZhangJie11  { 
		get{ return edStr.Inst.GetStr("GT_ZhangJie11"); }
	}

	[MLAttribute(Languages = LanguageType.All,
        Example="死寂·公寓", Inline = false, Note = "") ]
	public static string GT_ZhangJie12  { 
		get{ return edStr.Inst.GetStr("GT_ZhangJie12"); }
	}

	[MLAttribute(Languages = LanguageType.All,
        Example="死寂·城镇", Inline = false, Note = "") ]
	public static string GT_ZhangJie13  { 
		get{ return edStr.Inst.GetStr("GT_ZhangJie13"); }
	}

	[MLAttribute(Languages = LanguageType.All,
        Example="死寂·医院", Inline = false, Note = "") ]
	public static string GT_ZhangJie14  { 
		get{ return edStr.Inst.GetStr("GT_ZhangJie14"); }
	}

	[MLAttribute(Languages = LanguageType.All,
        Example="死寂·岛屿", Inline = false, Note = "") ]
	public static string GT_ZhangJie15  { 
		get{ return edStr.Inst.GetStr("GT_ZhangJie15"); }
	}

	[MLAttribute(Languages = LanguageType.All,
        Example="死寂·广场", Inline = false, Note = "") ]
	public static string GT_ZhangJie16  { 
		get{ return edStr.Inst.GetStr("GT_ZhangJie16"); }
	}

	[MLAttribute(Languages = LanguageType.All,
        Example="异像·公寓", Inline = false, Note = "") ]
	public static string GT_ZhangJie17  { 
		get{ return edStr.Inst.GetStr("GT_ZhangJie17"); }
	}

	[MLAttribute(Languages = LanguageType.All,
        Example="异像·城镇", Inline = false, Note = "") ]
	public static string GT_ZhangJie18  { 
		get{ return edStr.Inst.GetStr("GT_ZhangJie18"); }
	}

	[MLAttribute(Languages = LanguageType.All,
        Example="异像·医院", Inline = false, Note = "") ]
	public static string GT_ZhangJie19  { 
		get{ return edStr.Inst.GetStr("GT_ZhangJie19"); }
	}

	/// <summary>
	/// GT_ZhangJie2 sits between GT_ZhangJie19 and GT_ZhangJie20 because "2" followed by end-of-key
	/// sorts after "19" and before "20" in text order.
	/// </summary>
	[MLAttribute(Languages = LanguageType.All,
        Example="潜行·公寓", Inline = false, Note = "") ]
	public static string GT_ZhangJie2  { 
		// A new chapter entry needs both a new property and a matching key. Under the ordering
		// used here, it goes where its key text falls, not where its number falls.
		get{ return edStr.Inst.GetStr("GT_ZhangJie2"); }
	}

	[MLAttribute(Languages = LanguageType.All,
        Example="异像·岛屿", Inline = false, Note = "") ]
	public static string GT_ZhangJie20  { 
		get{ return edStr.Inst.GetStr("GT_ZhangJie20"); }
	}

	[MLAttribute(Languages = LanguageType.All,
        Example="异像·广场", Inline = false, Note = "") ]
	public static string GT_ZhangJie21  { 
		get{ return edStr.Inst.GetStr("GT_ZhangJie21"); }
	}

	[MLAttribute(Languages = LanguageType.All,
        Example="凶兆·公寓", Inline = false, Note = "") ]
	public static string GT_ZhangJie22  { 
		get{ return edStr.Inst.GetStr("GT_ZhangJie22"); }
	}

	[MLAttribute(Languages = LanguageType.All,
        Example="凶兆·城镇", Inline = false, Note = "") ]
	public static string GT_ZhangJie23  { 
		get{ return edStr.Inst.GetStr("GT_ZhangJie23"); }
	}

	[MLAttribute(Languages = LanguageType.All,
        Example="凶兆·医院", Inline = false, Note = "") ]
	public static string GT_ZhangJie24  { 
		get{ return edStr.Inst.GetStr("GT_ZhangJie24"); }
	}

	[MLAttribute(Languages = LanguageType.All,
        Example="凶兆·岛屿", Inline = false, Note = "") ]
	public static string GT_ZhangJie25  { 
		get{ return edStr.Inst.GetStr("GT_ZhangJie25"); }
	}

	[MLAttribute(Languages = LanguageType.All,
        Example="凶兆·广场", Inline = false, Note = "") ]
	public static string GT_ZhangJie26  { 
		get{ return edStr.Inst.GetStr("GT_ZhangJie26"); }
	}

	[MLAttribute(Languages = LanguageType.All,
        Example="怨魂·公寓", Inline = false, Note = "") ]
	public static string GT_ZhangJie27  { 
		get{ return edStr.Inst.GetStr("GT_ZhangJie27"); }
	}

	[MLAttribute(Languages = LanguageType.All,
        Example="怨魂·城镇", Inline = false, Note = "") ]
	public static string GT_ZhangJie28  { 
		get{ return edStr.Inst.GetStr("GT_ZhangJie28"); }
	}

	[MLAttribute(Languages = LanguageType.All,
        Example="怨魂·医院", Inline = false, Note = "") ]
	public static string GT_ZhangJie29  { 
		get{ return edStr.Inst.GetStr("GT_ZhangJie29"); }
	}

	/// <summary>
	/// GT_ZhangJie3 follows GT_ZhangJie29 for the same text-order reason: "29" compares before "3"
	/// because "2" is less than "3".
	/// </summary>
	[MLAttribute(Languages = LanguageType.All,
        Example="潜行·城镇", Inline = false, Note = "") ]
	public static string GT_ZhangJie3  { 
		get{ return edStr.Inst.GetStr("GT_ZhangJie3"); }
	}

	[MLAttribute(Languages = LanguageType.All,
        Example="怨魂·岛屿", Inline = false, Note = "") ]
	public static string GT_ZhangJie30  { 
		get{ return edStr.Inst.GetStr("GT_ZhangJie30"); }
	}

	/// <summary>
	/// The remaining single-digit chapters, 4 through 9, sit after GT_ZhangJie30 because each of
	/// their first digits is greater than "3".
	/// </summary>
	[MLAttribute(Languages = LanguageType.All,
        Example="潜行·医院", Inline = false, Note = "") ]
	public static string GT_ZhangJie4  { 
		get{ return edStr.Inst.GetStr("GT_ZhangJie4"); }
	}

	[MLAttribute(Languages = LanguageType.All,
        Example="潜行·岛屿", Inline = false, Note = "") ]
	public static string GT_ZhangJie5  { 
		get{ return edStr.Inst.GetStr("GT_ZhangJie5"); }
	}

	[MLAttribute(Languages = LanguageType.All,
        Example="潜行·广场", Inline = false, Note = "") ]
	public static string GT_ZhangJie6  { 
		get{ return edStr.Inst.GetStr("GT_ZhangJie6"); }
	}

	[MLAttribute(Languages = LanguageType.All,
        Example="证人·公寓", Inline = false, Note = "") ]
	public static string GT_ZhangJie7  { 
		get{ return edStr.Inst.GetStr("GT_ZhangJie7"); }
	}

	[MLAttribute(Languages = LanguageType.All,
        Example="证人·城镇", Inline = false, Note = "") ]
	public static string GT_ZhangJie8  { 
		get{ return edStr.Inst.GetStr("GT_ZhangJie8"); }
	}

	[MLAttribute(Languages = LanguageType.All,
        Example="证人·医院", Inline = false, Note = "") ]
	public static string GT_ZhangJie9  { 
		get{ return edStr.Inst.GetStr("GT_ZhangJie9"); }
	}

	/// <summary>
	/// Short labels like this use exactly the same lookup path as long sentences. Nothing here
	/// limits or shortens the returned text.
	/// </summary>
	[MLAttribute(Languages = LanguageType.All,
        Example="战力", Inline = false, Note = "") ]
	public static string GT_Zhanli  { 
		get{ return edStr.Inst.GetStr("GT_Zhanli"); }
	}

	/// <summary>
	/// The Example is one full sentence, so the stored text for this key is expected to be
	/// displayable on its own, without extra pieces.
	/// </summary>
	[MLAttribute(Languages = LanguageType.All,
        Example="使用许愿召唤，必得不低于双金稀有道具", Inline = false, Note = "") ]
	public static string GT_ZhaoMu_ShiLianZhao  { 
		get{ return edStr.Inst.GetStr("GT_ZhaoMu_ShiLianZhao"); }
	}

	[MLAttribute(Languages = LanguageType.All,
        Example="召唤界面", Inline = false, Note = "") ]
	public static string GT_ZhaoMu_ZhaoMuPage  { 
		get{ return edStr.Inst.GetStr("GT_ZhaoMu_ZhaoMuPage"); }
	}

	[MLAttribute(Languages = LanguageType.All,
        Example="注册", Inline = false, Note = "") ]
	public static string GT_ZhuCe  { 
		get{ return edStr.Inst.GetStr("GT_ZhuCe"); }
	}

	/// <summary>
	/// The GT_ZhuYe_* group maps several shop and menu labels. Their Example values often end with
	/// the same word, but every key is separate, and no shared part is built here.
	/// </summary>
	[MLAttribute(Languages = LanguageType.All,
        Example="便签商店", Inline = false, Note = "") ]
	public static string GT_ZhuYe_BianDui  { 
		get{ return edStr.Inst.GetStr("GT_ZhuYe_BianDui"); }
	}

	[MLAttribute(Languages = LanguageType.All,
        Example="畅吃商店", Inline = false, Note = "") ]
	public static string GT_ZhuYe_ChiBi  { 
		get{ return edStr.Inst.GetStr("GT_ZhuYe_ChiBi"); }
	}

	[MLAttribute(Languages = LanguageType.All,
        Example="地图商店", Inline = false, Note = "") ]
	public static string GT_ZhuYe_DiTu  { 
		get{ return edStr.Inst.GetStr("GT_ZhuYe_DiTu"); }
	}

	[MLAttribute(Languages = LanguageType.All,
        Example="装备商店", Inline = false, Note = "") ]
	public static string GT_ZhuYe_Equip  { 
		get{ return edStr.Inst.GetStr("GT_ZhuYe_Equip"); }
	}

	[MLAttribute(Languages = LanguageType.All,
        Example="高抬", Inline = false, Note = "") ]
	public static string GT_ZhuYe_GaoTui_1  { 
		get{ return edStr.Inst.GetStr("GT_ZhuYe_GaoTui_1"); }
	}

	[MLAttribute(Languages = LanguageType.All,
        Example="幻影商店", Inline = false, Note = "") ]
	public static string GT_ZhuYe_HuanYing  { 
		get{ return edStr.Inst.GetStr("GT_ZhuYe_HuanYing"); }
	}

	[MLAttribute(Languages = LanguageType.All,
        Example="竞技商店", Inline = false, Note = "") ]
	public static string GT_ZhuYe_JingJiChang  { 
		get{ return edStr.Inst.GetStr("GT_ZhuYe_JingJiChang"); }
	}

	[MLAttribute(Languages = LanguageType.All,
        Example="强化", Inline = false, Note = "") ]
	public static string GT_ZhuYe_QiangHua  { 
		get{ return edStr.Inst.GetStr("GT_ZhuYe_QiangHua"); }
	}

	[MLAttribute(Languages = LanguageType.All,
        Example="任务", Inline = false, Note = "") ]
	public static string GT_ZhuYe_RenWu  { 
		get{ return edStr.Inst.GetStr("GT_ZhuYe_RenWu"); }
	}

	[MLAttribute(Languages = LanguageType.All,
        Example="讨伐商店", Inline = false, Note = "") ]
	public static string GT_ZhuYe_TaoFa  { 
		get{ return edStr.Inst.GetStr("GT_ZhuYe_TaoFa"); }
	}

	/// <summary>
	/// GT_ZhuYe_TaoFa and GT_ZhuYe_TaoFa_AnNiu have different keys and different Examples. Choosing
	/// the wrong property returns the other label without any error.
	/// </summary>
	[MLAttribute(Languages = LanguageType.All,
        Example="讨伐", Inline = false, Note = "") ]
	public static string GT_ZhuYe_TaoFa_AnNiu  { 
		get{ return edStr.Inst.GetStr("GT_ZhuYe_TaoFa_AnNiu"); }
	}

	/// <summary>
	/// The Example contains full-width Chinese quotation marks. These are ordinary characters in a
	/// C# string literal and need no escaping, unlike ASCII double quotes.
	/// </summary>
	[MLAttribute(Languages = LanguageType.All,
        Example="没稀有卡、没自由魂玉、道具，“有几率开出”。", Inline = false, Note = "") ]
	public static string GT_ZhuYe_TaoFa_JieShao  { 
		get{ return edStr.Inst.GetStr("GT_ZhuYe_TaoFa_JieShao"); }
	}

	/// <summary>
	/// This entry has a non-empty Note, which gives context about where the text appears. As with
	/// Example, the Note is attribute data only and is not returned by the getter.
	/// </summary>
	[MLAttribute(Languages = LanguageType.All,
        Example="点击角色查看信息", Inline = false, Note = "主界面首次登陆提示") ]
	public static string GT_ZhuYe_TiShiZhuJiang  { 
		get{ return edStr.Inst.GetStr("GT_ZhuYe_TiShiZhuJiang"); }
	}

	[MLAttribute(Languages = LanguageType.All,
        Example="召唤", Inline = false, Note = "") ]
	public static string GT_ZhuYe_ZhaoMu  { 
		get{ return edStr.Inst.GetStr("GT_ZhuYe_ZhaoMu"); }
	}

	/// <summary>
	/// Keys change style here from the GT_ prefix to all-caps words joined by underscores. The
	/// ordering stays case-insensitive, so GUAN_BI follows GT_ because "T" comes before "U".
	/// </summary>
	[MLAttribute(Languages = LanguageType.All,
        Example="关闭", Inline = false, Note = "") ]
	public static string GUAN_BI  { 
		get{ return edStr.Inst.GetStr("GUAN_BI"); }
	}

	/// <summary>
	/// The Note gives translators usage context. The getter is unaffected and returns only the
	/// GUAN_KA entry.
	/// </summary>
	[MLAttribute(Languages = LanguageType.All,
        Example="卡片修习开启", Inline = false, Note = "图鉴翻页提示语") ]
	public static string GUAN_KA  { 
		get{ return edStr.Inst.GetStr("GUAN_KA"); }
	}

	/// <summary>
	/// GuanDiDiaoLuo comes after GUAN_KA because, with case ignored, "_" (0x5F) sorts before "d"
	/// (0x64) at the fifth character.
	/// </summary>
	[MLAttribute(Languages = LanguageType.All,
        Example="关底掉落", Inline = false, Note = "") ]
	public static string GuanDiDiaoLuo  { 
		get{ return edStr.Inst.GetStr("GuanDiDiaoLuo"); }
	}

	[MLAttribute(Languages = LanguageType.All,
        Example="目前还没有好友哦", Inline = false, Note = "") ]
	public static string HAI_MEI_YOU_HAO_YOU  { 
		get{ return edStr.Inst.GetStr("HAI_MEI_YOU_HAO_YOU"); }
	}

	[MLAttribute(Languages = LanguageType.All,
        Example="哦哦~还需要1位好友", Inline = false, Note = "") ]
	public static string HAI_XU_QIAN_DAO  { 
		get{ return edStr.Inst.GetStr("HAI_XU_QIAN_DAO"); }
	}

	[MLAttribute(Languages = LanguageType.All,
        Example="还需 掠杀 战功", Inline = false, Note = "") ]
	public static string HaiXu_ZhanGong  { 
		get{ return edStr.Inst.GetStr("HaiXu_ZhanGong"); }
	}

	[MLAttribute(Languages = LanguageType.All,
        Example="至少需要一次通关才能收益", Inline = false, Note = "") ]
	public static string HanXianDi_ShouYu  { 
		get{ return edStr.Inst.GetStr("HanXianDi_ShouYu"); }
	}

	/// <summary>
	/// The HAO_YOU* and HaoYou* keys are interleaved by case-insensitive order. Their differing
	/// case is part of each literal, and each is passed to GetStr exactly as written.
	/// </summary>
	[MLAttribute(Languages = LanguageType.All,
        Example="好友", Inline = false, Note = "") ]
	public static string HAO_YOU  { 
		get{ return edStr.Inst.GetStr("HAO_YOU"); }
	}

	[MLAttribute(Languages = LanguageType.All,
        Example="好友酒充足，无法购买", Inline = false, Note = "") ]
	public static string HAO_YOU_JING_JIU  { 
		get{ return edStr.Inst.GetStr("HAO_YOU_JING_JIU"); }
	}

	[MLAttribute(Languages = LanguageType.All,
        Example="该好友没有可用道具哦～", Inline = false, Note = "") ]
	public static string HAO_YOU_NOITEM  { 
		get{ return edStr.Inst.GetStr("HAO_YOU_NOITEM"); }
	}

	[MLAttribute(Languages = LanguageType.All,
        Example="好友已达上限", Inline = false, Note = "") ]
	public static string HAO_YOU_SHANG_XIAN_ZHI  { 
		get{ return edStr.Inst.GetStr("HAO_YOU_SHANG_XIAN_ZHI"); }
	}

	/// <summary>
	/// HAO_YOU_SHU and HaoYou_HaoYouShu share the same Example text but are independent keys.
	/// Translations may diverge, and updating one does not update the other.
	/// </summary>
	[MLAttribute(Languages = LanguageType.All,
        Example="好友数", Inline = false, Note = "") ]
	public static string HAO_YOU_SHU  { 
		get{ return edStr.Inst.GetStr("HAO_YOU_SHU"); }
	}

	[MLAttribute(Languages = LanguageType.All,
        Example="可用酒不足，无法邀请，请添加新朋友获取更多酒吧~", Inline = false, Note = "") ]
	public static string HAO_YOU_YAO_QING_SHANG_XIAN  { 
		get{ return edStr.Inst.GetStr("HAO_YOU_YAO_QING_SHANG_XIAN"); }
	}

	[MLAttribute(Languages = LanguageType.All,
        Example="点击选中好友使用其队长卡", Inline = false, Note = "") ]
	public static string HaoYou_DianJiYaoQing  { 
		get{ return edStr.Inst.GetStr("HaoYou_DianJiYaoQing"); }
	}

	[MLAttribute(Languages = LanguageType.All,
        Example="发送邀请码", Inline = false, Note = "") ]
	public static string HaoYou_FaSongYaoQingMa  { 
		get{ return edStr.Inst.GetStr("HaoYou_FaSongYaoQingMa"); }
	}

	[MLAttribute(Languages = LanguageType.All,
        Example="好友数", Inline = false, Note = "") ]
	public static string HaoYou_HaoYouShu  { 
		get{ return edStr.Inst.GetStr("HaoYou_HaoYouShu"); }
	}

	/// <summary>
	/// The Example is a literal time range, not a template. The getter returns whatever is stored
	/// under the key and computes no times itself.
	/// </summary>
	[MLAttribute(Languages = LanguageType.All,
        Example="11月21日 18:59-11月22日2:00", Inline = false, Note = "") ]
	public static string HaoYou_ZuiJiuDu  { 
		get{ return edStr.Inst.GetStr("HaoYou_ZuiJiuDu"); }
	}

	/// <summary>
	/// The five HAPPEN_* entries each return one short fragment. Nothing here chooses between them
	/// by elapsed time or joins a number onto the text, so both jobs fall to the calling code.
	/// </summary>
	[MLAttribute(Languages = LanguageType.All,
        Example="天前", Inline = false, Note = "") ]
	public static string HAPPEN_DAY_QIAN  { 
		get{ return edStr.Inst.GetStr("HAPPEN_DAY_QIAN"); }
	}

	[MLAttribute(Languages = LanguageType.All,
        Example="小时前", Inline = false, Note = "") ]
	public static string HAPPEN_HOUR_QIAN  { 
		get{ return edStr.Inst.GetStr("HAPPEN_HOUR_QIAN"); }
	}

	[MLAttribute(Languages = LanguageType.All,
        Example="分钟前", Inline = false, Note = "") ]
	public static string HAPPEN_MINITER_QIAN  { 
		get{ return edStr.Inst.GetStr("HAPPEN_MINITER_QIAN"); }
	}

	[MLAttribute(Languages = LanguageType.All,
        Example="秒前", Inline = false, Note = "") ]
	public static string HAPPEN_SECOND_QIAN  { 
		get{ return edStr.Inst.GetStr("HAPPEN_SECOND_QIAN"); }
	}

	[MLAttribute(Languages = LanguageType.All,
        Example="昨天", Inline = false, Note = "") ]
	public static string HAPPEN_ZUO_TIAN  { 
		// HAPPEN_ZUO_TIAN breaks the *_QIAN pattern of its neighbours but uses the same plain
		// lookup.
		get{ return edStr.Inst.GetStr("HAPPEN_ZUO_TIAN"); }
	}

	[MLAttribute(Languages = LanguageType.All,
        Example="困难", Inline = false, Note = "") ]
	public static string Hard  { 
		get{ return edStr.Inst.GetStr("Hard"); }
	}

	[MLAttribute(Languages = LanguageType.All,
        Example="合成宝物", Inline = false, Note = "") ]
	public static string HE_CHENG_BAO_WU  { 
		get{ return edStr.Inst.GetStr("HE_CHENG_BAO_WU"); }
	}

	[MLAttribute(Languages = LanguageType.All,
        Example="出售", Inline = false, Note = "") ]
	public static string HeCheng_ChuShou  { 
		get{ return edStr.Inst.GetStr("HeCheng_ChuShou"); }
	}

	/// <summary>
	/// The Note asks that the template not be changed, and the Example pairs text with a number.
	/// The getter returns the stored template as-is and substitutes no count.
	/// </summary>
	[MLAttribute(Languages = LanguageType.All,
        Example="拥有数 6", Inline = false, Note = "常用，不要改模板") ]
	public static string HoldNum  { 
		get{ return edStr.Inst.GetStr("HoldNum"); }
	}

	[MLAttribute(Languages = LanguageType.All,
        Example="新春福利 红包 任务", Inline = false, Note = "") ]
	public static string HONG_BAO  { 
		get{ return edStr.Inst.GetStr("HONG_BAO"); }
	}

	/// <summary>
	/// HONG_BAO_2 and HONG_BAO_3 return separate fragments of one message. Nothing here
	/// concatenates them or inserts the quantities between them.
	/// </summary>
	[MLAttribute(Languages = LanguageType.All,
        Example="恭喜你，获得", Inline = false, Note = "") ]
	public static string HONG_BAO_2  { 
		get{ return edStr.Inst.GetStr("HONG_BAO_2"); }
	}

	[MLAttribute(Languages = LanguageType.All,
        Example="个红包和", Inline = false, Note = "") ]
	public static string HONG_BAO_3  { 
		get{ return edStr.Inst.GetStr("HONG_BAO_3"); }
	}

	[MLAttribute(Languages = LanguageType.All,
        Example="后", Inline = false, Note = "") ]
	public static string HOU  { 
		get{ return edStr.Inst.GetStr("HOU"); }
	}

	/// <summary>
	/// HP_MAX carries the same don't-change-template Note as HoldNum. The property simply returns
	/// the stored string, whose content is meant to stay stable.
	/// </summary>
	[MLAttribute(Languages = LanguageType.All,
        Example="HP上限", Inline = false, Note = "常用，不要改模板") ]
	public static string HP_MAX  { 
		get{ return edStr.Inst.GetStr("HP_MAX"); }
	}

	[MLAttribute(Languages = LanguageType.All,
        Example="魂符", Inline = false, Note = "") ]
	public static string HU_FU  { 
		get{ return edStr.Inst.GetStr("HU_FU"); }
	}

	[MLAttribute(Languages = LanguageType.All,
        Example="魂符异览", Inline = false, Note = "") ]
	public static string HU_FU_YI_LAN  { 
		get{ return edStr.Inst.GetStr("HU_FU_YI_LAN"); }
	}

	[MLAttribute(Languages = LanguageType.All,
        Example="幻影图鉴", Inline = false, Note = "") ]
	public static string HUAN_YI_PI  { 
		get{ return edStr.Inst.GetStr("HUAN_YI_PI"); }
	}

	[MLAttribute(Languages = LanguageType.All,
        Example="魂符合成", Inline = false, Note = "") ]
	public static string HuFu_HeCheng  { 
		get{ return edStr.Inst.GetStr("HuFu_HeCheng"); }
	}

	/// <summary>
	/// Hui_Fu_Later and HUI_FU_N_TI_LI differ in casing as well as in words. Each key literal is
	/// sent with its own exact casing, and they sort together only because the order ignores case.
	/// </summary>
	[MLAttribute(Languages = LanguageType.All,
        Example="后回复1体力", Inline = false, Note = "") ]
	public static string Hui_Fu_Later  { 
		get{ return edStr.Inst.GetStr("Hui_Fu_Later"); }
	}

	[MLAttribute(Languages = LanguageType.All,
        Example="回复体力", Inline = false, Note = "常用，不要改模板") ]
	public static string HUI_FU_N_TI_LI  { 
		get{ return edStr.Inst.GetStr("HUI_FU_N_TI_LI"); }
	}

	[MLAttribute(Languages = LanguageType.All,
        Example="回复速度增加", Inline = false, Note = "常用，不要改模板") ]
	public static string HUI_FU_SU_DU_ZEN_JIA  { 
		get{ return edStr.Inst.GetStr("HUI_FU_SU_DU_ZEN_JIA"); }
	}

	[MLAttribute(Languages = LanguageType.All,
        Example="合击技能：魂符－攻击的伤害加强", Inline = false, Note = "") ]
	public static string HUI_HE  { 
		get{ return edStr.Inst.GetStr("HUI_HE"); }
	}

	[MLAttribute(Languages = LanguageType.All,
        Example="灵魂结晶", Inline = false, Note = "") ]
	public static string HUI_JING  { 
		get{ return edStr.Inst.GetStr("HUI_JING"); }
	}

	/// <summary>
	/// The Example and Note contain \n escapes. In these regular C# string literals they become
	/// newline characters, so the sample text spans three lines.
	/// </summary>
	[MLAttribute(Languages = LanguageType.All,
        Example="一人有两张相同妖将\n差满的妖将无反复数\n灵魂不足", Inline = false, Note = "合击部分判断合击条件\n解决重复的长文字同行问题") ]
	public static string HUI_MAN  { 
		// The getter returns the stored text without splitting it on newlines. Any line handling
		// is left to whatever displays the string.
		get{ return edStr.Inst.GetStr("HUI_MAN"); }
	}

	[MLAttribute(Languages = LanguageType.All,
        Example="魂玉", Inline = false, Note = "") ]
	public static string HunYu  { 
		get{ return edStr.Inst.GetStr("HunYu"); }
	}

	[MLAttribute(Languages = LanguageType.All,
        Example="魂玉不足", Inline = false, Note = "") ]
	public static string HunYuBuZu  { 
		get{ return edStr.Inst.GetStr("HunYuBuZu"); }
	}

	[MLAttribute(Languages = LanguageType.All,
        Example="获得宝物", Inline = false, Note = "") ]
	public static string HUO_DE_BAO_WU  { 
		get{ return edStr.Inst.GetStr("HUO_DE_BAO_WU"); }
	}

	/// <summary>
	/// HUO_DE_CARD_1 and HUO_DE_CARD_2 return two fragments. The card count that goes between them
	/// must be supplied and joined by the caller.
	/// </summary>
	[MLAttribute(Languages = LanguageType.All,
        Example="获得", Inline = false, Note = "") ]
	public static string HUO_DE_CARD_1  { 
		get{ return edStr.Inst.GetStr("HUO_DE_CARD_1"); }
	}

	[MLAttribute(Languages = LanguageType.All,
        Example="张", Inline = false, Note = "") ]
	public static string HUO_DE_CARD_2  { 
		get{ return edStr.Inst.GetStr("HUO_DE_CARD_2"); }
	}

	[MLAttribute(Languages = LanguageType.All,
        Example="卡片修习已达上限。", Inline = false, Note = "") ]
	public static string HUO_DE_CARD_MAX_1  { 
		get{ return edStr.Inst.GetStr("HUO_DE_CARD_MAX_1"); }
	}

	/// <summary>
	/// The Example contains a literal X, but the getter performs no replacement. The stored text is
	/// returned exactly as GetStr provides it.
	/// </summary>
	[MLAttribute(Languages = LanguageType.All,
        Example="获得成尺X傻", Inline = false, Note = "") ]
	public static string HUO_DE_CHENG_CHI  { 
		get{ return edStr.Inst.GetStr("HUO_DE_CHENG_CHI"); }
	}

	[MLAttribute(Languages = LanguageType.All,
        Example="获得道具", Inline = false, Note = "") ]
	public static string HUO_DE_DAO_JU_1  { 
		get{ return edStr.Inst.GetStr("HUO_DE_DAO_JU_1"); }
	}

	[MLAttribute(Languages = LanguageType.All,
        Example="获得修练精力", Inline = false, Note = "") ]
	public static string HUO_DE_EXP_1  { 
		get{ return edStr.Inst.GetStr("HUO_DE_EXP_1"); }
	}

	[MLAttribute(Languages = LanguageType.All,
        Example="获得少女羁绊", Inline = false, Note = "") ]
	public static string HUO_DE_JI_FEN  { 
		get{ return edStr.Inst.GetStr("HUO_DE_JI_FEN"); }
	}

	/// <summary>
	/// The *_MAX_1 entries (card, jun ling, ti li) are separate keys with parallel Examples.
	/// Nothing here picks among them by resource type.
	/// </summary>
	[MLAttribute(Languages = LanguageType.All,
        Example="军令已达上限。", Inline = false, Note = "") ]
	public static string HUO_DE_JUN_LING_MAX_1  { 
		get{ return edStr.Inst.GetStr("HUO_DE_JUN_LING_MAX_1"); }
	}

	[MLAttribute(Languages = LanguageType.All,
        Example="获得免费元宝", Inline = false, Note = "") ]
	public static string HUO_DE_MIAN_FEI_YUAN_BAO  { 
		get{ return edStr.Inst.GetStr("HUO_DE_MIAN_FEI_YUAN_BAO"); }
	}

	[MLAttribute(Languages = LanguageType.All,
        Example="获得战功", Inline = false, Note = "") ]
	public static string HUO_DE_N_ZHAN_GONG  { 
		get{ return edStr.Inst.GetStr("HUO_DE_N_ZHAN_GONG"); }
	}

	[MLAttribute(Languages = LanguageType.All,
        Example="获得声望", Inline = false, Note = "") ]
	public static string HUO_DE_SHENG_WANG  { 
		get{ return edStr.Inst.GetStr("HUO_DE_SHENG_WANG"); }
	}

	[MLAttribute(Languages = LanguageType.All,
        Example="获得魂符", Inline = false, Note = "") ]
	public static string HUO_DE_SOUL_1  { 
		get{ return edStr.Inst.GetStr("HUO_DE_SOUL_1"); }
	}

	[MLAttribute(Languages = LanguageType.All,
        Example="获得妖将碎片", Inline = false, Note = "") ]
	public static string HUO_DE_SUI_PIAN  { 
		get{ return edStr.Inst.GetStr("HUO_DE_SUI_PIAN"); }
	}

	[MLAttribute(Languages = LanguageType.All,
        Example="体力已达上限。", Inline = false, Note = "") ]
	public static string HUO_DE_TI_LI_MAX_1  { 
		// Like every getter in this class, this one takes no arguments and has no side effects in
		// the code shown beyond the GetStr call.
		get{ return edStr.Inst.GetStr("HUO_DE_TI_LI_MAX_1"); }
	}

	[MLAttribute(Languages = LanguageType.All,
        Example="获得铜钱", Inline = false, Note = "") ]
	public static string HUO_DE_TONG_QIAN_1  { 
		get{ return edStr.Inst.GetStr("HUO_DE_TONG_QIAN_1"); }
	}

	/// <summary>
	/// This is the last entry in this declaration. A new key sorting after HUO_DE_TONG_SHUAI_1
	/// would be placed below it to keep the case-insensitive key order.
	/// </summary>
	[MLAttribute(Languages = LanguageType.All,
        Example="获得铜锤", Inline = false, Note = "") ]
	public static string HUO_DE_TONG_SHUAI_1  { 
		get{ return edStr.Inst.GetStr("HUO_DE_TONG_SHUAI_1"); }
	}
}
