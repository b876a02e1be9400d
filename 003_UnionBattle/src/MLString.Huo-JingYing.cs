public partial class MLString
{
    /// <summary>
    /// Each property below is a read-only static accessor with no backing field. Its getter passes
    /// one string literal to edStr.Inst.GetStr and returns the result unchanged. Nothing is cached,
    /// so every read runs the lookup again.
    /// </summary>
    [MLAttribute(Languages = LanguageType.All, Example = "", Note = "", Inline = false)]
    public static string HUO_DE_WU_HUN_1
    {
        // The key literal is spelled exactly like the property name. The compiler does not compare
        // the two. Renaming the property leaves this lookup on the old key, and editing only the
        // literal changes which entry is fetched.
        get { return edStr.Inst.GetStr("HUO_DE_WU_HUN_1"); }
    }

    /// <summary>
    /// Every attribute in this file passes Languages = LanguageType.All and Inline = false, with an
    /// empty Note. A new entry added here stays consistent with its neighbours only if it copies
    /// these arguments.
    /// </summary>
    [MLAttribute(Languages = LanguageType.All, Example = "", Note = "", Inline = false)]
    public static string HUO_DE_YOU_QING_DIAN
    {
        // Neither the getter nor the code around it checks for null, on Inst or on the returned
        // value. Callers receive whatever GetStr hands back for this key.
        get { return edStr.Inst.GetStr("HUO_DE_YOU_QING_DIAN"); }
    }

    [MLAttribute(Languages = LanguageType.All, Example = "", Note = "", Inline = false)]
    public static string HUO_DE_YUAN_BAO
    {
        get { return edStr.Inst.GetStr("HUO_DE_YUAN_BAO"); }
    }

    /// <summary>
    /// HUO_DE_YUAN_BAO_1 passes its own literal, separate from HUO_DE_YUAN_BAO just above. Nothing
    /// links the two in this code, so changing one entry leaves the other untouched.
    /// </summary>
    [MLAttribute(Languages = LanguageType.All, Example = "", Note = "", Inline = false)]
    public static string HUO_DE_YUAN_BAO_1
    {
        get { return edStr.Inst.GetStr("HUO_DE_YUAN_BAO_1"); }
    }

    [MLAttribute(Languages = LanguageType.All, Example = "", Note = "", Inline = false)]
    public static string HUO_DONG_JIANG_LI_CAPTION
    {
        get { return edStr.Inst.GetStr("HUO_DONG_JIANG_LI_CAPTION"); }
    }

    /// <summary>
    /// HuoDe_TongQian uses mixed case, unlike the upper-case properties around it, and its key
    /// literal repeats that casing exactly. C# identifiers are case-sensitive, so callers must use
    /// this exact spelling.
    /// </summary>
    [MLAttribute(Languages = LanguageType.All, Example = "", Note = "", Inline = false)]
    public static string HuoDe_TongQian
    {
        get { return edStr.Inst.GetStr("HuoDe_TongQian"); }
    }

    [MLAttribute(Languages = LanguageType.All, Example = "", Note = "", Inline = false)]
    public static string HUODONG_IKNOW
    {
        get { return edStr.Inst.GetStr("HUODONG_IKNOW"); }
    }

    /// <summary>
    /// HUODONG_IKNOW_INFO is a separate key, not built from HUODONG_IKNOW. The getter sends the
    /// full literal, so the two entries are independent.
    /// </summary>
    [MLAttribute(Languages = LanguageType.All, Example = "", Note = "", Inline = false)]
    public static string HUODONG_IKNOW_INFO
    {
        get { return edStr.Inst.GetStr("HUODONG_IKNOW_INFO"); }
    }

    [MLAttribute(Languages = LanguageType.All, Example = "", Note = "", Inline = false)]
    public static string HuoDong_JieShu
    {
        get { return edStr.Inst.GetStr("HuoDong_JieShu"); }
    }

    [MLAttribute(Languages = LanguageType.All, Example = "", Note = "", Inline = false)]
    public static string HuoDongWeiKaiShi
    {
        get { return edStr.Inst.GetStr("HuoDongWeiKaiShi"); }
    }

    [MLAttribute(Languages = LanguageType.All, Example = "", Note = "", Inline = false)]
    public static string HuoquVIP
    {
        get { return edStr.Inst.GetStr("HuoquVIP"); }
    }

    [MLAttribute(Languages = LanguageType.All, Example = "", Note = "", Inline = false)]
    public static string Ifeng_Center
    {
        get { return edStr.Inst.GetStr("Ifeng_Center"); }
    }

    /// <summary>
    /// InputInvalidateChar and InputMaxLengthTip follow the same pattern as every other getter
    /// here. Each passes its own name as the key and does no formatting or length work itself.
    /// </summary>
    [MLAttribute(Languages = LanguageType.All, Example = "", Note = "", Inline = false)]
    public static string InputInvalidateChar
    {
        get { return edStr.Inst.GetStr("InputInvalidateChar"); }
    }

    [MLAttribute(Languages = LanguageType.All, Example = "", Note = "", Inline = false)]
    public static string InputMaxLengthTip
    {
        get { return edStr.Inst.GetStr("InputMaxLengthTip"); }
    }

    [MLAttribute(Languages = LanguageType.All, Example = "", Note = "", Inline = false)]
    public static string INTERCHARGE_REWARD
    {
        get { return edStr.Inst.GetStr("INTERCHARGE_REWARD"); }
    }

    /// <summary>
    /// The INVITATION_CODE_ properties form a run of keys that differ only in their suffix. This
    /// first one ends in BIND_SUCCESS, and each of the others passes its own full literal.
    /// </summary>
    [MLAttribute(Languages = LanguageType.All, Example = "", Note = "", Inline = false)]
    public static string INVITATION_CODE_BIND_SUCCESS
    {
        get { return edStr.Inst.GetStr("INVITATION_CODE_BIND_SUCCESS"); }
    }

    /// <summary>
    /// INVITATION_CODE_ERROR_ABSENT, _BINDSELF, _EMPTY, _FORMAT and _NUM are five separate
    /// properties. Adding another case of this kind takes a new property with its own attribute and
    /// literal. The getters do not combine a prefix with a suffix at run time.
    /// </summary>
    [MLAttribute(Languages = LanguageType.All, Example = "", Note = "", Inline = false)]
    public static string INVITATION_CODE_ERROR_ABSENT
    {
        get { return edStr.Inst.GetStr("INVITATION_CODE_ERROR_ABSENT"); }
    }

    [MLAttribute(Languages = LanguageType.All, Example = "", Note = "", Inline = false)]
    public static string INVITATION_CODE_ERROR_BINDSELF
    {
        get { return edStr.Inst.GetStr("INVITATION_CODE_ERROR_BINDSELF"); }
    }

    [MLAttribute(Languages = LanguageType.All, Example = "", Note = "", Inline = false)]
    public static string INVITATION_CODE_ERROR_EMPTY
    {
        get { return edStr.Inst.GetStr("INVITATION_CODE_ERROR_EMPTY"); }
    }

    [MLAttribute(Languages = LanguageType.All, Example = "", Note = "", Inline = false)]
    public static string INVITATION_CODE_ERROR_FORMAT
    {
        get { return edStr.Inst.GetStr("INVITATION_CODE_ERROR_FORMAT"); }
    }

    [MLAttribute(Languages = LanguageType.All, Example = "", Note = "", Inline = false)]
    public static string INVITATION_CODE_ERROR_NUM
    {
        get { return edStr.Inst.GetStr("INVITATION_CODE_ERROR_NUM"); }
    }

    /// <summary>
    /// INVITATION_CODE_HAD_BIND and INVITATION_CODE_MY drop the ERROR segment. Their literals are
    /// spelled out in full, so the shared prefix has no meaning to the lookup.
    /// </summary>
    [MLAttribute(Languages = LanguageType.All, Example = "", Note = "", Inline = false)]
    public static string INVITATION_CODE_HAD_BIND
    {
        get { return edStr.Inst.GetStr("INVITATION_CODE_HAD_BIND"); }
    }

    [MLAttribute(Languages = LanguageType.All, Example = "", Note = "", Inline = false)]
    public static string INVITATION_CODE_MY
    {
        get { return edStr.Inst.GetStr("INVITATION_CODE_MY"); }
    }

    [MLAttribute(Languages = LanguageType.All, Example = "", Note = "", Inline = false)]
    public static string INVITATION_CODE_UNOPENED
    {
        get { return edStr.Inst.GetStr("INVITATION_CODE_UNOPENED"); }
    }

    [MLAttribute(Languages = LanguageType.All, Example = "", Note = "", Inline = false)]
    public static string INVITE_FRIEND
    {
        get { return edStr.Inst.GetStr("INVITE_FRIEND"); }
    }

    /// <summary>
    /// JI passes the two-letter literal "JI" by itself. The longer keys that start with JI, such as
    /// JI_2, JI_E or JI_FEN, are separate literals and are not derived from this one.
    /// </summary>
    [MLAttribute(Languages = LanguageType.All, Example = "", Note = "", Inline = false)]
    public static string JI
    {
        get { return edStr.Inst.GetStr("JI"); }
    }

    /// <summary>
    /// JI_2 carries a trailing digit in its key. Reading JI gives the entry for "JI", and reading
    /// JI_2 gives the entry for "JI_2"; neither getter falls back to the other.
    /// </summary>
    [MLAttribute(Languages = LanguageType.All, Example = "", Note = "", Inline = false)]
    public static string JI_2
    {
        get { return edStr.Inst.GetStr("JI_2"); }
    }

    [MLAttribute(Languages = LanguageType.All, Example = "", Note = "", Inline = false)]
    public static string JI_E
    {
        get { return edStr.Inst.GetStr("JI_E"); }
    }

    [MLAttribute(Languages = LanguageType.All, Example = "", Note = "", Inline = false)]
    public static string JI_FEN
    {
        get { return edStr.Inst.GetStr("JI_FEN"); }
    }

    [MLAttribute(Languages = LanguageType.All, Example = "", Note = "", Inline = false)]
    public static string JI_NENG
    {
        get { return edStr.Inst.GetStr("JI_NENG"); }
    }

    /// <summary>
    /// JI_SHA_JI_FEN contains JI_FEN inside its literal, but the getter sends the whole string. No
    /// part of it is looked up on its own.
    /// </summary>
    [MLAttribute(Languages = LanguageType.All, Example = "", Note = "", Inline = false)]
    public static string JI_SHA_JI_FEN
    {
        get { return edStr.Inst.GetStr("JI_SHA_JI_FEN"); }
    }

    [MLAttribute(Languages = LanguageType.All, Example = "", Note = "", Inline = false)]
    public static string JI_SHU
    {
        get { return edStr.Inst.GetStr("JI_SHU"); }
    }

    [MLAttribute(Languages = LanguageType.All, Example = "", Note = "", Inline = false)]
    public static string JI_XU
    {
        get { return edStr.Inst.GetStr("JI_XU"); }
    }

    /// <summary>
    /// JI_XU_REN_WU and JI_XU_ZHAN_YI share the JI_XU prefix with the property above them. Each
    /// still passes its complete literal.
    /// </summary>
    [MLAttribute(Languages = LanguageType.All, Example = "", Note = "", Inline = false)]
    public static string JI_XU_REN_WU
    {
        get { return edStr.Inst.GetStr("JI_XU_REN_WU"); }
    }

    [MLAttribute(Languages = LanguageType.All, Example = "", Note = "", Inline = false)]
    public static string JI_XU_ZHAN_YI
    {
        get { return edStr.Inst.GetStr("JI_XU_ZHAN_YI"); }
    }

    /// <summary>
    /// JIA_GE and JiaGe, two properties apart, differ only in case and underscore and pass
    /// different literals. They are two independent lookups, and the spelling a caller picks
    /// decides which key GetStr receives.
    /// </summary>
    [MLAttribute(Languages = LanguageType.All, Example = "", Note = "", Inline = false)]
    public static string JIA_GE
    {
        get { return edStr.Inst.GetStr("JIA_GE"); }
    }

    [MLAttribute(Languages = LanguageType.All, Example = "", Note = "", Inline = false)]
    public static string JIA_ZHAN_GONG
    {
        get { return edStr.Inst.GetStr("JIA_ZHAN_GONG"); }
    }

    /// <summary>
    /// Of the attributes in this file, only this one fills Example, with a sample text that
    /// includes the number 100. Note stays empty and the other arguments match the rest of the
    /// file. The getter does not use the Example value.
    /// </summary>
    [MLAttribute(Languages = LanguageType.All, Example = "价格 100 银两", Note = "", Inline = false)]
    public static string JiaGe
    {
        get { return edStr.Inst.GetStr("JiaGe"); }
    }

    [MLAttribute(Languages = LanguageType.All, Example = "", Note = "", Inline = false)]
    public static string JIAN_DING
    {
        get { return edStr.Inst.GetStr("JIAN_DING"); }
    }

    /// <summary>
    /// JIAN_DING_SHI_BU_ZU and JIAN_DING_SHI_BU_ZU_DES, which follows, are distinct keys. The
    /// second adds a _DES suffix to its literal rather than reusing the first.
    /// </summary>
    [MLAttribute(Languages = LanguageType.All, Example = "", Note = "", Inline = false)]
    public static string JIAN_DING_SHI_BU_ZU
    {
        get { return edStr.Inst.GetStr("JIAN_DING_SHI_BU_ZU"); }
    }

    [MLAttribute(Languages = LanguageType.All, Example = "", Note = "", Inline = false)]
    public static string JIAN_DING_SHI_BU_ZU_DES
    {
        get { return edStr.Inst.GetStr("JIAN_DING_SHI_BU_ZU_DES"); }
    }

    /// <summary>
    /// JIAN_DING_SHI_NUM keeps the JIAN_DING_SHI prefix. Its getter, like the others, takes no
    /// count or argument and only returns the stored string for the key.
    /// </summary>
    [MLAttribute(Languages = LanguageType.All, Example = "", Note = "", Inline = false)]
    public static string JIAN_DING_SHI_NUM
    {
        get { return edStr.Inst.GetStr("JIAN_DING_SHI_NUM"); }
    }

    [MLAttribute(Languages = LanguageType.All, Example = "", Note = "", Inline = false)]
    public static string JIAN_TOU
    {
        get { return edStr.Inst.GetStr("JIAN_TOU"); }
    }

    [MLAttribute(Languages = LanguageType.All, Example = "", Note = "", Inline = false)]
    public static string JIAN_YI
    {
        get { return edStr.Inst.GetStr("JIAN_YI"); }
    }

    /// <summary>
    /// The run of properties starting here shares the JianDing_Auto prefix, from JianDing_Auto
    /// itself to JianDing_AutoTargetLevel. The prefix is only part of each literal, and the getters
    /// group nothing.
    /// </summary>
    [MLAttribute(Languages = LanguageType.All, Example = "", Note = "", Inline = false)]
    public static string JianDing_Auto
    {
        get { return edStr.Inst.GetStr("JianDing_Auto"); }
    }

    [MLAttribute(Languages = LanguageType.All, Example = "", Note = "", Inline = false)]
    public static string JianDing_AutoCanceled
    {
        get { return edStr.Inst.GetStr("JianDing_AutoCanceled"); }
    }

    /// <summary>
    /// JianDing_AutoCanceledBtn extends the JianDing_AutoCanceled key just above it. Both are sent
    /// in full, so the two entries can change independently.
    /// </summary>
    [MLAttribute(Languages = LanguageType.All, Example = "", Note = "", Inline = false)]
    public static string JianDing_AutoCanceledBtn
    {
        get { return edStr.Inst.GetStr("JianDing_AutoCanceledBtn"); }
    }

    [MLAttribute(Languages = LanguageType.All, Example = "", Note = "", Inline = false)]
    public static string JianDing_AutoCondition
    {
        get { return edStr.Inst.GetStr("JianDing_AutoCondition"); }
    }

    [MLAttribute(Languages = LanguageType.All, Example = "", Note = "", Inline = false)]
    public static string JianDing_AutoEmpty
    {
        get { return edStr.Inst.GetStr("JianDing_AutoEmpty"); }
    }

    [MLAttribute(Languages = LanguageType.All, Example = "", Note = "", Inline = false)]
    public static string JianDing_AutoStart
    {
        get { return edStr.Inst.GetStr("JianDing_AutoStart"); }
    }

    [MLAttribute(Languages = LanguageType.All, Example = "", Note = "", Inline = false)]
    public static string JianDing_AutoSuccess
    {
        get { return edStr.Inst.GetStr("JianDing_AutoSuccess"); }
    }

    [MLAttribute(Languages = LanguageType.All, Example = "", Note = "", Inline = false)]
    public static string JianDing_AutoTargetCard
    {
        get { return edStr.Inst.GetStr("JianDing_AutoTargetCard"); }
    }

    /// <summary>
    /// JianDing_AutoTargetCard2 differs from JianDing_AutoTargetCard only by its trailing digit.
    /// Dropping or changing that digit in the literal would make this property fetch the other
    /// property's entry.
    /// </summary>
    [MLAttribute(Languages = LanguageType.All, Example = "", Note = "", Inline = false)]
    public static string JianDing_AutoTargetCard2
    {
        get { return edStr.Inst.GetStr("JianDing_AutoTargetCard2"); }
    }

    /// <summary>
    /// JianDing_AutoTargetCardLabel is a third key in the AutoTargetCard family. It is looked up
    /// directly, like the two before it.
    /// </summary>
    [MLAttribute(Languages = LanguageType.All, Example = "", Note = "", Inline = false)]
    public static string JianDing_AutoTargetCardLabel
    {
        get { return edStr.Inst.GetStr("JianDing_AutoTargetCardLabel"); }
    }

    [MLAttribute(Languages = LanguageType.All, Example = "", Note = "", Inline = false)]
    public static string JianDing_AutoTargetLevel
    {
        get { return edStr.Inst.GetStr("JianDing_AutoTargetLevel"); }
    }

    [MLAttribute(Languages = LanguageType.All, Example = "", Note = "", Inline = false)]
    public static string JianDing_ChengGong
    {
        get { return edStr.Inst.GetStr("JianDing_ChengGong"); }
    }

    [MLAttribute(Languages = LanguageType.All, Example = "", Note = "", Inline = false)]
    public static string JianDing_Hou
    {
        get { return edStr.Inst.GetStr("JianDing_Hou"); }
    }

    /// <summary>
    /// JianDing_LevelThreshold1 through JianDing_LevelThreshold5 are five properties whose keys
    /// differ only in the last digit. There is no indexed accessor here, so a caller that holds the
    /// digit 3 has to read JianDing_LevelThreshold3 by name.
    /// </summary>
    [MLAttribute(Languages = LanguageType.All, Example = "", Note = "", Inline = false)]
    public static string JianDing_LevelThreshold1
    {
        get { return edStr.Inst.GetStr("JianDing_LevelThreshold1"); }
    }

    [MLAttribute(Languages = LanguageType.All, Example = "", Note = "", Inline = false)]
    public static string JianDing_LevelThreshold2
    {
        get { return edStr.Inst.GetStr("JianDing_LevelThreshold2"); }
    }

    [MLAttribute(Languages = LanguageType.All, Example = "", Note = "", Inline = false)]
    public static string JianDing_LevelThreshold3
    {
        get { return edStr.Inst.GetStr("JianDing_LevelThreshold3"); }
    }

    [MLAttribute(Languages = LanguageType.All, Example = "", Note = "", Inline = false)]
    public static string JianDing_LevelThreshold4
    {
        get { return edStr.Inst.GetStr("JianDing_LevelThreshold4"); }
    }

    [MLAttribute(Languages = LanguageType.All, Example = "", Note = "", Inline = false)]
    public static string JianDing_LevelThreshold5
    {
        get { return edStr.Inst.GetStr("JianDing_LevelThreshold5"); }
    }

    /// <summary>
    /// JianDing_OneGeneralChooseLeast, like the other getters, takes no parameter. Any number or
    /// name shown with it has to be supplied by the caller after the string is returned.
    /// </summary>
    [MLAttribute(Languages = LanguageType.All, Example = "", Note = "", Inline = false)]
    public static string JianDing_OneGeneralChooseLeast
    {
        get { return edStr.Inst.GetStr("JianDing_OneGeneralChooseLeast"); }
    }

    /// <summary>
    /// JianDing_Qian, JianDing_Zhong and JianDing_Hou appear in alphabetical rather than grouped
    /// order, so they sit apart in the file. Each still passes its own literal.
    /// </summary>
    [MLAttribute(Languages = LanguageType.All, Example = "", Note = "", Inline = false)]
    public static string JianDing_Qian
    {
        get { return edStr.Inst.GetStr("JianDing_Qian"); }
    }

    [MLAttribute(Languages = LanguageType.All, Example = "", Note = "", Inline = false)]
    public static string JianDing_SkillLevel
    {
        get { return edStr.Inst.GetStr("JianDing_SkillLevel"); }
    }

    [MLAttribute(Languages = LanguageType.All, Example = "", Note = "", Inline = false)]
    public static string JianDing_Zhong
    {
        get { return edStr.Inst.GetStr("JianDing_Zhong"); }
    }

    [MLAttribute(Languages = LanguageType.All, Example = "", Note = "", Inline = false)]
    public static string JianDingHelp
    {
        get { return edStr.Inst.GetStr("JianDingHelp"); }
    }

    /// <summary>
    /// JianDingShi_BuPiPei starts a run of keys with the JianDingShi_ prefix written in mixed case.
    /// These are different literals from the upper-case JIAN_DING_SHI_ keys earlier.
    /// </summary>
    [MLAttribute(Languages = LanguageType.All, Example = "", Note = "", Inline = false)]
    public static string JianDingShi_BuPiPei
    {
        get { return edStr.Inst.GetStr("JianDingShi_BuPiPei"); }
    }

    [MLAttribute(Languages = LanguageType.All, Example = "", Note = "", Inline = false)]
    public static string JianDingShi_BuZu_Tip
    {
        get { return edStr.Inst.GetStr("JianDingShi_BuZu_Tip"); }
    }

    [MLAttribute(Languages = LanguageType.All, Example = "", Note = "", Inline = false)]
    public static string JianDingShi_Descr_GainFree
    {
        get { return edStr.Inst.GetStr("JianDingShi_Descr_GainFree"); }
    }

    [MLAttribute(Languages = LanguageType.All, Example = "", Note = "", Inline = false)]
    public static string JianDingShi_LeiXing
    {
        get { return edStr.Inst.GetStr("JianDingShi_LeiXing"); }
    }

    /// <summary>
    /// JianDingTip and JianDingTip2 are two keys separated only by the trailing digit. Neither
    /// getter refers to the other.
    /// </summary>
    [MLAttribute(Languages = LanguageType.All, Example = "", Note = "", Inline = false)]
    public static string JianDingTip
    {
        get { return edStr.Inst.GetStr("JianDingTip"); }
    }

    [MLAttribute(Languages = LanguageType.All, Example = "", Note = "", Inline = false)]
    public static string JianDingTip2
    {
        get { return edStr.Inst.GetStr("JianDingTip2"); }
    }

    /// <summary>
    /// Jiang_li ends in a lower-case l, and the literal matches it exactly. It is a different key
    /// from the upper-case JIANG_LI_ properties that follow.
    /// </summary>
    [MLAttribute(Languages = LanguageType.All, Example = "", Note = "", Inline = false)]
    public static string Jiang_li
    {
        get { return edStr.Inst.GetStr("Jiang_li"); }
    }

    [MLAttribute(Languages = LanguageType.All, Example = "", Note = "", Inline = false)]
    public static string JIANG_LI_WU_JIANG
    {
        get { return edStr.Inst.GetStr("JIANG_LI_WU_JIANG"); }
    }

    [MLAttribute(Languages = LanguageType.All, Example = "", Note = "", Inline = false)]
    public static string JIANG_LI_WU_JIANG_TIP
    {
        get { return edStr.Inst.GetStr("JIANG_LI_WU_JIANG_TIP"); }
    }

    /// <summary>
    /// JIANG_LI_YI_TONG_GUO_YOU_JIAN is a single long literal. The getter does not split it, so the
    /// full underscore-separated text has to match the entry.
    /// </summary>
    [MLAttribute(Languages = LanguageType.All, Example = "", Note = "", Inline = false)]
    public static string JIANG_LI_YI_TONG_GUO_YOU_JIAN
    {
        get { return edStr.Inst.GetStr("JIANG_LI_YI_TONG_GUO_YOU_JIAN"); }
    }

    /// <summary>
    /// JiangLi_0 to JiangLi_3, then JiangLi_6 to JiangLi_8, carry their digit only inside the
    /// literal. Nothing in this code maps a number onto these properties, so a caller must name
    /// each one directly.
    /// </summary>
    [MLAttribute(Languages = LanguageType.All, Example = "", Note = "", Inline = false)]
    public static string JiangLi_0
    {
        get { return edStr.Inst.GetStr("JiangLi_0"); }
    }

    [MLAttribute(Languages = LanguageType.All, Example = "", Note = "", Inline = false)]
    public static string JiangLi_1
    {
        get { return edStr.Inst.GetStr("JiangLi_1"); }
    }

    [MLAttribute(Languages = LanguageType.All, Example = "", Note = "", Inline = false)]
    public static string JiangLi_2
    {
        get { return edStr.Inst.GetStr("JiangLi_2"); }
    }

    [MLAttribute(Languages = LanguageType.All, Example = "", Note = "", Inline = false)]
    public static string JiangLi_3
    {
        get { return edStr.Inst.GetStr("JiangLi_3"); }
    }

    [MLAttribute(Languages = LanguageType.All, Example = "", Note = "", Inline = false)]
    public static string JiangLi_6
    {
        get { return edStr.Inst.GetStr("JiangLi_6"); }
    }

    [MLAttribute(Languages = LanguageType.All, Example = "", Note = "", Inline = false)]
    public static string JiangLi_7
    {
        get { return edStr.Inst.GetStr("JiangLi_7"); }
    }

    [MLAttribute(Languages = LanguageType.All, Example = "", Note = "", Inline = false)]
    public static string JiangLi_8
    {
        get { return edStr.Inst.GetStr("JiangLi_8"); }
    }

    /// <summary>
    /// The six JiangLi_CaiShen_ properties, from _Button to _ShenYuCiShu, each fetch their own
    /// entry. Any amounts or counts must be combined with the returned text by the caller.
    /// </summary>
    [MLAttribute(Languages = LanguageType.All, Example = "", Note = "", Inline = false)]
    public static string JiangLi_CaiShen_Button
    {
        get { return edStr.Inst.GetStr("JiangLi_CaiShen_Button"); }
    }

    [MLAttribute(Languages = LanguageType.All, Example = "", Note = "", Inline = false)]
    public static string JiangLi_CaiShen_Content
    {
        get { return edStr.Inst.GetStr("JiangLi_CaiShen_Content"); }
    }

    [MLAttribute(Languages = LanguageType.All, Example = "", Note = "", Inline = false)]
    public static string JiangLi_CaiShen_DangQianYuanBao
    {
        get { return edStr.Inst.GetStr("JiangLi_CaiShen_DangQianYuanBao"); }
    }

    [MLAttribute(Languages = LanguageType.All, Example = "", Note = "", Inline = false)]
    public static string JiangLi_CaiShen_Need
    {
        get { return edStr.Inst.GetStr("JiangLi_CaiShen_Need"); }
    }

    [MLAttribute(Languages = LanguageType.All, Example = "", Note = "", Inline = false)]
    public static string JiangLi_CaiShen_NoChance
    {
        get { return edStr.Inst.GetStr("JiangLi_CaiShen_NoChance"); }
    }

    [MLAttribute(Languages = LanguageType.All, Example = "", Note = "", Inline = false)]
    public static string JiangLi_CaiShen_ShenYuCiShu
    {
        get { return edStr.Inst.GetStr("JiangLi_CaiShen_ShenYuCiShu"); }
    }

    /// <summary>
    /// JiangLi_DanBi_Tip and JiangLi_LeiJi_Tip, which follows, are separate keys that both end in
    /// _Tip. The suffix is part of each literal.
    /// </summary>
    [MLAttribute(Languages = LanguageType.All, Example = "", Note = "", Inline = false)]
    public static string JiangLi_DanBi_Tip
    {
        get { return edStr.Inst.GetStr("JiangLi_DanBi_Tip"); }
    }

    [MLAttribute(Languages = LanguageType.All, Example = "", Note = "", Inline = false)]
    public static string JiangLi_LeiJi_Tip
    {
        get { return edStr.Inst.GetStr("JiangLi_LeiJi_Tip"); }
    }

    [MLAttribute(Languages = LanguageType.All, Example = "", Note = "", Inline = false)]
    public static string JiangLi_LingJiang_Item
    {
        get { return edStr.Inst.GetStr("JiangLi_LingJiang_Item"); }
    }

    [MLAttribute(Languages = LanguageType.All, Example = "", Note = "", Inline = false)]
    public static string JiangLi_LingJiang_Tip
    {
        get { return edStr.Inst.GetStr("JiangLi_LingJiang_Tip"); }
    }

    /// <summary>
    /// JiangLi_MiZhao_CountDown returns the stored string as is. Any remaining time would be
    /// applied by the caller, since the getter takes no time value.
    /// </summary>
    [MLAttribute(Languages = LanguageType.All, Example = "", Note = "", Inline = false)]
    public static string JiangLi_MiZhao_CountDown
    {
        get { return edStr.Inst.GetStr("JiangLi_MiZhao_CountDown"); }
    }

    [MLAttribute(Languages = LanguageType.All, Example = "", Note = "", Inline = false)]
    public static string JiangLi_MiZhao_Tip
    {
        get { return edStr.Inst.GetStr("JiangLi_MiZhao_Tip"); }
    }

    /// <summary>
    /// JiangLi_MiZhao_Tip_ChongZhi extends the JiangLi_MiZhao_Tip key just above it. The two
    /// lookups are independent.
    /// </summary>
    [MLAttribute(Languages = LanguageType.All, Example = "", Note = "", Inline = false)]
    public static string JiangLi_MiZhao_Tip_ChongZhi
    {
        get { return edStr.Inst.GetStr("JiangLi_MiZhao_Tip_ChongZhi"); }
    }

    [MLAttribute(Languages = LanguageType.All, Example = "", Note = "", Inline = false)]
    public static string JiangLi_QianDao_Tip_7
    {
        get { return edStr.Inst.GetStr("JiangLi_QianDao_Tip_7"); }
    }

    [MLAttribute(Languages = LanguageType.All, Example = "", Note = "", Inline = false)]
    public static string JiangLi_QianDao_Title
    {
        get { return edStr.Inst.GetStr("JiangLi_QianDao_Title"); }
    }

    /// <summary>
    /// The seven JiangLi_WZSJ_ properties, _Bracket, _Collect, _Confirm, _Free, _Lack, _Opened and
    /// _Tip, use the letters WZSJ exactly as written in both the name and the literal.
    /// </summary>
    [MLAttribute(Languages = LanguageType.All, Example = "", Note = "", Inline = false)]
    public static string JiangLi_WZSJ_Bracket
    {
        get { return edStr.Inst.GetStr("JiangLi_WZSJ_Bracket"); }
    }

    [MLAttribute(Languages = LanguageType.All, Example = "", Note = "", Inline = false)]
    public static string JiangLi_WZSJ_Collect
    {
        get { return edStr.Inst.GetStr("JiangLi_WZSJ_Collect"); }
    }

    [MLAttribute(Languages = LanguageType.All, Example = "", Note = "", Inline = false)]
    public static string JiangLi_WZSJ_Confirm
    {
        get { return edStr.Inst.GetStr("JiangLi_WZSJ_Confirm"); }
    }

    [MLAttribute(Languages = LanguageType.All, Example = "", Note = "", Inline = false)]
    public static string JiangLi_WZSJ_Free
    {
        get { return edStr.Inst.GetStr("JiangLi_WZSJ_Free"); }
    }

    [MLAttribute(Languages = LanguageType.All, Example = "", Note = "", Inline = false)]
    public static string JiangLi_WZSJ_Lack
    {
        get { return edStr.Inst.GetStr("JiangLi_WZSJ_Lack"); }
    }

    [MLAttribute(Languages = LanguageType.All, Example = "", Note = "", Inline = false)]
    public static string JiangLi_WZSJ_Opened
    {
        get { return edStr.Inst.GetStr("JiangLi_WZSJ_Opened"); }
    }

    [MLAttribute(Languages = LanguageType.All, Example = "", Note = "", Inline = false)]
    public static string JiangLi_WZSJ_Tip
    {
        get { return edStr.Inst.GetStr("JiangLi_WZSJ_Tip"); }
    }

    [MLAttribute(Languages = LanguageType.All, Example = "", Note = "", Inline = false)]
    public static string Jiao_Qiang
    {
        get { return edStr.Inst.GetStr("Jiao_Qiang"); }
    }

    /// <summary>
    /// JIE_CHU_BANG_DING, JIE_CHU_BANG_DING_CUN_SHI and JIE_CHU_BANG_DING_CUN_SHI_2 form a chain in
    /// which each key extends the previous one. All three are sent whole.
    /// </summary>
    [MLAttribute(Languages = LanguageType.All, Example = "", Note = "", Inline = false)]
    public static string JIE_CHU_BANG_DING
    {
        get { return edStr.Inst.GetStr("JIE_CHU_BANG_DING"); }
    }

    [MLAttribute(Languages = LanguageType.All, Example = "", Note = "", Inline = false)]
    public static string JIE_CHU_BANG_DING_CUN_SHI
    {
        get { return edStr.Inst.GetStr("JIE_CHU_BANG_DING_CUN_SHI"); }
    }

    [MLAttribute(Languages = LanguageType.All, Example = "", Note = "", Inline = false)]
    public static string JIE_CHU_BANG_DING_CUN_SHI_2
    {
        get { return edStr.Inst.GetStr("JIE_CHU_BANG_DING_CUN_SHI_2"); }
    }

    [MLAttribute(Languages = LanguageType.All, Example = "", Note = "", Inline = false)]
    public static string JIE_SHOU
    {
        get { return edStr.Inst.GetStr("JIE_SHOU"); }
    }

    [MLAttribute(Languages = LanguageType.All, Example = "", Note = "", Inline = false)]
    public static string JIE_SHOU_CHENG_GONG
    {
        get { return edStr.Inst.GetStr("JIE_SHOU_CHENG_GONG"); }
    }

    [MLAttribute(Languages = LanguageType.All, Example = "", Note = "", Inline = false)]
    public static string JIE_SUO_JUN_SHI_TI_XING
    {
        get { return edStr.Inst.GetStr("JIE_SUO_JUN_SHI_TI_XING"); }
    }

    [MLAttribute(Languages = LanguageType.All, Example = "", Note = "", Inline = false)]
    public static string JIE_SUO_XIN_WU_JIANG_LAN
    {
        get { return edStr.Inst.GetStr("JIE_SUO_XIN_WU_JIANG_LAN"); }
    }

    /// <summary>
    /// JieDongFeng_Defeated and JieDongFeng_Win, which follows, are a pair of mixed-case keys. A
    /// caller choosing between them picks the property itself, since there is no outcome parameter.
    /// </summary>
    [MLAttribute(Languages = LanguageType.All, Example = "", Note = "", Inline = false)]
    public static string JieDongFeng_Defeated
    {
        get { return edStr.Inst.GetStr("JieDongFeng_Defeated"); }
    }

    [MLAttribute(Languages = LanguageType.All, Example = "", Note = "", Inline = false)]
    public static string JieDongFeng_Win
    {
        get { return edStr.Inst.GetStr("JieDongFeng_Win"); }
    }

    /// <summary>
    /// JIFEN_JIANGLI writes JIFEN without an underscore. It is therefore a different literal from
    /// the JI_FEN key earlier, even though the letters are the same.
    /// </summary>
    [MLAttribute(Languages = LanguageType.All, Example = "", Note = "", Inline = false)]
    public static string JIFEN_JIANGLI
    {
        get { return edStr.Inst.GetStr("JIFEN_JIANGLI"); }
    }

    [MLAttribute(Languages = LanguageType.All, Example = "", Note = "", Inline = false)]
    public static string JIN_RU
    {
        get { return edStr.Inst.GetStr("JIN_RU"); }
    }

    [MLAttribute(Languages = LanguageType.All, Example = "", Note = "", Inline = false)]
    public static string JIN_RU_SHANG_DIAN
    {
        get { return edStr.Inst.GetStr("JIN_RU_SHANG_DIAN"); }
    }

    [MLAttribute(Languages = LanguageType.All, Example = "", Note = "", Inline = false)]
    public static string JIN_RU_ZHU_YE
    {
        get { return edStr.Inst.GetStr("JIN_RU_ZHU_YE"); }
    }

    [MLAttribute(Languages = LanguageType.All, Example = "", Note = "", Inline = false)]
    public static string JinDu
    {
        get { return edStr.Inst.GetStr("JinDu"); }
    }

    /// <summary>
    /// JING_JI_CHANG, JING_JI_CHANG_DES and JING_JI_CHANG_MAX_BP share a prefix but pass three
    /// complete literals. JING_JI_ZHUANG_DAO_SHANG_XIAN uses a different prefix again.
    /// </summary>
    [MLAttribute(Languages = LanguageType.All, Example = "", Note = "", Inline = false)]
    public static string JING_JI_CHANG
    {
        get { return edStr.Inst.GetStr("JING_JI_CHANG"); }
    }

    [MLAttribute(Languages = LanguageType.All, Example = "", Note = "", Inline = false)]
    public static string JING_JI_CHANG_DES
    {
        get { return edStr.Inst.GetStr("JING_JI_CHANG_DES"); }
    }

    [MLAttribute(Languages = LanguageType.All, Example = "", Note = "", Inline = false)]
    public static string JING_JI_CHANG_MAX_BP
    {
        get { return edStr.Inst.GetStr("JING_JI_CHANG_MAX_BP"); }
    }

    [MLAttribute(Languages = LanguageType.All, Example = "", Note = "", Inline = false)]
    public static string JING_JI_ZHUANG_DAO_SHANG_XIAN
    {
        get { return edStr.Inst.GetStr("JING_JI_ZHUANG_DAO_SHANG_XIAN"); }
    }

    [MLAttribute(Languages = LanguageType.All, Example = "", Note = "", Inline = false)]
    public static string JING_JIU
    {
        get { return edStr.Inst.GetStr("JING_JIU"); }
    }

    /// <summary>
    /// JING_JIU_XIAO_GUO_TIP is an upper-case key. JingjiuXiaoguo1 and JingjiuXiaoguo2, further
    /// down, are mixed-case keys with different literals, so changing one group does not affect the
    /// other.
    /// </summary>
    [MLAttribute(Languages = LanguageType.All, Example = "", Note = "", Inline = false)]
    public static string JING_JIU_XIAO_GUO_TIP
    {
        get { return edStr.Inst.GetStr("JING_JIU_XIAO_GUO_TIP"); }
    }

    [MLAttribute(Languages = LanguageType.All, Example = "", Note = "", Inline = false)]
    public static string JING_YAN
    {
        get { return edStr.Inst.GetStr("JING_YAN"); }
    }

    /// <summary>
    /// This key begins with JingDingShi, while the earlier keys begin with JianDingShi. The literal
    /// matches the property name exactly, so the lookup uses the JingDingShi spelling as written.
    /// </summary>
    [MLAttribute(Languages = LanguageType.All, Example = "", Note = "", Inline = false)]
    public static string JingDingShi_BuZu_ZhengYing
    {
        get { return edStr.Inst.GetStr("JingDingShi_BuZu_ZhengYing"); }
    }

    /// <summary>
    /// JingJiChang_CD and JingJiChang_TiaoGuo are mixed-case counterparts of the upper-case
    /// JING_JI_CHANG keys and are looked up separately.
    /// </summary>
    [MLAttribute(Languages = LanguageType.All, Example = "", Note = "", Inline = false)]
    public static string JingJiChang_CD
    {
        get { return edStr.Inst.GetStr("JingJiChang_CD"); }
    }

    [MLAttribute(Languages = LanguageType.All, Example = "", Note = "", Inline = false)]
    public static string JingJiChang_TiaoGuo
    {
        get { return edStr.Inst.GetStr("JingJiChang_TiaoGuo"); }
    }

    [MLAttribute(Languages = LanguageType.All, Example = "", Note = "", Inline = false)]
    public static string JingJiu_ChongTu
    {
        get { return edStr.Inst.GetStr("JingJiu_ChongTu"); }
    }

    [MLAttribute(Languages = LanguageType.All, Example = "", Note = "", Inline = false)]
    public static string JingjiuXiaoguo1
    {
        get { return edStr.Inst.GetStr("JingjiuXiaoguo1"); }
    }

    [MLAttribute(Languages = LanguageType.All, Example = "", Note = "", Inline = false)]
    public static string JingjiuXiaoguo2
    {
        get { return edStr.Inst.GetStr("JingjiuXiaoguo2"); }
    }

    /// <summary>
    /// JingYingBoss_Come is the last property in this part of the class. It follows the same
    /// single-call getter as all the entries above.
    /// </summary>
    [MLAttribute(Languages = LanguageType.All, Example = "", Note = "", Inline = false)]
    public static string JingYingBoss_Come
    {
        // As in every getter here, the returned value is whatever GetStr produces for the literal
        // "JingYingBoss_Come". No default or fallback is applied in this property.
        get { return edStr.Inst.GetStr("JingYingBoss_Come"); }
    }

}
