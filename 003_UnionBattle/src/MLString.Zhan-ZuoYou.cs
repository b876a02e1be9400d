/*
 * Supplies localized display text through static read-only string properties on the partial class
 * MLString. Most getters pass a key that is spelled exactly like the property name to
 * edStr.Inst.GetStr and return whatever that lookup gives. The last nine properties instead hold
 * their text in the getter, choose it by comparing GameConfig.Language against six language values
 * in a fixed order, and fall back to string.Empty. No getter caches its result, so a change of
 * GameConfig.Language or of the table behind edStr.Inst shows up on the next read.
 */
using System;

public partial class MLString
{
    /// <summary>
    /// The attribute on every property here has Languages = LanguageType.All with empty Note and
    /// Example. Inline = true appears only on the nine properties near the end whose text is
    /// written in code.
    /// </summary>
    [MLAttribute(Languages = LanguageType.All, Note="", Example="")]
    public static string ZHAN_GONG_PAI_HANG
    {
        // The key is a literal that must match the table entry character for character; renaming
        // the property alone does not change which entry is read.
        get { return edStr.Inst.GetStr("ZHAN_GONG_PAI_HANG"); }
    }
	
    [MLAttribute(Languages = LanguageType.All, Note="", Example="")]
    public static string ZHAN_JI
    {
        // A fresh GetStr call is made on every read, so the returned text follows whatever
        // edStr.Inst holds at that moment.
        get { return edStr.Inst.GetStr("ZHAN_JI"); }
    }
	
    [MLAttribute(Languages = LanguageType.All, Note="", Example="")]
    public static string ZHAN_LI
    {
        get { return edStr.Inst.GetStr("ZHAN_LI"); }
    }
	
    [MLAttribute(Languages = LanguageType.All, Note="", Example="")]
    public static string ZHAN_LI_COLOR
    {
        // ZHAN_LI and ZHAN_LI_COLOR read two separate keys; one is not derived from the other
        // here.
        get { return edStr.Inst.GetStr("ZHAN_LI_COLOR"); }
    }
	
    [MLAttribute(Languages = LanguageType.All, Note="", Example="")]
    public static string ZHAN_LI_ZHAN_BI
    {
        get { return edStr.Inst.GetStr("ZHAN_LI_ZHAN_BI"); }
    }
	
    [MLAttribute(Languages = LanguageType.All, Note="", Example="")]
    public static string ZHAN_LING_JIANG_LI
    {
        get { return edStr.Inst.GetStr("ZHAN_LING_JIANG_LI"); }
    }
	
    [MLAttribute(Languages = LanguageType.All, Note="", Example="")]
    public static string ZHAN_YI_MEI_RI_JIANG_LI
    {
        // Keys are case-sensitive literals, so a key written in a different case is a different
        // lookup.
        get { return edStr.Inst.GetStr("ZHAN_YI_MEI_RI_JIANG_LI"); }
    }
	
    [MLAttribute(Languages = LanguageType.All, Note="", Example="")]
    public static string ZHAN_YOU_DU_1
    {
        // ZHAN_YOU_DU_1 through ZHAN_YOU_DU_6 are six independent properties with no indexer over
        // them. A caller picking one by number must map the number to a property itself, and a
        // seventh entry needs both a new property and a new key.
        get { return edStr.Inst.GetStr("ZHAN_YOU_DU_1"); }
    }
	
    [MLAttribute(Languages = LanguageType.All, Note="", Example="")]
    public static string ZHAN_YOU_DU_2
    {
        get { return edStr.Inst.GetStr("ZHAN_YOU_DU_2"); }
    }
	
    [MLAttribute(Languages = LanguageType.All, Note="", Example="")]
    public static string ZHAN_YOU_DU_3
    {
        get { return edStr.Inst.GetStr("ZHAN_YOU_DU_3"); }
    }
	
    [MLAttribute(Languages = LanguageType.All, Note="", Example="")]
    public static string ZHAN_YOU_DU_4
    {
        get { return edStr.Inst.GetStr("ZHAN_YOU_DU_4"); }
    }

    [MLAttribute(Languages = LanguageType.All, Note="", Example="")]
    public static string ZHAN_YOU_DU_5
    {
        get { return edStr.Inst.GetStr("ZHAN_YOU_DU_5"); }
    }
	
    [MLAttribute(Languages = LanguageType.All, Note="", Example="")]
    public static string ZHAN_YOU_DU_6
    {
        get { return edStr.Inst.GetStr("ZHAN_YOU_DU_6"); }
    }
	
