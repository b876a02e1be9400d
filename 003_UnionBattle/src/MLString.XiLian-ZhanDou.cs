/*
 * Exposes localized text as static read-only string properties on the partial class MLString, one
 * property per text key. Every getter is a single expression: it takes edStr.Inst and calls GetStr
 * with a string literal that spells the property's own name, then returns that result unchanged.
 * No field, cache or other state is kept here, so every read repeats the lookup and nothing
 * depends on the order in which properties are read. The one precondition the getters share is
 * that edStr.Inst is usable when any property is first touched. Every entry carries the same
 * MLAttribute arguments.
 */
using UnityEngine;


public partial class MLString
{
    /// <summary>
    /// Each entry repeats this exact attribute: Languages = LanguageType.All, an empty Example,
    /// Inline = false and an empty Note. Every entry down to ZHAN_DOU_JI_LU_INFO uses these same
    /// values, so a new entry that copies the block keeps the set uniform. The getter under it has
    /// no backing field. Reading XiLian_DangQianXiLianShi twice calls edStr.Inst.GetStr twice, and
    /// nothing here stores the first result.
    /// </summary>
    [MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
    public static string XiLian_DangQianXiLianShi { get { return edStr.Inst.GetStr("XiLian_DangQianXiLianShi"); } }
    
    /// <summary>
    /// Each getter reads edStr.Inst again on every access rather than holding a reference, so
    /// whichever object Inst returns at that moment answers the lookup. If Inst were null when
    /// read, the GetStr call would throw a NullReferenceException, because calling an instance
    /// method on null does that in C#. Any of these properties therefore needs edStr.Inst to be
    /// ready before the first read.
    /// </summary>
    [MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
    public static string XiLian_DangQianYinLiang { get { return edStr.Inst.GetStr("XiLian_DangQianYinLiang"); } }
    
    /// <summary>
    /// The literal passed to GetStr is the only thing that decides which text comes back. The
    /// property name is just the C# handle callers compile against. Here both are
    /// XiLian_DangQianYuanBao. Renaming the property changes call sites but not the lookup, and
    /// editing only the literal changes the lookup while call sites stay the same. Keep the two in
    /// step whenever either one changes.
    /// </summary>
    [MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
    public static string XiLian_DangQianYuanBao { get { return edStr.Inst.GetStr("XiLian_DangQianYuanBao"); } }
    
    /// <summary>
    /// Because the members are static, callers write MLString.XiLian_FangQiHanHui with no instance.
    /// Because the class is partial, the C# compiler merges these members with any other MLString
    /// parts into one type. Two parts declaring the same property name would therefore fail to
    /// compile, even if the parts live in different files.
    /// </summary>
    [MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
    public static string XiLian_FangQiHanHui { get { return edStr.Inst.GetStr("XiLian_FangQiHanHui"); } }
    
    [MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
    public static string XiLian_FuShuXing { get { return edStr.Inst.GetStr("XiLian_FuShuXing"); } }
    
    /// <summary>
    /// XiLian_Help follows the same pattern as its neighbours. It returns whatever string GetStr
    /// yields for the literal "XiLian_Help", with no trimming, formatting or null check applied
    /// here, so a caller gets exactly what edStr produced.
    /// </summary>
    [MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
    public static string XiLian_Help { get { return edStr.Inst.GetStr("XiLian_Help"); } }
    
    [MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
    public static string XiLian_JieShou { get { return edStr.Inst.GetStr("XiLian_JieShou"); } }
    
    [MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
    public static string XiLian_LackOfYinLiang { get { return edStr.Inst.GetStr("XiLian_LackOfYinLiang"); } }
    
    [MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
    public static string XiLian_LackOfYuanBao { get { return edStr.Inst.GetStr("XiLian_LackOfYuanBao"); } }
    
    /// <summary>
    /// The XiLian_ entries share a prefix in both the property name and the key literal. The prefix
    /// is part of the key string itself, not a namespace or separate argument, so GetStr receives
    /// the full "XiLian_ListTitle" in one piece.
    /// </summary>
    [MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
    public static string XiLian_ListTitle { get { return edStr.Inst.GetStr("XiLian_ListTitle"); } }
    
    [MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
    public static string XiLian_QianLi { get { return edStr.Inst.GetStr("XiLian_QianLi"); } }
    
    [MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
    public static string XiLian_QianLiBuZu { get { return edStr.Inst.GetStr("XiLian_QianLiBuZu"); } }
    
    [MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
    public static string XiLian_QianLiXiaCiBuZu { get { return edStr.Inst.GetStr("XiLian_QianLiXiaCiBuZu"); } }
    
    [MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
    public static string XiLian_QuXiao { get { return edStr.Inst.GetStr("XiLian_QuXiao"); } }
    
    [MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
    public static string XiLian_ShiCi { get { return edStr.Inst.GetStr("XiLian_ShiCi"); } }
    
    [MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
    public static string XiLian_XiaCi { get { return edStr.Inst.GetStr("XiLian_XiaCi"); } }
    
    [MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
    public static string XiLian_XiLianDanBuZu { get { return edStr.Inst.GetStr("XiLian_XiLianDanBuZu"); } }
    
    /// <summary>
    /// Names inside a prefix group are ordered the same way as the whole list. XiLian_XiLianDengJi
    /// comes before XiLian_XiLiangShuXing because, compared letter by letter after lowercasing,
    /// "xiliand" sorts below "xiliang" ('d' before 'g').
    /// </summary>
    [MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
    public static string XiLian_XiLianDengJi { get { return edStr.Inst.GetStr("XiLian_XiLianDengJi"); } }
    
    [MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
    public static string XiLian_XiLiangShuXing { get { return edStr.Inst.GetStr("XiLian_XiLiangShuXing"); } }
    
    [MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
    public static string XiLian_XiLianJingYan { get { return edStr.Inst.GetStr("XiLian_XiLianJingYan"); } }
    
    [MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
    public static string XiLian_XuanZeFangShi { get { return edStr.Inst.GetStr("XiLian_XuanZeFangShi"); } }
    
    [MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
    public static string XiLian_XuanZeZhuangBei { get { return edStr.Inst.GetStr("XiLian_XuanZeZhuangBei"); } }
    
    [MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
    public static string XiLian_YanMo { get { return edStr.Inst.GetStr("XiLian_YanMo"); } }
    
    [MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
    public static string XiLian_YanMoChengGong { get { return edStr.Inst.GetStr("XiLian_YanMoChengGong"); } }
    
    [MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
    public static string XiLian_YanMoDaoShangXian { get { return edStr.Inst.GetStr("XiLian_YanMoDaoShangXian"); } }
    
    [MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
    public static string XiLian_YanMoTip { get { return edStr.Inst.GetStr("XiLian_YanMoTip"); } }
    
    [MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
    public static string XiLian_YanMoYuBuZu { get { return edStr.Inst.GetStr("XiLian_YanMoYuBuZu"); } }
    
    [MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
    public static string XiLian_YiCi { get { return edStr.Inst.GetStr("XiLian_YiCi"); } }
    
    /// <summary>
    /// XiLian_YinLiangFormat returns a plain string like every other entry. Nothing in this getter
    /// substitutes arguments into it, so any placeholder filling happens in the caller after the
    /// property is read.
    /// </summary>
    [MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
    public static string XiLian_YinLiangFormat { get { return edStr.Inst.GetStr("XiLian_YinLiangFormat"); } }
    
    [MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
    public static string XiLian_YuanBaoFormat { get { return edStr.Inst.GetStr("XiLian_YuanBaoFormat"); } }
    
    [MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
    public static string XiLian_YuanBaoXiLian { get { return edStr.Inst.GetStr("XiLian_YuanBaoXiLian"); } }
    
    [MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
    public static string XiLian_ZhuangBeiDengJi { get { return edStr.Inst.GetStr("XiLian_ZhuangBeiDengJi"); } }
    
    [MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
    public static string XiLian_ZhuangBeiJiaCheng { get { return edStr.Inst.GetStr("XiLian_ZhuangBeiJiaCheng"); } }
    
    /// <summary>
    /// The list moves from the XiLian_ group to XIN_BING_ZU because the entries are ordered by name
    /// with case ignored. For example, "xilian_zhuangbeijiacheng" sorts below "xin_bing_zu" since
    /// 'l' comes before 'n' in the third letter.
    /// </summary>
    [MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
    public static string XIN_BING_ZU { get { return edStr.Inst.GetStr("XIN_BING_ZU"); } }
    
    [MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
    public static string XIN_TIAOZHAN_TISHI { get { return edStr.Inst.GetStr("XIN_TIAOZHAN_TISHI"); } }
    
    /// <summary>
    /// Xing and the next entry, XING, differ only in letter case. C# identifiers are
    /// case-sensitive, so they are two separate static properties. Each passes its own literal,
    /// "Xing" or "XING", to GetStr, and changing one does not touch the other.
    /// </summary>
    [MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
    public static string Xing { get { return edStr.Inst.GetStr("Xing"); } }
    
    [MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
    public static string XING { get { return edStr.Inst.GetStr("XING"); } }
    
    /// <summary>
    /// XING_BING_ZU_DENG_JI follows XING because, with case ignored, "xing" is a prefix of
    /// "xing_bing_zu_deng_ji" and the shorter name sorts first. The same prefix rule places XUAN_ZE
    /// ahead of XUAN_ZE_0_XING further down.
    /// </summary>
    [MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
    public static string XING_BING_ZU_DENG_JI { get { return edStr.Inst.GetStr("XING_BING_ZU_DENG_JI"); } }
    
    [MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
    public static string XING_WU_JIANG { get { return edStr.Inst.GetStr("XING_WU_JIANG"); } }
    
    [MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
    public static string XiTong { get { return edStr.Inst.GetStr("XiTong"); } }
    
    [MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
    public static string XIU_GAI { get { return edStr.Inst.GetStr("XIU_GAI"); } }
    
    /// <summary>
    /// XU_YAO_HUN_PO sits before XUAN_ZE in the ordering. Once lowercased, '_' (code 95) sorts
    /// below 'a' (code 97), so "xu_" comes ahead of "xua". This is why underscore-separated and
    /// camel-cased names interleave in the list.
    /// </summary>
    [MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
    public static string XU_YAO_HUN_PO { get { return edStr.Inst.GetStr("XU_YAO_HUN_PO"); } }
    
    [MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
    public static string XUAN_ZE { get { return edStr.Inst.GetStr("XUAN_ZE"); } }
    
    /// <summary>
    /// XUAN_ZE_0_XING contains a digit, which C# allows anywhere in an identifier except the first
    /// character. The literal carries the same digit, so the key string passed to GetStr is
    /// "XUAN_ZE_0_XING" exactly.
    /// </summary>
    [MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
    public static string XUAN_ZE_0_XING { get { return edStr.Inst.GetStr("XUAN_ZE_0_XING"); } }
    
    [MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
    public static string XUAN_ZE_CHU_SHOU_WU_JIANG { get { return edStr.Inst.GetStr("XUAN_ZE_CHU_SHOU_WU_JIANG"); } }
    
    [MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
    public static string XUAN_ZE_CHU_SHOU_ZHUANG_BEI { get { return edStr.Inst.GetStr("XUAN_ZE_CHU_SHOU_ZHUANG_BEI"); } }
    
    [MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
    public static string XUAN_ZE_JUE_XING_WU_JIANG { get { return edStr.Inst.GetStr("XUAN_ZE_JUE_XING_WU_JIANG"); } }
    
    [MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
    public static string XUAN_ZE_XUN_LIAN_WU_JIANG { get { return edStr.Inst.GetStr("XUAN_ZE_XUN_LIAN_WU_JIANG"); } }
    
    /// <summary>
    /// The XuanShang_ entries form another prefix group. They come after XUAN_ZE_XUN_LIAN_WU_JIANG
    /// because, lowercased, '_' sorts below 's' at the fifth character ("xuan_" against "xuans").
    /// </summary>
    [MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
    public static string XuanShang_JieShou { get { return edStr.Inst.GetStr("XuanShang_JieShou"); } }
    
    [MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
    public static string XuanShang_KuaiSuTip { get { return edStr.Inst.GetStr("XuanShang_KuaiSuTip"); } }
    
    [MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
    public static string XuanShang_KuaiSuWanCheng { get { return edStr.Inst.GetStr("XuanShang_KuaiSuWanCheng"); } }
    
    [MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
    public static string XuanShang_LackOfShuaXinFu { get { return edStr.Inst.GetStr("XuanShang_LackOfShuaXinFu"); } }
    
    [MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
    public static string XuanShang_LiJiWanCheng { get { return edStr.Inst.GetStr("XuanShang_LiJiWanCheng"); } }
    
    [MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
    public static string XuanShang_LingJiang { get { return edStr.Inst.GetStr("XuanShang_LingJiang"); } }
    
    [MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
    public static string XuanShang_QuanBuWanCehgnTip1 { get { return edStr.Inst.GetStr("XuanShang_QuanBuWanCehgnTip1"); } }
    
    [MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
    public static string XuanShang_QuanBuWanChengTip0 { get { return edStr.Inst.GetStr("XuanShang_QuanBuWanChengTip0"); } }
    
    [MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
    public static string XuanShang_ShuaXinFuXiaoHao { get { return edStr.Inst.GetStr("XuanShang_ShuaXinFuXiaoHao"); } }
    
    [MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
    public static string XuanShang_ShuaXinShiJian { get { return edStr.Inst.GetStr("XuanShang_ShuaXinShiJian"); } }
    
    [MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
    public static string XuanShang_ShuaXinXiaoHao { get { return edStr.Inst.GetStr("XuanShang_ShuaXinXiaoHao"); } }
    
    [MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
    public static string XuanShang_TiaoZhuang { get { return edStr.Inst.GetStr("XuanShang_TiaoZhuang"); } }
    
    [MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
    public static string XuanShang_WanChengDu { get { return edStr.Inst.GetStr("XuanShang_WanChengDu"); } }
    
    [MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
    public static string XuanShang_WanChengShu { get { return edStr.Inst.GetStr("XuanShang_WanChengShu"); } }
    
    [MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
    public static string XuanTian_Num { get { return edStr.Inst.GetStr("XuanTian_Num"); } }
    
    /// <summary>
    /// XuanTie_BuZu and XuanTie_BuZuo are two independent entries whose names differ by one
    /// trailing letter. Each getter sends its own literal, so they are separate lookups, and a
    /// caller choosing between them gets whichever text is stored under the name it uses.
    /// </summary>
    [MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
    public static string XuanTie_BuZu { get { return edStr.Inst.GetStr("XuanTie_BuZu"); } }
    
    [MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
    public static string XuanTie_BuZuo { get { return edStr.Inst.GetStr("XuanTie_BuZuo"); } }
    
    [MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
    public static string XuanZe_GengHuan_Wujiang { get { return edStr.Inst.GetStr("XuanZe_GengHuan_Wujiang"); } }
    
    [MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
    public static string XuanZe_GengHuan_ZhuangBei { get { return edStr.Inst.GetStr("XuanZe_GengHuan_ZhuangBei"); } }
    
    /// <summary>
    /// The four XuanZeLianHua entries differ only in their last word and each has its own key.
    /// Adding a fifth variant means one more attribute-plus-getter block with a matching literal;
    /// nothing groups or enumerates them in code here.
    /// </summary>
    [MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
    public static string XuanZeLianHuaBaoWu { get { return edStr.Inst.GetStr("XuanZeLianHuaBaoWu"); } }
    
    [MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
    public static string XuanZeLianHuaFangJu { get { return edStr.Inst.GetStr("XuanZeLianHuaFangJu"); } }
    
    [MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
    public static string XuanZeLianHuaWuJiang { get { return edStr.Inst.GetStr("XuanZeLianHuaWuJiang"); } }
    
    [MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
    public static string XuanZeLianHuaWuQi { get { return edStr.Inst.GetStr("XuanZeLianHuaWuQi"); } }
    
    /// <summary>
    /// XUE_1 and XUE_2 are numbered but unrelated in code. No array, index or loop builds these
    /// names, so each is read by its full property name, and a caller cannot select one by number
    /// through this class.
    /// </summary>
    [MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
    public static string XUE_1 { get { return edStr.Inst.GetStr("XUE_1"); } }
    
    [MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
    public static string XUE_2 { get { return edStr.Inst.GetStr("XUE_2"); } }
    
    [MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
    public static string XUN_LIAN { get { return edStr.Inst.GetStr("XUN_LIAN"); } }
    
    [MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
    public static string XUN_LIAN_WU_JIANG { get { return edStr.Inst.GetStr("XUN_LIAN_WU_JIANG"); } }
    
    /// <summary>
    /// XunLian_GaoXinJi, XUNLIAN_WUJIANG_SELECT and XunLianHelp use mixed casing and separators for
    /// a similar prefix. The getters do not normalize names, so each key is whatever literal its
    /// getter passes, character for character.
    /// </summary>
    [MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
    public static string XunLian_GaoXinJi { get { return edStr.Inst.GetStr("XunLian_GaoXinJi"); } }
    
    [MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
    public static string XUNLIAN_WUJIANG_SELECT { get { return edStr.Inst.GetStr("XUNLIAN_WUJIANG_SELECT"); } }
    
    [MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
    public static string XunLianHelp { get { return edStr.Inst.GetStr("XunLianHelp"); } }
    
    [MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
    public static string XuYaoHunYu { get { return edStr.Inst.GetStr("XuYaoHunYu"); } }
    
    /// <summary>
    /// XX_ZhanYouDu_TiGao closes the X entries. With case ignored, "xx" sorts after every "xu" name
    /// because 'x' follows 'u', which places it after XuYaoHunYu.
    /// </summary>
    [MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
    public static string XX_ZhanYouDu_TiGao { get { return edStr.Inst.GetStr("XX_ZhanYouDu_TiGao"); } }
    
    [MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
    public static string YAN_JIU { get { return edStr.Inst.GetStr("YAN_JIU"); } }
    
    [MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
    public static string YAN_JIU_JIE_SUO_DENG_JI { get { return edStr.Inst.GetStr("YAN_JIU_JIE_SUO_DENG_JI"); } }
    
    [MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
    public static string YAN_ZHENG { get { return edStr.Inst.GetStr("YAN_ZHENG"); } }
    
    [MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
    public static string YAO_QING { get { return edStr.Inst.GetStr("YAO_QING"); } }
    
    [MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
    public static string YAO_QING_CHENG_GONG { get { return edStr.Inst.GetStr("YAO_QING_CHENG_GONG"); } }
    
    [MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
    public static string YAO_QING_HAO_YOU { get { return edStr.Inst.GetStr("YAO_QING_HAO_YOU"); } }
    
    [MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
    public static string YAO_QING_HAO_YOU_NOITEM { get { return edStr.Inst.GetStr("YAO_QING_HAO_YOU_NOITEM"); } }
    
    [MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
    public static string YAO_QING_ZI_JI { get { return edStr.Inst.GetStr("YAO_QING_ZI_JI"); } }
    
    [MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
    public static string YAO_SHI_BU_ZU { get { return edStr.Inst.GetStr("YAO_SHI_BU_ZU"); } }
    
    /// <summary>
    /// The YaoQingMa_ group follows the same one-key-per-property pattern. None of these getters
    /// take parameters, so any value to show alongside the text must be combined by the caller
    /// after reading the property.
    /// </summary>
    [MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
    public static string YaoQingMa_BangDingYaoQingMa { get { return edStr.Inst.GetStr("YaoQingMa_BangDingYaoQingMa"); } }
    
    [MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
    public static string YaoQingMa_DangQianBangDing { get { return edStr.Inst.GetStr("YaoQingMa_DangQianBangDing"); } }
    
    [MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
    public static string YaoQingMa_FaSong { get { return edStr.Inst.GetStr("YaoQingMa_FaSong"); } }
    
    [MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
    public static string YaoQingMa_ShuoMing { get { return edStr.Inst.GetStr("YaoQingMa_ShuoMing"); } }
    
    [MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
    public static string YaoQingMa_TiShi { get { return edStr.Inst.GetStr("YaoQingMa_TiShi"); } }
    
    /// <summary>
    /// YES_OR_NO_CHANGE_DOING_TASK is sorted between YaoQingMa_TiShi and Yi_Ban. With case ignored,
    /// "yao" sorts below "yes", which sorts below "yi_", since 'a' &lt; 'e' &lt; 'i' at the second
    /// letter.
    /// </summary>
    [MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
    public static string YES_OR_NO_CHANGE_DOING_TASK { get { return edStr.Inst.GetStr("YES_OR_NO_CHANGE_DOING_TASK"); } }
    
    [MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
    public static string Yi_Ban { get { return edStr.Inst.GetStr("Yi_Ban"); } }
    
    [MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
    public static string YI_CHU { get { return edStr.Inst.GetStr("YI_CHU"); } }
    
    [MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
    public static string YI_JING_JIU { get { return edStr.Inst.GetStr("YI_JING_JIU"); } }
    
    [MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
    public static string YI_JING_SHI_HAO_YOU { get { return edStr.Inst.GetStr("YI_JING_SHI_HAO_YOU"); } }
    
    [MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
    public static string YI_JING_YAO_QING_GUO { get { return edStr.Inst.GetStr("YI_JING_YAO_QING_GUO"); } }
    
    [MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
    public static string YI_JING_ZHAN_LING { get { return edStr.Inst.GetStr("YI_JING_ZHAN_LING"); } }
    
    [MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
    public static string YI_LING_QU { get { return edStr.Inst.GetStr("YI_LING_QU"); } }
    
    /// <summary>
    /// YI_QIAN_DAO comes before YijianJingjiuTiaojian because, lowercased, the third character '_'
    /// sorts below 'j'. Names in one case style therefore do not stay together when the order is
    /// case-insensitive.
    /// </summary>
    [MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
    public static string YI_QIAN_DAO { get { return edStr.Inst.GetStr("YI_QIAN_DAO"); } }
    
    [MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
    public static string YijianJingjiuTiaojian { get { return edStr.Inst.GetStr("YijianJingjiuTiaojian"); } }
    
    [MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
    public static string YijianJingjiuYuanbao { get { return edStr.Inst.GetStr("YijianJingjiuYuanbao"); } }
    
    [MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
    public static string YiJing_Shi_VIP { get { return edStr.Inst.GetStr("YiJing_Shi_VIP"); } }
    
    [MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
    public static string YIN_LIANG_BU_ZU { get { return edStr.Inst.GetStr("YIN_LIANG_BU_ZU"); } }
    
    [MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
    public static string YIN_LIANG_N { get { return edStr.Inst.GetStr("YIN_LIANG_N"); } }
    
    [MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
    public static string YIN_YUE { get { return edStr.Inst.GetStr("YIN_YUE"); } }
    
    /// <summary>
    /// YinCang_JiangLi follows YIN_YUE because "yin_" sorts below "yinc" once '_' is compared with
    /// 'c'. It precedes YING_XIAO because 'c' comes before 'g'.
    /// </summary>
    [MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
    public static string YinCang_JiangLi { get { return edStr.Inst.GetStr("YinCang_JiangLi"); } }
    
    [MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
    public static string YING_XIAO { get { return edStr.Inst.GetStr("YING_XIAO"); } }
    
    [MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
    public static string YiWanCheng { get { return edStr.Inst.GetStr("YiWanCheng"); } }
    
    [MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
    public static string Yiyongyou { get { return edStr.Inst.GetStr("Yiyongyou"); } }
    
    [MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
    public static string Yong_You { get { return edStr.Inst.GetStr("Yong_You"); } }
    
    [MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
    public static string YONG_YOU_SHU { get { return edStr.Inst.GetStr("YONG_YOU_SHU"); } }
    
    [MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
    public static string YOU_XIANG { get { return edStr.Inst.GetStr("YOU_XIANG"); } }
    
    [MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
    public static string YOU_XIANG_TI_SHI { get { return edStr.Inst.GetStr("YOU_XIANG_TI_SHI"); } }
    
    /// <summary>
    /// Each getter returns a fresh lookup result, not a stored value. A caller that keeps the
    /// string from YUAN_BAO in a field holds that value until it reads the property again, even if
    /// edStr.Inst later returns different text for the same key.
    /// </summary>
    [MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
    public static string YUAN_BAO { get { return edStr.Inst.GetStr("YUAN_BAO"); } }
    
    [MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
    public static string YUAN_BAO_BU_ZU { get { return edStr.Inst.GetStr("YUAN_BAO_BU_ZU"); } }
    
    [MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
    public static string YUAN_BAO_BU_ZU_GOU_MAI { get { return edStr.Inst.GetStr("YUAN_BAO_BU_ZU_GOU_MAI"); } }
    
    [MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
    public static string YUAN_BAO_LEFT { get { return edStr.Inst.GetStr("YUAN_BAO_LEFT"); } }
    
    /// <summary>
    /// Yuan_Sheng lies between YUAN_BAO_LEFT and YUAN_XIAO_GUO. After lowercasing, "yuan_b",
    /// "yuan_s" and "yuan_x" compare at their sixth character. Inserting a new YUAN_ name means
    /// finding its slot by that character-by-character comparison.
    /// </summary>
    [MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
    public static string Yuan_Sheng { get { return edStr.Inst.GetStr("Yuan_Sheng"); } }
    
    [MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
    public static string YUAN_XIAO_GUO { get { return edStr.Inst.GetStr("YUAN_XIAO_GUO"); } }
    
    [MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
    public static string Yuan_Xun { get { return edStr.Inst.GetStr("Yuan_Xun"); } }
    
    [MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
    public static string YuanBao_Num { get { return edStr.Inst.GetStr("YuanBao_Num"); } }
    
    [MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
    public static string ZA_XIANG { get { return edStr.Inst.GetStr("ZA_XIANG"); } }
    
    [MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
    public static string ZA_XIANG_DESCR { get { return edStr.Inst.GetStr("ZA_XIANG_DESCR"); } }
    
    [MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
    public static string ZAI_TI_SHENG_HUO_DE { get { return edStr.Inst.GetStr("ZAI_TI_SHENG_HUO_DE"); } }
    
    [MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
    public static string ZAN_BU_GO_MAI { get { return edStr.Inst.GetStr("ZAN_BU_GO_MAI"); } }
    
    [MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
    public static string ZAO_CHENG_N_SHANG_HAI { get { return edStr.Inst.GetStr("ZAO_CHENG_N_SHANG_HAI"); } }
    
    [MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
    public static string ZENG_JIA_TI_LI_FRIEND { get { return edStr.Inst.GetStr("ZENG_JIA_TI_LI_FRIEND"); } }
    
    /// <summary>
    /// ZERO returns a string from GetStr like every other entry, not a number. Code that needs a
    /// numeric value must convert the result itself, and this class does no conversion.
    /// </summary>
    [MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
    public static string ZERO { get { return edStr.Inst.GetStr("ZERO"); } }
    
    /// <summary>
    /// Zhan and ZHAN, like Xing and XING, are separate properties with separate literal keys that
    /// differ only in case. Renaming either to match the other's casing would give two members the
    /// same name in one class and fail to compile.
    /// </summary>
    [MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
    public static string Zhan { get { return edStr.Inst.GetStr("Zhan"); } }
    
    [MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
    public static string ZHAN { get { return edStr.Inst.GetStr("ZHAN"); } }
    
    [MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
    public static string ZHAN_DOU_JI_LU { get { return edStr.Inst.GetStr("ZHAN_DOU_JI_LU"); } }
    
    /// <summary>
    /// ZHAN_DOU_JI_LU_INFO is the last entry and follows ZHAN_DOU_JI_LU by the prefix rule, since
    /// the shorter name sorts first. New entries that belong after it go below this block, with the
    /// same attribute arguments and a literal that matches the property name.
    /// </summary>
    [MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
    public static string ZHAN_DOU_JI_LU_INFO { get { return edStr.Inst.GetStr("ZHAN_DOU_JI_LU_INFO"); } }
}
