public partial class MLString
{
    /// <summary>
    /// Each entry is a static, get-only property whose getter passes one fixed key string to
    /// edStr.Inst.GetStr and returns the result unchanged, with no null or empty check. Nothing is
    /// stored in the class, so every read repeats the lookup. A caller that needs the same text
    /// many times in a loop can read it once into a local.
    /// </summary>
    [MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
    public static string GotoShenMiShangDian { get { return edStr.Inst.GetStr("GotoShenMiShangDian"); } }
    /// <summary>
    /// The key is matched only by the literal inside the getter, never by the property name.
    /// Renaming the property alone leaves the fetched text the same, while editing the literal
    /// changes which entry is requested. "GOU_MAI" is all capitals with an underscore, unlike
    /// "GouMaiCiShu" a few entries down, so keys are best copied verbatim rather than retyped.
    /// </summary>
    [MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
    public static string GOU_MAI { get { return edStr.Inst.GetStr("GOU_MAI"); } }
    /// <summary>
    /// The trailing 2 is part of the key text, so this getter requests "GOU_MAI_CHENG_GONG2". There
    /// is no index parameter, so showing another variant means using another property.
    /// </summary>
    [MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
    public static string GOU_MAI_CHENG_GONG2 { get { return edStr.Inst.GetStr("GOU_MAI_CHENG_GONG2"); } }
    /// <summary>
    /// "Goumai" here has a lower-case m, while "GouMaiCiShu" below writes "GouMai". These are
    /// different strings handed to GetStr, and each property name mirrors its literal character for
    /// character.
    /// </summary>
    [MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
    public static string Goumai_XuyaoVIP { get { return edStr.Inst.GetStr("Goumai_XuyaoVIP"); } }
    /// <summary>
    /// edStr.Inst is evaluated anew on each read rather than captured once. If Inst yields a
    /// different object later, later reads of this and every other property go to that object.
    /// </summary>
    [MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
    public static string GouMaiCiShu { get { return edStr.Inst.GetStr("GouMaiCiShu"); } }
    /// <summary>
    /// From here on the keys carry a "GT_" prefix, and it belongs to the key itself: this getter
    /// requests "GT_AutoFormation", not "AutoFormation". Adding or dropping the prefix in the
    /// literal changes which entry is fetched.
    /// </summary>
    [MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
    public static string GT_AutoFormation { get { return edStr.Inst.GetStr("GT_AutoFormation"); } }
    /// <summary>
    /// The five "GT_BianDui_" keys are independent lookups. Reading one does not touch the others,
    /// and nothing in the code groups them beyond the shared text.
    /// </summary>
    [MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
    public static string GT_BianDui_FanHuiZhuYe { get { return edStr.Inst.GetStr("GT_BianDui_FanHuiZhuYe"); } }
    [MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
    public static string GT_BianDui_QueRen { get { return edStr.Inst.GetStr("GT_BianDui_QueRen"); } }
    [MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
    public static string GT_BianDui_Result { get { return edStr.Inst.GetStr("GT_BianDui_Result"); } }
    [MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
    public static string GT_BianDui_TiShiTongShuai { get { return edStr.Inst.GetStr("GT_BianDui_TiShiTongShuai"); } }
    [MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
    public static string GT_BianDui_ZiDongShengCheng { get { return edStr.Inst.GetStr("GT_BianDui_ZiDongShengCheng"); } }
    /// <summary>
    /// This key writes "Biandui" with a lower-case d and has no underscore before "Zhanli". A
    /// search for the "GT_BianDui_" prefix above will not match it.
    /// </summary>
    [MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
    public static string GT_BianduiZhanli { get { return edStr.Inst.GetStr("GT_BianduiZhanli"); } }
    [MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
    public static string GT_Card_Max_Upgrade { get { return edStr.Inst.GetStr("GT_Card_Max_Upgrade"); } }
    /// <summary>
    /// The digits and underscores in "GT_Challenge_1_1_2" are plain key text and are not parsed.
    /// Six keys share this stem: the bare one plus the _Boss, _Four, _One, _Three and _Two forms.
    /// </summary>
    [MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
    public static string GT_Challenge_1_1_2 { get { return edStr.Inst.GetStr("GT_Challenge_1_1_2"); } }
    [MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
    public static string GT_Challenge_1_1_2_Boss { get { return edStr.Inst.GetStr("GT_Challenge_1_1_2_Boss"); } }
    /// <summary>
    /// The entries are declared in name order, so _Four comes before _One and _Two last.
    /// Declaration order carries no sequence, and code that steps through One to Four has to name
    /// each property in the order it needs.
    /// </summary>
    [MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
    public static string GT_Challenge_1_1_2_Four { get { return edStr.Inst.GetStr("GT_Challenge_1_1_2_Four"); } }
    [MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
    public static string GT_Challenge_1_1_2_One { get { return edStr.Inst.GetStr("GT_Challenge_1_1_2_One"); } }
    [MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
    public static string GT_Challenge_1_1_2_Three { get { return edStr.Inst.GetStr("GT_Challenge_1_1_2_Three"); } }
    [MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
    public static string GT_Challenge_1_1_2_Two { get { return edStr.Inst.GetStr("GT_Challenge_1_1_2_Two"); } }
    /// <summary>
    /// "GT_Chang_Boss" is spelled "Chang", while the entries just after it use "Chuang". They are
    /// separate keys that do not share a prefix.
    /// </summary>
    [MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
    public static string GT_Chang_Boss { get { return edStr.Inst.GetStr("GT_Chang_Boss"); } }
    [MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
    public static string GT_ChiBi_QianJin { get { return edStr.Inst.GetStr("GT_ChiBi_QianJin"); } }
    [MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
    public static string GT_ChiBi_ZhanChang { get { return edStr.Inst.GetStr("GT_ChiBi_ZhanChang"); } }
    /// <summary>
    /// "GT_Chuang_Forth" is a leading part of "GT_Chuang_Forth_ZhiXing", but GetStr is handed the
    /// whole literal each time. The two therefore request different entries, not one and a suffix
    /// of it.
    /// </summary>
    [MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
    public static string GT_Chuang_Forth { get { return edStr.Inst.GetStr("GT_Chuang_Forth"); } }
    [MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
    public static string GT_Chuang_Forth_ZhiXing { get { return edStr.Inst.GetStr("GT_Chuang_Forth_ZhiXing"); } }
    [MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
    public static string GT_Chuang_LevelUp { get { return edStr.Inst.GetStr("GT_Chuang_LevelUp"); } }
    [MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
    public static string GT_Chuang_Third { get { return edStr.Inst.GetStr("GT_Chuang_Third"); } }
    /// <summary>
    /// The "GT_Click" keys run from here through GT_ClickVisit. Each is read on its own, and
    /// reading one has no effect on the text returned by another.
    /// </summary>
    [MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
    public static string GT_ClickDefeat { get { return edStr.Inst.GetStr("GT_ClickDefeat"); } }
    [MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
    public static string GT_ClickFreeGeneral { get { return edStr.Inst.GetStr("GT_ClickFreeGeneral"); } }
    [MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
    public static string GT_ClickFreeHire { get { return edStr.Inst.GetStr("GT_ClickFreeHire"); } }
    [MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
    public static string GT_ClickSign { get { return edStr.Inst.GetStr("GT_ClickSign"); } }
    [MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
    public static string GT_ClickVisit { get { return edStr.Inst.GetStr("GT_ClickVisit"); } }
    [MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
    public static string GT_DestBoxDesc { get { return edStr.Inst.GetStr("GT_DestBoxDesc"); } }
    [MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
    public static string GT_EnterFreeGold { get { return edStr.Inst.GetStr("GT_EnterFreeGold"); } }
    /// <summary>
    /// The keys in the "GT_Equip_" group use different tails after the shared prefix.
    /// GT_Equip_WuQi1 below keeps its digit inside the key, so the requested string is
    /// "GT_Equip_WuQi1".
    /// </summary>
    [MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
    public static string GT_Equip_Chuang { get { return edStr.Inst.GetStr("GT_Equip_Chuang"); } }
    [MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
    public static string GT_Equip_Effect { get { return edStr.Inst.GetStr("GT_Equip_Effect"); } }
    [MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
    public static string GT_Equip_Success { get { return edStr.Inst.GetStr("GT_Equip_Success"); } }
    [MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
    public static string GT_Equip_Type { get { return edStr.Inst.GetStr("GT_Equip_Type"); } }
    [MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
    public static string GT_Equip_WuQi1 { get { return edStr.Inst.GetStr("GT_Equip_WuQi1"); } }
    /// <summary>
    /// The four "GT_Favor_" keys share only their text prefix. Callers needing several of them,
    /// such as a description and a button label, read each property separately.
    /// </summary>
    [MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
    public static string GT_Favor_Desc { get { return edStr.Inst.GetStr("GT_Favor_Desc"); } }
    [MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
    public static string GT_Favor_Enter { get { return edStr.Inst.GetStr("GT_Favor_Enter"); } }
    [MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
    public static string GT_Favor_GoBack { get { return edStr.Inst.GetStr("GT_Favor_GoBack"); } }
    [MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
    public static string GT_Favor_RelativeUnion { get { return edStr.Inst.GetStr("GT_Favor_RelativeUnion"); } }
    [MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
    public static string GT_FiveLevel_Reward { get { return edStr.Inst.GetStr("GT_FiveLevel_Reward"); } }
    [MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
    public static string GT_Free_For_Three { get { return edStr.Inst.GetStr("GT_Free_For_Three"); } }
    /// <summary>
    /// GT_Free_WuJiang1, 2 and 3 are three separate properties with no indexer. Picking one by a
    /// runtime number needs caller-side mapping, for example 2 to GT_Free_WuJiang2. Building the
    /// key by string concatenation would bypass these properties and call GetStr directly.
    /// </summary>
    [MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
    public static string GT_Free_WuJiang1 { get { return edStr.Inst.GetStr("GT_Free_WuJiang1"); } }
    [MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
    public static string GT_Free_WuJiang2 { get { return edStr.Inst.GetStr("GT_Free_WuJiang2"); } }
    [MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
    public static string GT_Free_WuJiang3 { get { return edStr.Inst.GetStr("GT_Free_WuJiang3"); } }
    /// <summary>
    /// GT_FreeGeneralDesc and GT_FreeLowHire have no underscore after "Free". A prefix match on
    /// "GT_Free_" covers GT_Free_For_Three and the WuJiang keys but not these two.
    /// </summary>
    [MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
    public static string GT_FreeGeneralDesc { get { return edStr.Inst.GetStr("GT_FreeGeneralDesc"); } }
    [MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
    public static string GT_FreeLowHire { get { return edStr.Inst.GetStr("GT_FreeLowHire"); } }
    [MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
    public static string GT_Friend_Effect { get { return edStr.Inst.GetStr("GT_Friend_Effect"); } }
    /// <summary>
    /// GT_Friend_InviteBtn and GT_Friend_InviteDesc differ only in their last segment. As
    /// everywhere here, the property name matches its key exactly.
    /// </summary>
    [MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
    public static string GT_Friend_InviteBtn { get { return edStr.Inst.GetStr("GT_Friend_InviteBtn"); } }
    [MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
    public static string GT_Friend_InviteDesc { get { return edStr.Inst.GetStr("GT_Friend_InviteDesc"); } }
    [MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
    public static string GT_Friend_Page { get { return edStr.Inst.GetStr("GT_Friend_Page"); } }
    [MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
    public static string GT_Friend_ZuiJiu { get { return edStr.Inst.GetStr("GT_Friend_ZuiJiu"); } }
    [MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
    public static string GT_FunctionPanelDesc { get { return edStr.Inst.GetStr("GT_FunctionPanelDesc"); } }
    /// <summary>
    /// These getters have no side effects of their own. Any side effect of a read comes only from
    /// GetStr.
    /// </summary>
    [MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
    public static string GT_GetCottageReward { get { return edStr.Inst.GetStr("GT_GetCottageReward"); } }
    [MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
    public static string GT_GetGold { get { return edStr.Inst.GetStr("GT_GetGold"); } }
    [MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
    public static string GT_Go_Camp { get { return edStr.Inst.GetStr("GT_Go_Camp"); } }
    [MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
    public static string GT_GoBazaar { get { return edStr.Inst.GetStr("GT_GoBazaar"); } }
    [MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
    public static string GT_GoDailySign { get { return edStr.Inst.GetStr("GT_GoDailySign"); } }
    /// <summary>
    /// The ChengChiInfo keys carry the digits 1 to 3 with no separator before the number, so the
    /// third is requested as "GT_GongCheng_ChengChiInfo3".
    /// </summary>
    [MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
    public static string GT_GongCheng_ChengChiInfo1 { get { return edStr.Inst.GetStr("GT_GongCheng_ChengChiInfo1"); } }
    [MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
    public static string GT_GongCheng_ChengChiInfo2 { get { return edStr.Inst.GetStr("GT_GongCheng_ChengChiInfo2"); } }
    [MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
    public static string GT_GongCheng_ChengChiInfo3 { get { return edStr.Inst.GetStr("GT_GongCheng_ChengChiInfo3"); } }
    /// <summary>
    /// "GT_GongCheng_GongCheng" repeats its segment, and the repetition is part of the key. It is
    /// distinct from GT_GongCheng_TaoFa, which follows it.
    /// </summary>
    [MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
    public static string GT_GongCheng_GongCheng { get { return edStr.Inst.GetStr("GT_GongCheng_GongCheng"); } }
    [MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
    public static string GT_GongCheng_TaoFa { get { return edStr.Inst.GetStr("GT_GongCheng_TaoFa"); } }
    [MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
    public static string GT_GoOnChallenge { get { return edStr.Inst.GetStr("GT_GoOnChallenge"); } }
    [MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
    public static string GT_GoRefinePage { get { return edStr.Inst.GetStr("GT_GoRefinePage"); } }
    [MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
    public static string GT_GoRewardTwice { get { return edStr.Inst.GetStr("GT_GoRewardTwice"); } }
    [MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
    public static string GT_GoTask { get { return edStr.Inst.GetStr("GT_GoTask"); } }
    /// <summary>
    /// GT_Guide_Task has an underscore after "Guide", while GT_GuideConquerStart,
    /// GT_GuideCottageOver and GT_GuideMysticalShop do not. Each literal has to be matched as
    /// written.
    /// </summary>
    [MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
    public static string GT_Guide_Task { get { return edStr.Inst.GetStr("GT_Guide_Task"); } }
    [MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
    public static string GT_GuideConquerStart { get { return edStr.Inst.GetStr("GT_GuideConquerStart"); } }
    [MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
    public static string GT_GuideCottageOver { get { return edStr.Inst.GetStr("GT_GuideCottageOver"); } }
    [MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
    public static string GT_GuideMysticalShop { get { return edStr.Inst.GetStr("GT_GuideMysticalShop"); } }
    /// <summary>
    /// This key writes "Zhuye" with a lower-case y. The FanHuiZhuYe keys elsewhere here use
    /// "ZhuYe", so these are not variants of one spelling for GetStr.
    /// </summary>
    [MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
    public static string GT_Huanhui_Zhuye { get { return edStr.Inst.GetStr("GT_Huanhui_Zhuye"); } }
    /// <summary>
    /// JianDing_Info1 to Info3, like the JueXing and Ronglian Info keys further down, number their
    /// entries directly after "Info" and start at 1.
    /// </summary>
    [MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
    public static string GT_JianDing_Info1 { get { return edStr.Inst.GetStr("GT_JianDing_Info1"); } }
    [MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
    public static string GT_JianDing_Info2 { get { return edStr.Inst.GetStr("GT_JianDing_Info2"); } }
    [MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
    public static string GT_JianDing_Info3 { get { return edStr.Inst.GetStr("GT_JianDing_Info3"); } }
    [MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
    public static string GT_JiangLi { get { return edStr.Inst.GetStr("GT_JiangLi"); } }
    /// <summary>
    /// The four "GT_JingJiChang_" keys are unrelated in code. GT_JingJiChang_GongXunShangCheng
    /// contains GT_JingJiChang_GongXun as its leading part but is requested whole.
    /// </summary>
    [MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
    public static string GT_JingJiChang_GongXun { get { return edStr.Inst.GetStr("GT_JingJiChang_GongXun"); } }
    [MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
    public static string GT_JingJiChang_GongXunShangCheng { get { return edStr.Inst.GetStr("GT_JingJiChang_GongXunShangCheng"); } }
    [MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
    public static string GT_JingJiChang_JieShao { get { return edStr.Inst.GetStr("GT_JingJiChang_JieShao"); } }
    [MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
    public static string GT_JingJiChang_TuiChu { get { return edStr.Inst.GetStr("GT_JingJiChang_TuiChu"); } }
    [MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
    public static string GT_JueXing_Info1 { get { return edStr.Inst.GetStr("GT_JueXing_Info1"); } }
    [MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
    public static string GT_JueXing_Info2 { get { return edStr.Inst.GetStr("GT_JueXing_Info2"); } }
    [MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
    public static string GT_JueXing_Info3 { get { return edStr.Inst.GetStr("GT_JueXing_Info3"); } }
    [MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
    public static string GT_JunShiZuiYan { get { return edStr.Inst.GetStr("GT_JunShiZuiYan"); } }
    [MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
    public static string GT_JunTuan { get { return edStr.Inst.GetStr("GT_JunTuan"); } }
    [MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
    public static string GT_MeetBoss { get { return edStr.Inst.GetStr("GT_MeetBoss"); } }
    [MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
    public static string GT_MengJi { get { return edStr.Inst.GetStr("GT_MengJi"); } }
    [MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
    public static string GT_Novice_TaoFa { get { return edStr.Inst.GetStr("GT_Novice_TaoFa"); } }
    /// <summary>
    /// The "PVP" segment is written in capitals in all three keys here. The literal must keep that
    /// case to request the same entries.
    /// </summary>
    [MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
    public static string GT_PVP_Begin { get { return edStr.Inst.GetStr("GT_PVP_Begin"); } }
    [MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
    public static string GT_PVP_Enter { get { return edStr.Inst.GetStr("GT_PVP_Enter"); } }
    [MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
    public static string GT_PVP_Rank { get { return edStr.Inst.GetStr("GT_PVP_Rank"); } }
    /// <summary>
    /// "GT_Qiang_Hua" splits the word with an underscore, unlike every "GT_QiangHua_" key that
    /// follows. A search for "QiangHua" will not find this one.
    /// </summary>
    [MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
    public static string GT_Qiang_Hua { get { return edStr.Inst.GetStr("GT_Qiang_Hua"); } }
    [MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
    public static string GT_QiangHua_FanHuiZhuYe { get { return edStr.Inst.GetStr("GT_QiangHua_FanHuiZhuYe"); } }
    [MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
    public static string GT_QiangHua_FuKa_QiangHua { get { return edStr.Inst.GetStr("GT_QiangHua_FuKa_QiangHua"); } }
    [MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
    public static string GT_QiangHua_FuKa_XuanZe { get { return edStr.Inst.GetStr("GT_QiangHua_FuKa_XuanZe"); } }
    [MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
    public static string GT_QiangHua_Type_Select { get { return edStr.Inst.GetStr("GT_QiangHua_Type_Select"); } }
    /// <summary>
    /// Mapping a key straight to a property name works only because each key is also a valid C#
    /// identifier, as "GT_QiangHua_YuLan_2Bei" is with its inner digit. A key containing a space or
    /// hyphen would need a property under another name.
    /// </summary>
    [MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
    public static string GT_QiangHua_YuLan_2Bei { get { return edStr.Inst.GetStr("GT_QiangHua_YuLan_2Bei"); } }
    [MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
    public static string GT_QiangHua_YuLan_AnNiu { get { return edStr.Inst.GetStr("GT_QiangHua_YuLan_AnNiu"); } }
    [MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
    public static string GT_QiangHua_YuLan_ShuZhi { get { return edStr.Inst.GetStr("GT_QiangHua_YuLan_ShuZhi"); } }
    [MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
    public static string GT_QiangHua_ZhuKa_XuanZe { get { return edStr.Inst.GetStr("GT_QiangHua_ZhuKa_XuanZe"); } }
    [MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
    public static string GT_QianJin { get { return edStr.Inst.GetStr("GT_QianJin"); } }
    /// <summary>
    /// The "GT_RenWu_" keys continue through GT_RenWu_ShengJi. Their shared prefix is text only and
    /// does not come from any constant.
    /// </summary>
    [MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
    public static string GT_RenWu_DiTuJieShao { get { return edStr.Inst.GetStr("GT_RenWu_DiTuJieShao"); } }
    [MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
    public static string GT_RenWu_GaoTui { get { return edStr.Inst.GetStr("GT_RenWu_GaoTui"); } }
    [MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
    public static string GT_RenWu_HuoDeJingyan { get { return edStr.Inst.GetStr("GT_RenWu_HuoDeJingyan"); } }
    [MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
    public static string GT_RenWu_HuoDeWuJiang { get { return edStr.Inst.GetStr("GT_RenWu_HuoDeWuJiang"); } }
    [MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
    public static string GT_RenWu_HuoDeYinLiang { get { return edStr.Inst.GetStr("GT_RenWu_HuoDeYinLiang"); } }
    /// <summary>
    /// The first ZhiXing key has no digit, and the next three end in 2, 3 and 4. For step n, n=1
    /// gives "GT_RenWu_LieBiao_ZhiXing" and n=3 gives "GT_RenWu_LieBiao_ZhiXing3". Building the key
    /// as the stem plus n would give "...ZhiXing1" for n=1, which no property in this class
    /// requests.
    /// </summary>
    [MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
    public static string GT_RenWu_LieBiao_ZhiXing { get { return edStr.Inst.GetStr("GT_RenWu_LieBiao_ZhiXing"); } }
    [MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
    public static string GT_RenWu_LieBiao_ZhiXing2 { get { return edStr.Inst.GetStr("GT_RenWu_LieBiao_ZhiXing2"); } }
    [MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
    public static string GT_RenWu_LieBiao_ZhiXing3 { get { return edStr.Inst.GetStr("GT_RenWu_LieBiao_ZhiXing3"); } }
    [MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
    public static string GT_RenWu_LieBiao_ZhiXing4 { get { return edStr.Inst.GetStr("GT_RenWu_LieBiao_ZhiXing4"); } }
    /// <summary>
    /// GT_RenWu_ShengJi and GT_ShengJi further down end in the same segment but are two different
    /// keys. Each property returns only its own entry.
    /// </summary>
    [MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
    public static string GT_RenWu_ShengJi { get { return edStr.Inst.GetStr("GT_RenWu_ShengJi"); } }
    [MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
    public static string GT_Ronglian_Info1 { get { return edStr.Inst.GetStr("GT_Ronglian_Info1"); } }
    [MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
    public static string GT_Ronglian_Info2 { get { return edStr.Inst.GetStr("GT_Ronglian_Info2"); } }
    [MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
    public static string GT_ShengJi { get { return edStr.Inst.GetStr("GT_ShengJi"); } }
    /// <summary>
    /// GT_Sign_In, GT_Sign_In_Btn and the related keys are separate lookups, so showing one does
    /// not prefetch the others.
    /// </summary>
    [MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
    public static string GT_Sign_In { get { return edStr.Inst.GetStr("GT_Sign_In"); } }
    [MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
    public static string GT_Sign_In_Btn { get { return edStr.Inst.GetStr("GT_Sign_In_Btn"); } }
    /// <summary>
    /// The Empty variants put an underscore before the digit ("_Empty_2", "_Empty_3"), while the
    /// ZhiXing keys above attach the digit directly. The bare "GT_Sign_In_Empty" acts as the first
    /// of the three.
    /// </summary>
    [MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
    public static string GT_Sign_In_Empty { get { return edStr.Inst.GetStr("GT_Sign_In_Empty"); } }
    [MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
    public static string GT_Sign_In_Empty_2 { get { return edStr.Inst.GetStr("GT_Sign_In_Empty_2"); } }
    [MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
    public static string GT_Sign_In_Empty_3 { get { return edStr.Inst.GetStr("GT_Sign_In_Empty_3"); } }
    [MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
    public static string GT_Sign_In_End { get { return edStr.Inst.GetStr("GT_Sign_In_End"); } }
    [MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
    public static string GT_Sign_In_ZiDongBianDui { get { return edStr.Inst.GetStr("GT_Sign_In_ZiDongBianDui"); } }
    /// <summary>
    /// "GT_SignDesc" has no underscore between Sign and Desc. A match on "GT_Sign_In" will not
    /// reach it, though it sits beside that group.
    /// </summary>
    [MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
    public static string GT_SignDesc { get { return edStr.Inst.GetStr("GT_SignDesc"); } }
    /// <summary>
    /// The "GT_TaoFa_" keys run to the end of the class. GT_Novice_TaoFa and GT_GongCheng_TaoFa
    /// carry "TaoFa" elsewhere in the key, so filtering by the "GT_TaoFa_" prefix leaves those two
    /// out.
    /// </summary>
    [MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
    public static string GT_TaoFa_ChengChi { get { return edStr.Inst.GetStr("GT_TaoFa_ChengChi"); } }
    [MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
    public static string GT_TaoFa_ChuZheng { get { return edStr.Inst.GetStr("GT_TaoFa_ChuZheng"); } }
    [MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
    public static string GT_TaoFa_End { get { return edStr.Inst.GetStr("GT_TaoFa_End"); } }
    [MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
    public static string GT_TaoFa_FanHuiZhuYe { get { return edStr.Inst.GetStr("GT_TaoFa_FanHuiZhuYe"); } }
    /// <summary>
    /// JieShao1 and JieShao2 under GT_TaoFa_GongCheng_ are different keys from GT_TaoFa_JieShao1
    /// and 2 below. The two pairs differ only in the middle segment.
    /// </summary>
    [MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
    public static string GT_TaoFa_GongCheng_JieShao1 { get { return edStr.Inst.GetStr("GT_TaoFa_GongCheng_JieShao1"); } }
    [MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
    public static string GT_TaoFa_GongCheng_JieShao2 { get { return edStr.Inst.GetStr("GT_TaoFa_GongCheng_JieShao2"); } }
    [MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
    public static string GT_TaoFa_GongCheng_JinRu { get { return edStr.Inst.GetStr("GT_TaoFa_GongCheng_JinRu"); } }
    [MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
    public static string GT_TaoFa_JieGuo_QueRen { get { return edStr.Inst.GetStr("GT_TaoFa_JieGuo_QueRen"); } }
    /// <summary>
    /// Each entry carries the same MLAttribute arguments: LanguageType.All, empty Example and Note,
    /// and Inline false. An attribute does nothing at run time unless other code reads it through
    /// reflection, and a new entry copying these arguments matches the rest.
    /// </summary>
    [MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
    public static string GT_TaoFa_JieShao1 { get { return edStr.Inst.GetStr("GT_TaoFa_JieShao1"); } }
    [MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
    public static string GT_TaoFa_JieShao2 { get { return edStr.Inst.GetStr("GT_TaoFa_JieShao2"); } }
    /// <summary>
    /// MLString is partial, so these members are merged at compile time with any other declarations
    /// of the class. Declaring a property of the same name in another part is a compile error, not
    /// a silent override.
    /// </summary>
    [MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
    public static string GT_TaoFa_List_TaoFaBtn { get { return edStr.Inst.GetStr("GT_TaoFa_List_TaoFaBtn"); } }
}