    [MLAttribute(Languages = LanguageType.All, Note="", Example="")]
    public static string ZHANG_DAN
    {
        // The key "ZHANG_DAN" differs from "ZHAN_*" only by a letter, so a typo in either literal
        // silently reads the other family.
        get { return edStr.Inst.GetStr("ZHANG_DAN"); }
    }
	
    [MLAttribute(Languages = LanguageType.All, Note="", Example="")]
    public static string ZHANG_HAO
    {
        get { return edStr.Inst.GetStr("ZHANG_HAO"); }
    }
	
    [MLAttribute(Languages = LanguageType.All, Note="", Example="")]
    public static string ZHANG_HAO_TI_SHI
    {
        get { return edStr.Inst.GetStr("ZHANG_HAO_TI_SHI"); }
    }
	
    [MLAttribute(Languages = LanguageType.All, Note="", Example="")]
    public static string ZHANG_JIE_JIN_DU
    {
        get { return edStr.Inst.GetStr("ZHANG_JIE_JIN_DU"); }
    }
	
    [MLAttribute(Languages = LanguageType.All, Note="", Example="")]
    public static string ZhanLing_XiaoGuo
    {
        // This key mixes upper and lower case, and the literal keeps that exact casing.
        get { return edStr.Inst.GetStr("ZhanLing_XiaoGuo"); }
    }
	
    [MLAttribute(Languages = LanguageType.All, Note="", Example="")]
    public static string ZhanYi_DianJiJingRu
    {
        get { return edStr.Inst.GetStr("ZhanYi_DianJiJingRu"); }
    }
	
    [MLAttribute(Languages = LanguageType.All, Note="", Example="")]
    public static string ZHAO_MU
    {
        get { return edStr.Inst.GetStr("ZHAO_MU"); }
    }
	
    [MLAttribute(Languages = LanguageType.All, Note="", Example="")]
    public static string ZHAO_MU_AFTER_TIMES_FREE
    {
        // ZHAO_MU_AFTER_TIMES_FREE and ZHAO_MU_AFTER_TIMES_FREE_1 are distinct keys; the suffix is
        // part of the key, not an argument.
        get { return edStr.Inst.GetStr("ZHAO_MU_AFTER_TIMES_FREE"); }
    }
	
    [MLAttribute(Languages = LanguageType.All, Note="", Example="")]
    public static string ZHAO_MU_AFTER_TIMES_FREE_1
    {
        get { return edStr.Inst.GetStr("ZHAO_MU_AFTER_TIMES_FREE_1"); }
    }
	
    [MLAttribute(Languages = LanguageType.All, Note="", Example="")]
    public static string ZHAO_MU_HUA_FEI_YUAN_BAO
    {
        get { return edStr.Inst.GetStr("ZHAO_MU_HUA_FEI_YUAN_BAO"); }
    }
	
    [MLAttribute(Languages = LanguageType.All, Note="", Example="")]
    public static string ZHAO_MU_WU_JIANG_YI_MANG
    {
        get { return edStr.Inst.GetStr("ZHAO_MU_WU_JIANG_YI_MANG"); }
    }
	
    [MLAttribute(Languages = LanguageType.All, Note="", Example="")]
    public static string ZhaoMu_2
    {
        // Same pattern: the property name is passed unchanged as the key.
        get { return edStr.Inst.GetStr("ZhaoMu_2"); }
    }
	
    [MLAttribute(Languages = LanguageType.All, Note="", Example="")]
    public static string ZhaoMu_Tip
    {
        get { return edStr.Inst.GetStr("ZhaoMu_Tip"); }
    }
	
    [MLAttribute(Languages = LanguageType.All, Note="", Example="")]
    public static string ZhaoMuLing_BuZu
    {
        get { return edStr.Inst.GetStr("ZhaoMuLing_BuZu"); }
    }
	
    [MLAttribute(Languages = LanguageType.All, Note="", Example="")]
    public static string ZhaoMuLing_ShiYong_1
    {
        // ZhaoMuLing_ShiYong_1 and ZhaoMuLing_ShiYong_2 are two separate entries, each fetched on
        // its own.
        get { return edStr.Inst.GetStr("ZhaoMuLing_ShiYong_1"); }
    }
	
    [MLAttribute(Languages = LanguageType.All, Note="", Example="")]
    public static string ZhaoMuLing_ShiYong_2
    {
        get { return edStr.Inst.GetStr("ZhaoMuLing_ShiYong_2"); }
    }
	
    [MLAttribute(Languages = LanguageType.All, Note="", Example="")]
    public static string ZHE_KOU
    {
        get { return edStr.Inst.GetStr("ZHE_KOU"); }
    }
	
