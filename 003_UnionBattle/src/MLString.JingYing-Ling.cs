public partial class MLString
{
    /// <summary>
    /// Each property in this class is a static, read-only accessor with no backing field. Every
    /// read calls edStr.Inst.GetStr again with a fixed key literal and passes back whatever that
    /// call returns, unchanged. Because nothing is stored here, reading the same property twice
    /// makes two lookups, and the caller sees whatever edStr holds at the moment of each read.
    /// </summary>
    [MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
    public static string JingYingBoss_Continue
    {
        // Only a getter is declared, so callers cannot assign to this property. Any change to the
        // returned text has to happen behind edStr.Inst, not through MLString.
        get
        {
            // The key literal matches the property name character for character. The lookup
            // depends only on this literal: renaming the property alone still fetches the same
            // entry, while editing the literal points the property at a different entry.
            return edStr.Inst.GetStr("JingYingBoss_Continue");
        }
    }

    /// <summary>
    /// MLAttribute only attaches metadata. Attributes do not run when a property is read, so
    /// Languages, Example, Inline and Note have no effect on the returned string unless other code
    /// reads them through reflection.
    /// </summary>
    [MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
    public static string JinRi_DengLu_JiangLi
    {
        get
        {
            // Like every getter here, this one has no parameters and does no formatting. Any
            // argument substitution a caller needs must be done on the returned string after this
            // call.
            return edStr.Inst.GetStr("JinRi_DengLu_JiangLi");
        }
    }

    [MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
    public static string JinRi_TiaoZhan_Wan
    {
        get
        {
            return edStr.Inst.GetStr("JinRi_TiaoZhan_Wan");
        }
    }

    [MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
    public static string JinriKeGoumaiCishu
    {
        get
        {
            return edStr.Inst.GetStr("JinriKeGoumaiCishu");
        }
    }

    /// <summary>
    /// Members are static, so callers read them as MLString.JinRu_XiaYiCeng without creating an
    /// MLString instance. Each read goes through the same shared edStr.Inst object.
    /// </summary>
    [MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
    public static string JinRu_XiaYiCeng
    {
        get
        {
            return edStr.Inst.GetStr("JinRu_XiaYiCeng");
        }
    }

    [MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
    public static string JIUGONGGE_ZHENXING_TIPS
    {
        get
        {
            return edStr.Inst.GetStr("JIUGONGGE_ZHENXING_TIPS");
        }
    }

    /// <summary>
    /// JiXu and JingYingBoss_Continue pass two different key literals, so they resolve to separate
    /// entries. Changing the text behind one leaves the other untouched.
    /// </summary>
    [MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
    public static string JiXu
    {
        get
        {
            return edStr.Inst.GetStr("JiXu");
        }
    }

    /// <summary>
    /// JU_LI_JIE_ZHI and JU_LI_TAO_PAO share a prefix, but the lookup uses the whole literal.
    /// Sharing a prefix does not group them or make one fall back to the other.
    /// </summary>
    [MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
    public static string JU_LI_JIE_ZHI
    {
        get
        {
            return edStr.Inst.GetStr("JU_LI_JIE_ZHI");
        }
    }

    [MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
    public static string JU_LI_TAO_PAO
    {
        get
        {
            return edStr.Inst.GetStr("JU_LI_TAO_PAO");
        }
    }

    [MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
    public static string JU_QING
    {
        get
        {
            return edStr.Inst.GetStr("JU_QING");
        }
    }

    [MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
    public static string JUE_JUE
    {
        get
        {
            return edStr.Inst.GetStr("JUE_JUE");
        }
    }

    /// <summary>
    /// JUE_JUE_YAO_QING is a separate key from JUE_JUE. A longer name that starts with another key
    /// is still matched only as its own complete literal.
    /// </summary>
    [MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
    public static string JUE_JUE_YAO_QING
    {
        get
        {
            return edStr.Inst.GetStr("JUE_JUE_YAO_QING");
        }
    }

    [MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
    public static string JUE_XING
    {
        get
        {
            return edStr.Inst.GetStr("JUE_XING");
        }
    }

    /// <summary>
    /// JueXing_ChongTu here and JueXingConflict below use different literals, so they are looked up
    /// independently. If both are meant to show the same text, each entry has to be kept in step
    /// separately.
    /// </summary>
    [MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
    public static string JueXing_ChongTu
    {
        get
        {
            return edStr.Inst.GetStr("JueXing_ChongTu");
        }
    }

    [MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
    public static string JueXing_ManJi
    {
        get
        {
            return edStr.Inst.GetStr("JueXing_ManJi");
        }
    }

    [MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
    public static string JueXingConflict
    {
        get
        {
            return edStr.Inst.GetStr("JueXingConflict");
        }
    }

    /// <summary>
    /// JueXingHelp and JueXingHelpTip are distinct keys. Code that shows both makes two separate
    /// GetStr calls, one per property read.
    /// </summary>
    [MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
    public static string JueXingHelp
    {
        get
        {
            return edStr.Inst.GetStr("JueXingHelp");
        }
    }

    [MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
    public static string JueXingHelpTip
    {
        get
        {
            return edStr.Inst.GetStr("JueXingHelpTip");
        }
    }

    [MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
    public static string JuLiKaiFang
    {
        get
        {
            return edStr.Inst.GetStr("JuLiKaiFang");
        }
    }

    /// <summary>
    /// The JUN_LING_* properties form a group only by name. Nothing in the class links them, so
    /// each one can be removed or added without touching the others.
    /// </summary>
    [MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
    public static string JUN_LING_BU_ZU_TALK
    {
        get
        {
            return edStr.Inst.GetStr("JUN_LING_BU_ZU_TALK");
        }
    }

    [MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
    public static string JUN_LING_FU_TIME
    {
        get
        {
            return edStr.Inst.GetStr("JUN_LING_FU_TIME");
        }
    }

    [MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
    public static string JUN_LING_HUI_FU_YAO
    {
        get
        {
            return edStr.Inst.GetStr("JUN_LING_HUI_FU_YAO");
        }
    }

    [MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
    public static string JUN_LING_SHI_YONG_TIP
    {
        get
        {
            return edStr.Inst.GetStr("JUN_LING_SHI_YONG_TIP");
        }
    }

    [MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
    public static string JUN_LING_ZHUANG_SHI_YONG_TIP
    {
        get
        {
            return edStr.Inst.GetStr("JUN_LING_ZHUANG_SHI_YONG_TIP");
        }
    }

    /// <summary>
    /// JUN_SHI_JIN_NANG_0 through _5 are a numbered series in which each index has its own property
    /// and literal. Nothing here accepts an index, so code that chooses an entry by number must map
    /// that number to the matching property itself, for example 3 to JUN_SHI_JIN_NANG_3.
    /// </summary>
    [MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
    public static string JUN_SHI_JIN_NANG_0
    {
        get
        {
            return edStr.Inst.GetStr("JUN_SHI_JIN_NANG_0");
        }
    }

    [MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
    public static string JUN_SHI_JIN_NANG_1
    {
        get
        {
            return edStr.Inst.GetStr("JUN_SHI_JIN_NANG_1");
        }
    }

    [MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
    public static string JUN_SHI_JIN_NANG_2
    {
        get
        {
            return edStr.Inst.GetStr("JUN_SHI_JIN_NANG_2");
        }
    }

    [MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
    public static string JUN_SHI_JIN_NANG_3
    {
        get
        {
            return edStr.Inst.GetStr("JUN_SHI_JIN_NANG_3");
        }
    }

    [MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
    public static string JUN_SHI_JIN_NANG_4
    {
        get
        {
            return edStr.Inst.GetStr("JUN_SHI_JIN_NANG_4");
        }
    }

    [MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
    public static string JUN_SHI_JIN_NANG_5
    {
        get
        {
            return edStr.Inst.GetStr("JUN_SHI_JIN_NANG_5");
        }
    }

    /// <summary>
    /// The Desc_ entries are a separate series of keys from the plain numbered ones above.
    /// JUN_SHI_JIN_NANG_Desc_2 and JUN_SHI_JIN_NANG_2 fetch different entries even though they
    /// share the same index.
    /// </summary>
    [MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
    public static string JUN_SHI_JIN_NANG_Desc_2
    {
        get
        {
            return edStr.Inst.GetStr("JUN_SHI_JIN_NANG_Desc_2");
        }
    }

    [MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
    public static string JUN_SHI_JIN_NANG_Desc_3
    {
        get
        {
            return edStr.Inst.GetStr("JUN_SHI_JIN_NANG_Desc_3");
        }
    }

    [MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
    public static string JUN_SHI_JIN_NANG_Desc_4
    {
        get
        {
            return edStr.Inst.GetStr("JUN_SHI_JIN_NANG_Desc_4");
        }
    }

    [MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
    public static string JUN_SHI_JIN_NANG_Desc_5
    {
        get
        {
            return edStr.Inst.GetStr("JUN_SHI_JIN_NANG_Desc_5");
        }
    }

    /// <summary>
    /// JUN_SHI_ZHU_YAN_0 and the members after it follow the same pattern as the series above: one
    /// property and one literal per index, with no lookup by number.
    /// </summary>
    [MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
    public static string JUN_SHI_ZHU_YAN_0
    {
        get
        {
            return edStr.Inst.GetStr("JUN_SHI_ZHU_YAN_0");
        }
    }

    [MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
    public static string JUN_SHI_ZHU_YAN_1
    {
        get
        {
            return edStr.Inst.GetStr("JUN_SHI_ZHU_YAN_1");
        }
    }

    /// <summary>
    /// _10 is declared between _1 and _2 because the members follow the text sort order of their
    /// names, in which "10" sorts before "2". Declaration order has no effect on lookup, so a new
    /// member can go anywhere in the class.
    /// </summary>
    [MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
    public static string JUN_SHI_ZHU_YAN_10
    {
        get
        {
            return edStr.Inst.GetStr("JUN_SHI_ZHU_YAN_10");
        }
    }

    [MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
    public static string JUN_SHI_ZHU_YAN_2
    {
        get
        {
            return edStr.Inst.GetStr("JUN_SHI_ZHU_YAN_2");
        }
    }

    [MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
    public static string JUN_SHI_ZHU_YAN_3
    {
        get
        {
            return edStr.Inst.GetStr("JUN_SHI_ZHU_YAN_3");
        }
    }

    [MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
    public static string JUN_SHI_ZHU_YAN_4
    {
        get
        {
            return edStr.Inst.GetStr("JUN_SHI_ZHU_YAN_4");
        }
    }

    [MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
    public static string JUN_SHI_ZHU_YAN_5
    {
        get
        {
            return edStr.Inst.GetStr("JUN_SHI_ZHU_YAN_5");
        }
    }

    [MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
    public static string JUN_SHI_ZHU_YAN_6
    {
        get
        {
            return edStr.Inst.GetStr("JUN_SHI_ZHU_YAN_6");
        }
    }

    [MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
    public static string JUN_SHI_ZHU_YAN_7
    {
        get
        {
            return edStr.Inst.GetStr("JUN_SHI_ZHU_YAN_7");
        }
    }

    [MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
    public static string JUN_SHI_ZHU_YAN_8
    {
        get
        {
            return edStr.Inst.GetStr("JUN_SHI_ZHU_YAN_8");
        }
    }

    [MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
    public static string JUN_SHI_ZHU_YAN_9
    {
        get
        {
            return edStr.Inst.GetStr("JUN_SHI_ZHU_YAN_9");
        }
    }

    /// <summary>
    /// JunShiZhuYan and its _Title, _WanBai, _XiBai and _ZhanBai variants use mixed-case literals.
    /// They are separate keys from the upper-case JUN_SHI_ZHU_YAN_n series.
    /// </summary>
    [MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
    public static string JunShiZhuYan
    {
        get
        {
            return edStr.Inst.GetStr("JunShiZhuYan");
        }
    }

    [MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
    public static string JunShiZhuYan_Title
    {
        get
        {
            return edStr.Inst.GetStr("JunShiZhuYan_Title");
        }
    }

    [MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
    public static string JunShiZhuYan_WanBai
    {
        get
        {
            return edStr.Inst.GetStr("JunShiZhuYan_WanBai");
        }
    }

    [MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
    public static string JunShiZhuYan_XiBai
    {
        get
        {
            return edStr.Inst.GetStr("JunShiZhuYan_XiBai");
        }
    }

    [MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
    public static string JunShiZhuYan_ZhanBai
    {
        get
        {
            return edStr.Inst.GetStr("JunShiZhuYan_ZhanBai");
        }
    }

    /// <summary>
    /// KA_ZHU_BU_NENG_JUE_XING follows the same single-call pattern as the rest. No condition or
    /// state in this class decides whether it is returned; callers choose when to read it.
    /// </summary>
    [MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
    public static string KA_ZHU_BU_NENG_JUE_XING
    {
        get
        {
            return edStr.Inst.GetStr("KA_ZHU_BU_NENG_JUE_XING");
        }
    }

    [MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
    public static string KA_ZU_ZONG_SHU_XING
    {
        get
        {
            return edStr.Inst.GetStr("KA_ZU_ZONG_SHU_XING");
        }
    }

    /// <summary>
    /// KaBaoKuoChong_MAX and KaBaoKuoChong_Success are two fixed keys. The suffix is part of the
    /// literal and carries no numeric value or limit in this code.
    /// </summary>
    [MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
    public static string KaBaoKuoChong_MAX
    {
        get
        {
            return edStr.Inst.GetStr("KaBaoKuoChong_MAX");
        }
    }

    [MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
    public static string KaBaoKuoChong_Success
    {
        get
        {
            return edStr.Inst.GetStr("KaBaoKuoChong_Success");
        }
    }

    [MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
    public static string KAI_QI
    {
        get
        {
            return edStr.Inst.GetStr("KAI_QI");
        }
    }

    /// <summary>
    /// KAI_QI_JING_JI_CHANG and its _TI_SHI variant, like the KAI_QI_TAO_FA pair below, are
    /// independent lookups. Reading the longer key does not also read the shorter one.
    /// </summary>
    [MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
    public static string KAI_QI_JING_JI_CHANG
    {
        get
        {
            return edStr.Inst.GetStr("KAI_QI_JING_JI_CHANG");
        }
    }

    [MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
    public static string KAI_QI_JING_JI_CHANG_TI_SHI
    {
        get
        {
            return edStr.Inst.GetStr("KAI_QI_JING_JI_CHANG_TI_SHI");
        }
    }

    [MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
    public static string KAI_QI_TAO_FA
    {
        get
        {
            return edStr.Inst.GetStr("KAI_QI_TAO_FA");
        }
    }

    [MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
    public static string KAI_QI_TAO_FA_TI_SHI
    {
        get
        {
            return edStr.Inst.GetStr("KAI_QI_TAO_FA_TI_SHI");
        }
    }

    [MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
    public static string KaiQi_MiMa
    {
        get
        {
            return edStr.Inst.GetStr("KaiQi_MiMa");
        }
    }

    [MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
    public static string KaiQi_Tip
    {
        get
        {
            return edStr.Inst.GetStr("KaiQi_Tip");
        }
    }

    [MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
    public static string KaPai_JiangLi
    {
        get
        {
            return edStr.Inst.GetStr("KaPai_JiangLi");
        }
    }

    /// <summary>
    /// KAPAI_XUNLIAN_INFO1 to INFO3 and INIT1 to INIT3 put the digit directly after the word, with
    /// no underscore. Code that builds matching names must follow that exact form for each series.
    /// </summary>
    [MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
    public static string KAPAI_XUNLIAN_INFO1
    {
        get
        {
            return edStr.Inst.GetStr("KAPAI_XUNLIAN_INFO1");
        }
    }

    [MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
    public static string KAPAI_XUNLIAN_INFO2
    {
        get
        {
            return edStr.Inst.GetStr("KAPAI_XUNLIAN_INFO2");
        }
    }

    [MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
    public static string KAPAI_XUNLIAN_INFO3
    {
        get
        {
            return edStr.Inst.GetStr("KAPAI_XUNLIAN_INFO3");
        }
    }

    [MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
    public static string KAPAI_XUNLIAN_INIT1
    {
        get
        {
            return edStr.Inst.GetStr("KAPAI_XUNLIAN_INIT1");
        }
    }

    [MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
    public static string KAPAI_XUNLIAN_INIT2
    {
        get
        {
            return edStr.Inst.GetStr("KAPAI_XUNLIAN_INIT2");
        }
    }

    [MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
    public static string KAPAI_XUNLIAN_INIT3
    {
        get
        {
            return edStr.Inst.GetStr("KAPAI_XUNLIAN_INIT3");
        }
    }

    [MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
    public static string KE_CHONG_ZHI_YUAN_WU_JIANG
    {
        get
        {
            return edStr.Inst.GetStr("KE_CHONG_ZHI_YUAN_WU_JIANG");
        }
    }

    /// <summary>
    /// The literal ends in _N like the property name. This getter does not fill in or replace
    /// anything in the returned text, so any value shown with it comes from the caller.
    /// </summary>
    [MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
    public static string KE_HUO_DE_YIN_LIANG_N
    {
        get
        {
            return edStr.Inst.GetStr("KE_HUO_DE_YIN_LIANG_N");
        }
    }

    [MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
    public static string Ke_JueXing
    {
        get
        {
            return edStr.Inst.GetStr("Ke_JueXing");
        }
    }

    [MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
    public static string Ke_TuPo
    {
        get
        {
            return edStr.Inst.GetStr("Ke_TuPo");
        }
    }

    /// <summary>
    /// KeFuXinXi_CW begins a run of KeFuXinXi_ variants, each with its own key. Code that chooses
    /// among them must pick the property itself, since none of them takes a selector.
    /// </summary>
    [MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
    public static string KeFuXinXi_CW
    {
        get
        {
            return edStr.Inst.GetStr("KeFuXinXi_CW");
        }
    }

    /// <summary>
    /// Unlike the other members, this attribute sets Languages to LanguageType.ZH and has a
    /// non-empty Note. The getter is still the same unconditional GetStr call, so the restriction
    /// only matters to code that reads the attribute, not to the value this property returns.
    /// </summary>
    [MLAttribute(Languages = LanguageType.ZH, Example = "", Inline = false, Note = "凤凰网客服信息")]
    public static string KeFuXinXi_FH
    {
        get
        {
            return edStr.Inst.GetStr("KeFuXinXi_FH");
        }
    }

    [MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
    public static string KeFuXinXi_GaoQ
    {
        get
        {
            return edStr.Inst.GetStr("KeFuXinXi_GaoQ");
        }
    }

    [MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
    public static string KeFuXinXi_OP
    {
        get
        {
            return edStr.Inst.GetStr("KeFuXinXi_OP");
        }
    }

    /// <summary>
    /// KeFuXinXi_Fenvevia passes its name exactly as written as the key, the same way as the other
    /// variants in this run.
    /// </summary>
    [MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
    public static string KeFuXinXi_Fenvevia
    {
        get
        {
            return edStr.Inst.GetStr("KeFuXinXi_Fenvevia");
        }
    }

    [MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
    public static string KeJianDing
    {
        get
        {
            return edStr.Inst.GetStr("KeJianDing");
        }
    }

    /// <summary>
    /// KuoChong, KuoChong_KaBao and KuoChong_KaBao2 are three exact keys. The trailing 2 is part of
    /// the literal, not an argument.
    /// </summary>
    [MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
    public static string KuoChong
    {
        get
        {
            return edStr.Inst.GetStr("KuoChong");
        }
    }

    [MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
    public static string KuoChong_KaBao
    {
        get
        {
            return edStr.Inst.GetStr("KuoChong_KaBao");
        }
    }

    [MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
    public static string KuoChong_KaBao2
    {
        get
        {
            return edStr.Inst.GetStr("KuoChong_KaBao2");
        }
    }

    /// <summary>
    /// KuoChongkaBao_BuZu uses a lower-case k in "ka" while KuoChongKaBao_Tip below uses an
    /// upper-case K. Each literal matches its own property name, so whatever edStr does with letter
    /// case decides how these keys are matched.
    /// </summary>
    [MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
    public static string KuoChongkaBao_BuZu
    {
        get
        {
            return edStr.Inst.GetStr("KuoChongkaBao_BuZu");
        }
    }

    [MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
    public static string KuoChongKaBao_Tip
    {
        get
        {
            return edStr.Inst.GetStr("KuoChongKaBao_Tip");
        }
    }

    /// <summary>
    /// LAO_BING_ZU and LAO_BING_ZU_DENG_JI are separate entries. Editing the shorter key's text
    /// does not change what the longer one returns.
    /// </summary>
    [MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
    public static string LAO_BING_ZU
    {
        get
        {
            return edStr.Inst.GetStr("LAO_BING_ZU");
        }
    }

    [MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
    public static string LAO_BING_ZU_DENG_JI
    {
        get
        {
            return edStr.Inst.GetStr("LAO_BING_ZU_DENG_JI");
        }
    }

    /// <summary>
    /// The four LEAVE_MESSAGE_* properties are read one at a time. A screen that needs several of
    /// them makes one GetStr call per property it reads.
    /// </summary>
    [MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
    public static string LEAVE_MESSAGE_INFO
    {
        get
        {
            return edStr.Inst.GetStr("LEAVE_MESSAGE_INFO");
        }
    }

    [MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
    public static string LEAVE_MESSAGE_LOSE
    {
        get
        {
            return edStr.Inst.GetStr("LEAVE_MESSAGE_LOSE");
        }
    }

    [MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
    public static string LEAVE_MESSAGE_SUC
    {
        get
        {
            return edStr.Inst.GetStr("LEAVE_MESSAGE_SUC");
        }
    }

    [MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
    public static string LEAVE_MESSAGE_TO
    {
        get
        {
            return edStr.Inst.GetStr("LEAVE_MESSAGE_TO");
        }
    }

    /// <summary>
    /// The LEIGU_* properties are plain fixed-key lookups. Any count or list content shown next to
    /// them has to be supplied by the calling code.
    /// </summary>
    [MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
    public static string LEIGU_HAOYOU_SHANGXIAN_TISHI
    {
        get
        {
            return edStr.Inst.GetStr("LEIGU_HAOYOU_SHANGXIAN_TISHI");
        }
    }

    [MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
    public static string LEIGU_HAOYOUSHU
    {
        get
        {
            return edStr.Inst.GetStr("LEIGU_HAOYOUSHU");
        }
    }

    [MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
    public static string LEIGU_LEIGUSHU
    {
        get
        {
            return edStr.Inst.GetStr("LEIGU_LEIGUSHU");
        }
    }

    [MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
    public static string LEIGU_LIST_TIP
    {
        get
        {
            return edStr.Inst.GetStr("LEIGU_LIST_TIP");
        }
    }

    [MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
    public static string LENG_QUE_WEI_DAO
    {
        get
        {
            return edStr.Inst.GetStr("LENG_QUE_WEI_DAO");
        }
    }

    /// <summary>
    /// Lev_Skill_Hight_Card uses its key literal exactly as written. Only the literal decides which
    /// entry is fetched, not how the name reads.
    /// </summary>
    [MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
    public static string Lev_Skill_Hight_Card
    {
        get
        {
            return edStr.Inst.GetStr("Lev_Skill_Hight_Card");
        }
    }

    [MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
    public static string LEVEL_NOT_ENOUGH
    {
        get
        {
            return edStr.Inst.GetStr("LEVEL_NOT_ENOUGH");
        }
    }

    [MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
    public static string Level_sort
    {
        get
        {
            return edStr.Inst.GetStr("Level_sort");
        }
    }

    [MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
    public static string LevelReward_Condition
    {
        get
        {
            return edStr.Inst.GetStr("LevelReward_Condition");
        }
    }

    [MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
    public static string LevelReward_KeHuoDe
    {
        get
        {
            return edStr.Inst.GetStr("LevelReward_KeHuoDe");
        }
    }

    [MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
    public static string LI_JI_BIAN_DUI
    {
        get
        {
            return edStr.Inst.GetStr("LI_JI_BIAN_DUI");
        }
    }

    [MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
    public static string LI_JI_ZHU_CE
    {
        get
        {
            return edStr.Inst.GetStr("LI_JI_ZHU_CE");
        }
    }

    [MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
    public static string LI_SHI_JI_LV
    {
        get
        {
            return edStr.Inst.GetStr("LI_SHI_JI_LV");
        }
    }

    [MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
    public static string LI_WU_XIANG
    {
        get
        {
            return edStr.Inst.GetStr("LI_WU_XIANG");
        }
    }

    [MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
    public static string LI_WU_XIANG_INFO
    {
        get
        {
            return edStr.Inst.GetStr("LI_WU_XIANG_INFO");
        }
    }

    /// <summary>
    /// LIAN_SHENG_JIANG_LI and LianSheng_JiangLi further down pass different literals, so they are
    /// two independent lookups.
    /// </summary>
    [MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
    public static string LIAN_SHENG
    {
        get
        {
            return edStr.Inst.GetStr("LIAN_SHENG");
        }
    }

    [MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
    public static string LIAN_SHENG_JI_CHANG
    {
        get
        {
            return edStr.Inst.GetStr("LIAN_SHENG_JI_CHANG");
        }
    }

    [MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
    public static string LIAN_SHENG_JIANG_LI
    {
        get
        {
            return edStr.Inst.GetStr("LIAN_SHENG_JIANG_LI");
        }
    }

    [MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
    public static string LIAN_XI_KE_FU
    {
        get
        {
            return edStr.Inst.GetStr("LIAN_XI_KE_FU");
        }
    }

    [MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
    public static string LIANG_CI
    {
        get
        {
            return edStr.Inst.GetStr("LIANG_CI");
        }
    }

    /// <summary>
    /// LianHua and the LianHuaLu, LianHuaTip, LianHuaWuJiang and LianHuaZhuangBei members that
    /// follow each fetch only their own complete key. A shared prefix gives no fallback between
    /// them.
    /// </summary>
    [MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
    public static string LianHua
    {
        get
        {
            return edStr.Inst.GetStr("LianHua");
        }
    }

    [MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
    public static string LianHuaLu
    {
        get
        {
            return edStr.Inst.GetStr("LianHuaLu");
        }
    }

    [MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
    public static string LianHuaLuHelp
    {
        get
        {
            return edStr.Inst.GetStr("LianHuaLuHelp");
        }
    }

    [MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
    public static string LianHuaTip
    {
        get
        {
            return edStr.Inst.GetStr("LianHuaTip");
        }
    }

    [MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
    public static string LianHuaWuJiang
    {
        get
        {
            return edStr.Inst.GetStr("LianHuaWuJiang");
        }
    }

    [MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
    public static string LianHuaZhuangBei
    {
        get
        {
            return edStr.Inst.GetStr("LianHuaZhuangBei");
        }
    }

    [MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
    public static string LianSheng_JiangLi
    {
        get
        {
            return edStr.Inst.GetStr("LianSheng_JiangLi");
        }
    }

    [MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
    public static string LianTiao_YuanBaoBuZu
    {
        get
        {
            return edStr.Inst.GetStr("LianTiao_YuanBaoBuZu");
        }
    }

    [MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
    public static string LIANXU_SHIYONG
    {
        get
        {
            return edStr.Inst.GetStr("LIANXU_SHIYONG");
        }
    }

    [MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
    public static string LIAO_TIAN_SHI
    {
        get
        {
            return edStr.Inst.GetStr("LIAO_TIAN_SHI");
        }
    }

    /// <summary>
    /// LiaoTian_levelLimit and LiaoTian_VIPBuZu only return text. No level or VIP check happens
    /// here; any such check is up to the code that reads them.
    /// </summary>
    [MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
    public static string LiaoTian_levelLimit
    {
        get
        {
            return edStr.Inst.GetStr("LiaoTian_levelLimit");
        }
    }

    [MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
    public static string LiaoTian_QuanFuHouQueDing
    {
        get
        {
            return edStr.Inst.GetStr("LiaoTian_QuanFuHouQueDing");
        }
    }

    [MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
    public static string LiaoTian_VIPBuZu
    {
        get
        {
            return edStr.Inst.GetStr("LiaoTian_VIPBuZu");
        }
    }

    [MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
    public static string LiBao_2
    {
        get
        {
            return edStr.Inst.GetStr("LiBao_2");
        }
    }

    /// <summary>
    /// LIBAO_CDKEY and LiBao_2 share a prefix but differ in letter case and suffix. Each is matched
    /// only by its own literal.
    /// </summary>
    [MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
    public static string LIBAO_CDKEY
    {
        get
        {
            return edStr.Inst.GetStr("LIBAO_CDKEY");
        }
    }

    [MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
    public static string LieZhuan
    {
        get
        {
            return edStr.Inst.GetStr("LieZhuan");
        }
    }

    [MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
    public static string LING_DAO_JIA_CHENG
    {
        get
        {
            return edStr.Inst.GetStr("LING_DAO_JIA_CHENG");
        }
    }

    [MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
    public static string LING_DI_TYPE
    {
        get
        {
            return edStr.Inst.GetStr("LING_DI_TYPE");
        }
    }

    /// <summary>
    /// LING_QU and LING_QU_CHENG_GONG are distinct keys, and LingQu_ChengGong below is a third,
    /// separate one. Three properties mean three independent lookups.
    /// </summary>
    [MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
    public static string LING_QU
    {
        get
        {
            return edStr.Inst.GetStr("LING_QU");
        }
    }

    [MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
    public static string LING_QU_CHENG_GONG
    {
        get
        {
            return edStr.Inst.GetStr("LING_QU_CHENG_GONG");
        }
    }

    /// <summary>
    /// This mixed-case key is separate from LING_QU_CHENG_GONG above. Callers get whichever entry
    /// matches the property they read.
    /// </summary>
    [MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
    public static string LingQu_ChengGong
    {
        get
        {
            return edStr.Inst.GetStr("LingQu_ChengGong");
        }
    }

    [MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
    public static string LingQu_CiShu
    {
        get
        {
            return edStr.Inst.GetStr("LingQu_CiShu");
        }
    }

    /// <summary>
    /// LingQu_CiShuYiMan is a separate key from LingQu_CiShu. Reading one never triggers a lookup
    /// of the other.
    /// </summary>
    [MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
    public static string LingQu_CiShuYiMan
    {
        get
        {
            return edStr.Inst.GetStr("LingQu_CiShuYiMan");
        }
    }

    /// <summary>
    /// Each property is self-contained. Adding one needs only the attribute, the getter and its key
    /// literal, while reusing a name already declared in MLString is a compile error.
    /// </summary>
    [MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
    public static string LingQu_TiaoJianBuManZu
    {
        get
        {
            return edStr.Inst.GetStr("LingQu_TiaoJianBuManZu");
        }
    }
}