    [MLAttribute(Languages = LanguageType.All, Note="", Example="")]
    public static string ZHEN_RONG
    {
        get { return edStr.Inst.GetStr("ZHEN_RONG"); }
    }
	
    [MLAttribute(Languages = LanguageType.All, Note="", Example="")]
    public static string ZHEN_XING
    {
        get { return edStr.Inst.GetStr("ZHEN_XING"); }
    }
	
    [MLAttribute(Languages = LanguageType.All, Note="", Example="")]
    public static string ZhengRong_Tishi
    {
        get { return edStr.Inst.GetStr("ZhengRong_Tishi"); }
    }
	
    [MLAttribute(Languages = LanguageType.All, Note="", Example="")]
    public static string zhenrong_message
    {
        // This key is all lower case, and the lookup uses it as written, so it is not
        // interchangeable with an upper-case spelling.
        get { return edStr.Inst.GetStr("zhenrong_message"); }
    }
	
    [MLAttribute(Languages = LanguageType.All, Note="", Example="")]
    public static string ZHI_XING
    {
        get { return edStr.Inst.GetStr("ZHI_XING"); }
    }
	
    [MLAttribute(Languages = LanguageType.All, Note="", Example="")]
    public static string ZhifuName
    {
        get { return edStr.Inst.GetStr("ZhifuName"); }
    }
	
    [MLAttribute(Languages = LanguageType.All, Note="", Example="")]
    public static string ZhifuNameDesc1
    {
        // ZhifuNameDesc1 to ZhifuNameDesc3 are three separate keys read one by one; nothing here
        // joins them.
        get { return edStr.Inst.GetStr("ZhifuNameDesc1"); }
    }
	
    [MLAttribute(Languages = LanguageType.All, Note="", Example="")]
    public static string ZhifuNameDesc2
    {
        get { return edStr.Inst.GetStr("ZhifuNameDesc2"); }
    }
	
    [MLAttribute(Languages = LanguageType.All, Note="", Example="")]
    public static string ZhifuNameDesc3
    {
        get { return edStr.Inst.GetStr("ZhifuNameDesc3"); }
    }
	
    [MLAttribute(Languages = LanguageType.All, Note="", Example="")]
    public static string ZHONG_WEN_DOU_HAO
    {
        // Even short fixed text such as these two entries is taken from the table rather than
        // written in code, so it can differ per language table.
        get { return edStr.Inst.GetStr("ZHONG_WEN_DOU_HAO"); }
    }
	
    [MLAttribute(Languages = LanguageType.All, Note="", Example="")]
    public static string ZHONG_WEN_MAO_HAO
    {
        get { return edStr.Inst.GetStr("ZHONG_WEN_MAO_HAO"); }
    }
	
    [MLAttribute(Languages = LanguageType.All, Note="", Example="")]
    public static string ZHU_CE_ZHANG_HAO
    {
        get { return edStr.Inst.GetStr("ZHU_CE_ZHANG_HAO"); }
    }
	
    [MLAttribute(Languages = LanguageType.All, Note="", Example="")]
    public static string Zhu_Che
    {
        get { return edStr.Inst.GetStr("Zhu_Che"); }
    }
	
    [MLAttribute(Languages = LanguageType.All, Note="", Example="")]
    public static string ZHU_JIANG_QUAN_SHU_XING
    {
        get { return edStr.Inst.GetStr("ZHU_JIANG_QUAN_SHU_XING"); }
    }
	
    [MLAttribute(Languages = LanguageType.All, Note="", Example="")]
    public static string ZHU_YAN_XIANG_XI_CHUANGGUAN
    {
        // The ZHU_YAN_XIANG_XI_* group shares a prefix only by naming; each getter reads its own
        // full key, and no shared prefix string is built.
        get { return edStr.Inst.GetStr("ZHU_YAN_XIANG_XI_CHUANGGUAN"); }
    }
	
    [MLAttribute(Languages = LanguageType.All, Note="", Example="")]
    public static string ZHU_YAN_XIANG_XI_JINGJICHANG
    {
        get { return edStr.Inst.GetStr("ZHU_YAN_XIANG_XI_JINGJICHANG"); }
    }
	
    [MLAttribute(Languages = LanguageType.All, Note="", Example="")]
    public static string ZHU_YAN_XIANG_XI_JUEXING
    {
        get { return edStr.Inst.GetStr("ZHU_YAN_XIANG_XI_JUEXING"); }
    }

    [MLAttribute(Languages = LanguageType.All, Note="", Example="")]
    public static string ZHU_YAN_XIANG_XI_QIANDAO
    {
        get { return edStr.Inst.GetStr("ZHU_YAN_XIANG_XI_QIANDAO"); }
    }
	
    [MLAttribute(Languages = LanguageType.All, Note="", Example="")]
    public static string ZHU_YAN_XIANG_XI_QIANGHUA
    {
        get { return edStr.Inst.GetStr("ZHU_YAN_XIANG_XI_QIANGHUA"); }
    }
	
    [MLAttribute(Languages = LanguageType.All, Note="", Example="")]
    public static string ZHU_YAN_XIANG_XI_RICHANG
    {
        get { return edStr.Inst.GetStr("ZHU_YAN_XIANG_XI_RICHANG"); }
    }
	
    [MLAttribute(Languages = LanguageType.All, Note="", Example="")]
    public static string ZHU_YAN_XIANG_XI_TAOFA
    {
        get { return edStr.Inst.GetStr("ZHU_YAN_XIANG_XI_TAOFA"); }
    }
	
    [MLAttribute(Languages = LanguageType.All, Note="", Example="")]
    public static string ZHU_YAN_XIANG_XI_TIAOZHAN
    {
        get { return edStr.Inst.GetStr("ZHU_YAN_XIANG_XI_TIAOZHAN"); }
    }
	
    [MLAttribute(Languages = LanguageType.All, Note="", Example="")]
    public static string ZHU_YAN_XIANG_XI_YAOQING
    {
        get { return edStr.Inst.GetStr("ZHU_YAN_XIANG_XI_YAOQING"); }
    }
	
    [MLAttribute(Languages = LanguageType.All, Note="", Example="")]
    public static string ZHU_YAN_XIANG_XI_ZHAOMU
    {
        get { return edStr.Inst.GetStr("ZHU_YAN_XIANG_XI_ZHAOMU"); }
    }
	
    [MLAttribute(Languages = LanguageType.All, Note="", Example="")]
    public static string ZHU_YAN_YUAN_BAO_0
    {
        // The ZHU_YAN_YUAN_BAO_* numbers start at 0 and go to 3, four entries in all.
        get { return edStr.Inst.GetStr("ZHU_YAN_YUAN_BAO_0"); }
    }
	
    [MLAttribute(Languages = LanguageType.All, Note="", Example="")]
    public static string ZHU_YAN_YUAN_BAO_1
    {
        get { return edStr.Inst.GetStr("ZHU_YAN_YUAN_BAO_1"); }
    }
	
    [MLAttribute(Languages = LanguageType.All, Note="", Example="")]
    public static string ZHU_YAN_YUAN_BAO_2
    {
        get { return edStr.Inst.GetStr("ZHU_YAN_YUAN_BAO_2"); }
    }
	
    [MLAttribute(Languages = LanguageType.All, Note="", Example="")]
    public static string ZHU_YAN_YUAN_BAO_3
    {
        get { return edStr.Inst.GetStr("ZHU_YAN_YUAN_BAO_3"); }
    }
	
    [MLAttribute(Languages = LanguageType.All, Note="", Example="")]
    public static string ZHU_YAN_ZHAN_LI_0
    {
        // The ZHU_YAN_ZHAN_LI_* series also starts at 0 and runs to 5, six entries, so a caller
        // mapping a 1-based number has to subtract one.
        get { return edStr.Inst.GetStr("ZHU_YAN_ZHAN_LI_0"); }
    }
	
    [MLAttribute(Languages = LanguageType.All, Note="", Example="")]
    public static string ZHU_YAN_ZHAN_LI_1
    {
        get { return edStr.Inst.GetStr("ZHU_YAN_ZHAN_LI_1"); }
    }
	
    [MLAttribute(Languages = LanguageType.All, Note="", Example="")]
    public static string ZHU_YAN_ZHAN_LI_2
    {
        get { return edStr.Inst.GetStr("ZHU_YAN_ZHAN_LI_2"); }
    }
	
    [MLAttribute(Languages = LanguageType.All, Note="", Example="")]
    public static string ZHU_YAN_ZHAN_LI_3
    {
        get { return edStr.Inst.GetStr("ZHU_YAN_ZHAN_LI_3"); }
    }
	
    [MLAttribute(Languages = LanguageType.All, Note="", Example="")]
    public static string ZHU_YAN_ZHAN_LI_4
    {
        get { return edStr.Inst.GetStr("ZHU_YAN_ZHAN_LI_4"); }
    }
	
    [MLAttribute(Languages = LanguageType.All, Note="", Example="")]
    public static string ZHU_YAN_ZHAN_LI_5
    {
        get { return edStr.Inst.GetStr("ZHU_YAN_ZHAN_LI_5"); }
    }
	
    [MLAttribute(Languages = LanguageType.All, Note="", Example="")]
    public static string ZHUANG_BEI_TU_JIAN
    {
        get { return edStr.Inst.GetStr("ZHUANG_BEI_TU_JIAN"); }
    }
	
    [MLAttribute(Languages = LanguageType.All, Note="", Example="")]
    public static string ZHUANG_BEI_YI_LAN
    {
        get { return edStr.Inst.GetStr("ZHUANG_BEI_YI_LAN"); }
    }
	
    [MLAttribute(Languages = LanguageType.All, Note="", Example="")]
    public static string ZHUANG_TAI
    {
        get { return edStr.Inst.GetStr("ZHUANG_TAI"); }
    }
	
    [MLAttribute(Languages = LanguageType.All, Note="", Example="")]
    public static string ZhuangBei_ChuShou
    {
        // The ZhuangBei_* keys keep their mixed case exactly as written.
        get { return edStr.Inst.GetStr("ZhuangBei_ChuShou"); }
    }
	
    [MLAttribute(Languages = LanguageType.All, Note="", Example="")]
    public static string ZhuangBei_JianDing
    {
        get { return edStr.Inst.GetStr("ZhuangBei_JianDing"); }
    }
	
    [MLAttribute(Languages = LanguageType.All, Note="", Example="")]
    public static string ZhuangBei_RongLian
    {
        get { return edStr.Inst.GetStr("ZhuangBei_RongLian"); }
    }
	
    [MLAttribute(Languages = LanguageType.All, Note="", Example="")]
    public static string ZhuangBei_XinXi
    {
        get { return edStr.Inst.GetStr("ZhuangBei_XinXi"); }
    }
	
    [MLAttribute(Languages = LanguageType.All, Note="", Example="")]
    public static string ZhuangBeiNum
    {
        get { return edStr.Inst.GetStr("ZhuangBeiNum"); }
    }
	
    [MLAttribute(Languages = LanguageType.All, Note="", Example="")]
    public static string ZhuanJin_Card
    {
        get { return edStr.Inst.GetStr("ZhuanJin_Card"); }
    }
	
    [MLAttribute(Languages = LanguageType.All, Note="", Example="")]
    public static string ZhuanJin_JI
    {
        get { return edStr.Inst.GetStr("ZhuanJin_JI"); }
    }
	
    [MLAttribute(Languages = LanguageType.All, Note="", Example="")]
    public static string ZhuanJin_WuJiang
    {
        get { return edStr.Inst.GetStr("ZhuanJin_WuJiang"); }
    }
	
    [MLAttribute(Languages = LanguageType.All, Note="", Example="")]
    public static string ZhuanJin_WuJiang2
    {
        // ZhuanJin_WuJiang and ZhuanJin_WuJiang2 are separate keys; the trailing digit is part of
        // the key.
        get { return edStr.Inst.GetStr("ZhuanJin_WuJiang2"); }
    }
	
    [MLAttribute(Languages = LanguageType.All, Note="", Example="")]
    public static string Zhudong_Ji
    {
        get { return edStr.Inst.GetStr("Zhudong_Ji"); }
    }
	
    [MLAttribute(Languages = LanguageType.All, Note="", Example="")]
    public static string ZhuYe_WuJiang
    {
        get { return edStr.Inst.GetStr("ZhuYe_WuJiang"); }
    }
	
    [MLAttribute(Languages = LanguageType.All, Note="", Example="")]
    public static string ZhuYe_ZhanLi
    {
        get { return edStr.Inst.GetStr("ZhuYe_ZhanLi"); }
    }
	
    [MLAttribute(Languages = LanguageType.All, Note="", Example="")]
    public static string ZI_DONG_HUI_FU
    {
        get { return edStr.Inst.GetStr("ZI_DONG_HUI_FU"); }
    }
	
    [MLAttribute(Languages = LanguageType.All, Note="", Example="")]
    public static string ZI_DONG_SHENG_CHENG
    {
        get { return edStr.Inst.GetStr("ZI_DONG_SHENG_CHENG"); }
    }
	
    [MLAttribute(Languages = LanguageType.All, Note="", Example="")]
    public static string ZiDong_WanCheng
    {
        get { return edStr.Inst.GetStr("ZiDong_WanCheng"); }
    }
	
    [MLAttribute(Languages = LanguageType.All, Note="", Example="")]
    public static string ZONG_FANG_YU
    {
        // The ZONG_* getters are independent lookups with no arithmetic or formatting applied
        // here.
        get { return edStr.Inst.GetStr("ZONG_FANG_YU"); }
    }
	
    [MLAttribute(Languages = LanguageType.All, Note="", Example="")]
    public static string ZONG_GONG_JI
    {
        get { return edStr.Inst.GetStr("ZONG_GONG_JI"); }
    }
	
    [MLAttribute(Languages = LanguageType.All, Note="", Example="")]
    public static string ZONG_SHENG_MING
    {
        get { return edStr.Inst.GetStr("ZONG_SHENG_MING"); }
    }
	
    [MLAttribute(Languages = LanguageType.All, Note="", Example="")]
    public static string ZONG_WEI_WANG
    {
        get { return edStr.Inst.GetStr("ZONG_WEI_WANG"); }
    }
	
    [MLAttribute(Languages = LanguageType.All, Note="", Example="")]
    public static string ZONG_XUE_LIANG
    {
        get { return edStr.Inst.GetStr("ZONG_XUE_LIANG"); }
    }
	
    [MLAttribute(Languages = LanguageType.All, Note="", Example="")]
    public static string ZongPaiMing
    {
        get { return edStr.Inst.GetStr("ZongPaiMing"); }
    }
	
    [MLAttribute(Languages = LanguageType.All, Note="", Example="")]
    public static string ZU_HE
    {
        get { return edStr.Inst.GetStr("ZU_HE"); }
    }
	
    [MLAttribute(Languages = LanguageType.All, Note="", Example="")]
    public static string ZU_HE_TU_JIAN
    {
        get { return edStr.Inst.GetStr("ZU_HE_TU_JIAN"); }
    }
	
    [MLAttribute(Languages = LanguageType.All, Note="", Example="")]
    public static string ZUI_JIN_DENG_LU
    {
        get { return edStr.Inst.GetStr("ZUI_JIN_DENG_LU"); }
    }
	
    [MLAttribute(Languages = LanguageType.All, Note="", Example="")]
    public static string ZUI_JIU_DU_MAN
    {
        get { return edStr.Inst.GetStr("ZUI_JIU_DU_MAN"); }
    }
	
    [MLAttribute(Languages = LanguageType.All, Note="", Example="")]
    public static string ZUI_ZHONG_PAI_MING
    {
        get { return edStr.Inst.GetStr("ZUI_ZHONG_PAI_MING"); }
    }
	
    [MLAttribute(Languages = LanguageType.All, Note="", Example="")]
    public static string ZUIGOJI
    {
        // The key is used exactly as spelled in the property name.
        get { return edStr.Inst.GetStr("ZUIGOJI"); }
    }
	
    [MLAttribute(Languages = LanguageType.All, Note="", Example="")]
    public static string ZuiZhongZhanBao
    {
        get { return edStr.Inst.GetStr("ZuiZhongZhanBao"); }
    }
	
    [MLAttribute(Languages = LanguageType.All, Note="", Example="")]
    public static string ZUO_QI
    {
        get { return edStr.Inst.GetStr("ZUO_QI"); }
    }
	
    [MLAttribute(Languages = LanguageType.All, Note="", Example="")]
    public static string ZUO_RI_PAI_MING_CHA_KAN
    {
        get { return edStr.Inst.GetStr("ZUO_RI_PAI_MING_CHA_KAN"); }
    }
	
    [MLAttribute(Languages = LanguageType.All, Note="", Example="")]
    public static string ZuoYou_TuoDong_ChaKan
    {
        // This is the last table-backed property; the text of the ones below lives in the getters
        // rather than behind edStr.Inst.
        get { return edStr.Inst.GetStr("ZuoYou_TuoDong_ChaKan"); }
    }

    /// <summary>
    /// Inline = true goes with text held in code: this getter reads only GameConfig.Language and
    /// never calls edStr.Inst.
    /// </summary>
    [MLAttribute(Languages = LanguageType.All, Inline = true, Note="", Example="")]
    public static string CHECK_UPDATING
    {
        // The checks run in the order EN, KR, TW, ZH, TH, VN, and the first match returns.
        // GameConfig.Language is read again for each comparison, so up to six reads happen for a
        // language that matches none.
        get
        {
            if (GameConfig.Language == LanguageType.EN)
            {
                return "Synchronizing";
            }
            if (GameConfig.Language == LanguageType.KR)
            {
                return "데이터 동기화 중...";
            }
            if (GameConfig.Language == LanguageType.TW)
            {
                return "同步資源中...";
            }
            if (GameConfig.Language == LanguageType.ZH)
            {
                return "同步资源中...";
            }
            if (GameConfig.Language == LanguageType.TH)
            {
                return "กำลังทำการซิงค์";
            }
            if (GameConfig.Language == LanguageType.VN)
            {
                return "Đang đồng bộ tài nguyên...";
            }
            // Any language value other than those six, including LanguageType.All if it is ever
            // the current setting, yields an empty string rather than a default-language text.
            return string.Empty;
        }
    }

    [MLAttribute(Languages = LanguageType.All, Inline = true, Note="", Example="")]
    public static string CHONG_SHI
    {
        // Same six-way comparison as CHECK_UPDATING; a language added to LanguageType needs a new
        // branch here or it gets an empty string.
        get
        {
            if (GameConfig.Language == LanguageType.EN)
            {
                return "Try again";
            }
            if (GameConfig.Language == LanguageType.KR)
            {
                return "다시시도";
            }
            if (GameConfig.Language == LanguageType.TW)
            {
                return "重試";
            }
            if (GameConfig.Language == LanguageType.ZH)
            {
                return "重试";
            }
            if (GameConfig.Language == LanguageType.TH)
            {
                return "ลองใหม่";
            }
            if (GameConfig.Language == LanguageType.VN)
            {
                return "Thử lại";
            }
            // Falling through every comparison returns string.Empty, never null, so callers can
            // concatenate or measure the result without a null check.
            return string.Empty;
        }
    }

    [MLAttribute(Languages = LanguageType.All, Inline = true, Note="", Example="")]
    public static string CopyError
    {
        // Each language branch returns its own literal. Adding or changing a message means editing
        // the matching branch for every language, because no shared table is consulted.
        get
        {
            if (GameConfig.Language == LanguageType.EN)
            {
                return "Patch download error. Please download again.";
            }
            if (GameConfig.Language == LanguageType.KR)
            {
                return "check error.";
            }
            if (GameConfig.Language == LanguageType.TW)
            {
                return "資料包校驗出錯，需要重新下載。";
            }
            if (GameConfig.Language == LanguageType.ZH)
            {
                return "数据包校验出错，需要重新下载。";
            }
            if (GameConfig.Language == LanguageType.TH)
            {
                return "Patchที่ดาว์นโหลดมามีข้อผิดพลาด กรุณาดาวน์โหลดใหม่อีกครั้ง";
            }
            if (GameConfig.Language == LanguageType.VN)
            {
                return "Lỗi kiểm nghiệm gói dữ liệu,cần tải lại từ đầu.";
            }
            return string.Empty;
        }
    }

    /// <summary>
    /// Only TW and ZH return text here; EN, KR, TH, VN and any other language all return
    /// string.Empty.
    /// </summary>
    [MLAttribute(Languages = LanguageType.All, Inline = true, Note="", Example="")]
    public static string DOWNLOAD_CONFIRM_ALL_PLATFORM
    {
        get
        {
            if (GameConfig.Language == LanguageType.EN)
            {
                return string.Empty;
            }
            if (GameConfig.Language == LanguageType.KR)
            {
                return string.Empty;
            }
            if (GameConfig.Language == LanguageType.TW)
            {
                // The text carries a {0} placeholder, so it is meant to be passed through
                // string.Format with one argument, and \r\n splits it into two lines. For the
                // languages that return an empty string, string.Format with that empty string and
                // any argument still gives an empty string.
                return "發現有資料更新{0}, 建議開啟並連線WLAN後再執行下載。\r\n是否立即下載？";
            }
            if (GameConfig.Language == LanguageType.ZH)
            {
                return "发现有数据更新{0}, 建议开启并连接WLAN后再执行下载。\r\n是否立即下载？";
            }
            if (GameConfig.Language == LanguageType.TH)
            {
                return string.Empty;
            }
            if (GameConfig.Language == LanguageType.VN)
            {
                return string.Empty;
            }
            // This final return is the same empty result as the four explicit empty branches
            // above, so removing those branches would not change what callers get.
            return string.Empty;
        }
    }

    [MLAttribute(Languages = LanguageType.All, Inline = true, Note="", Example="")]
    public static string DOWNLOAD_DELTA
    {
        // The text ends in an ellipsis. The EN literal uses the single "…" character, while KR,
        // TW, ZH and VN use three dots, so its length in characters differs from those.
        get
        {
            if (GameConfig.Language == LanguageType.EN)
            {
                return "Patch updating…";
            }
            if (GameConfig.Language == LanguageType.KR)
            {
                return "패치 다운로드 중...";
            }
            if (GameConfig.Language == LanguageType.TW)
            {
                return "正在下載補丁...";
            }
            if (GameConfig.Language == LanguageType.ZH)
            {
                return "正在下载补丁...";
            }
            if (GameConfig.Language == LanguageType.TH)
            {
                return "กำลังอัพเดทPatch";
            }
            if (GameConfig.Language == LanguageType.VN)
            {
                return "Đang tải miếng vá...";
            }
            return string.Empty;
        }
    }

    [MLAttribute(Languages = LanguageType.All, Inline = true, Note="", Example="")]
    public static string DOWNLOAD_ERROR
    {
        // The returned text is a message about connecting to the server, in each of the six
        // languages.
        get
        {
            if (GameConfig.Language == LanguageType.EN)
            {
                return "Server connecting…";
            }
            if (GameConfig.Language == LanguageType.KR)
            {
                return "서버 연결 중...";
            }
            if (GameConfig.Language == LanguageType.TW)
            {
                return "正在連線伺服器...";
            }
            if (GameConfig.Language == LanguageType.ZH)
            {
                return "正在连接服务器...";
            }
            if (GameConfig.Language == LanguageType.TH)
            {
                return "กำลังเชื่อมต่อเซิร์ฟเวอร์...";
            }
            if (GameConfig.Language == LanguageType.VN)
            {
                return "Đang liên kết với máy chủ...";
            }
            return string.Empty;
        }
    }

    [MLAttribute(Languages = LanguageType.All, Inline = true, Note="", Example="")]
    public static string DOWNLOAD_FULL
    {
        // Same ordering and fallback as the other inline properties: EN, KR, TW, ZH, TH, VN, then
        // string.Empty.
        get
        {
            if (GameConfig.Language == LanguageType.EN)
            {
                return "Officer data downloading…";
            }
            if (GameConfig.Language == LanguageType.KR)
            {
                return "고화질 그래픽 다운로드 중...";
            }
            if (GameConfig.Language == LanguageType.TW)
            {
                return "正在下載精美武將包...";
            }
            if (GameConfig.Language == LanguageType.ZH)
            {
                return "正在下载精美武将包...";
            }
            if (GameConfig.Language == LanguageType.TH)
            {
                return "กำลังดาวน์โหลดข้อมูลขุนพล";
            }
            if (GameConfig.Language == LanguageType.VN)
            {
                return "Đang tải gói võ tướng tuyệt đẹp...";
            }
            return string.Empty;
        }
    }

    [MLAttribute(Languages = LanguageType.All, Inline = true, Note="", Example="")]
    public static string DownloadError
    {
        // Each branch returns a complete sentence for its language, and the result is not passed
        // through any formatting, so there is no placeholder to fill.
        get
        {
            if (GameConfig.Language == LanguageType.EN)
            {
                return "Download error. Unable to find such file.";
            }
            if (GameConfig.Language == LanguageType.KR)
            {
                return "download error.";
            }
            if (GameConfig.Language == LanguageType.TW)
            {
                return "下載錯誤，沒有找到該檔案。";
            }
            if (GameConfig.Language == LanguageType.ZH)
            {
                return "下载错误，没有找到该文件。";
            }
            if (GameConfig.Language == LanguageType.TH)
            {
                return "ดาวน์โหลดผิดพลาด หาไฟล์นี้ไม่พบ";
            }
            if (GameConfig.Language == LanguageType.VN)
            {
                return "Lỗi tải về,không tìm thấy tập tin.";
            }
            return string.Empty;
        }
    }

    /// <summary>
    /// Within MLString, the simple name Exception used in an expression refers to this property, so
    /// code in this class that means the System type in such a position has to qualify it as
    /// System.Exception.
    /// </summary>
    [MLAttribute(Languages = LanguageType.All, Inline = true, Note="", Example="")]
    public static string Exception
    {
        // The literals end with a colon, half- or full-width depending on the language, so the
        // result reads as a prefix for text a caller appends. Only the KR text has a trailing
        // space after its colon.
        get
        {
            if (GameConfig.Language == LanguageType.EN)
            {
                return "Error:";
            }
            if (GameConfig.Language == LanguageType.KR)
            {
                return "exception: ";
            }
            if (GameConfig.Language == LanguageType.TW)
            {
                return "發生異常：";
            }
            if (GameConfig.Language == LanguageType.ZH)
            {
                return "发生异常：";
            }
            if (GameConfig.Language == LanguageType.TH)
            {
                return "เกิดความผิดพลาด：";
            }
            if (GameConfig.Language == LanguageType.VN)
            {
                return "Phát sinh bất thường:";
            }
            // As with the other inline properties, an unmatched language gives string.Empty, so
            // prefixing with this value leaves the appended text unchanged.
            return string.Empty;
        }
    }
}
