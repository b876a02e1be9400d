public partial class MLString
{
	/// <summary>
	/// Each property below pairs a static getter with an MLAttribute record. The attribute holds
	/// per-key metadata: the languages, an example, the inline flag and a note. The getter only
	/// forwards the key to GetStr. This entry uses the common settings: Languages =
	/// LanguageType.All, an empty Example and Note, and Inline = false. Every entry in MLString
	/// follows that pattern except Relogin1, so a new entry normally copies these values unchanged.
	/// </summary>
	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
    public static string quanJiao_maoHao
    {
        // The getter reads edStr.Inst and calls GetStr again on every access, and MLString keeps
        // no copy of the result. Two reads of the same property therefore perform two lookups, and
        // each reflects the state behind edStr.Inst at the moment of that read.
        get
        {
            // The key literal is spelled exactly like the property name, down to the lower-case
            // first letter here. What is looked up is decided by the literal, not by the property
            // name. Renaming one without the other leaves them out of step, and nothing in the
            // compiler will flag it.
            return edStr.Inst.GetStr("quanJiao_maoHao");
        }
    }
	/// <summary>
	/// None of these properties has a setter, so they are read-only. A caller can change the
	/// returned text only through whatever GetStr consults, never by assigning through MLString.
	/// </summary>
	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
    public static string QUCHU_LENGQUE
    {
        // Because the getter body is a plain method call rather than a static field, reading
        // QUCHU_LENGQUE does nothing until it is actually accessed. No lookup runs when MLString
        // is first touched.
        get
        {
            // QUCHU_LENGQUE and QUCHU_LENGQUE_CHENG_GONG are two independent keys. The longer one
            // is not built by appending to the shorter, and each getter calls GetStr with its own
            // complete literal.
            return edStr.Inst.GetStr("QUCHU_LENGQUE");
        }
    }
	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
    public static string QUCHU_LENGQUE_CHENG_GONG
    {
        get
        {
            // Keys are passed as ordinary string literals rather than nameof(...). A misspelling
            // in either the property name or the literal still compiles, and it only shows up when
            // the lookup is made at run time.
            return edStr.Inst.GetStr("QUCHU_LENGQUE_CHENG_GONG");
        }
    }
	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
    public static string QUE_DING_SHAN_CHU_HAO_YOU
    {
        get
        {
            // No null check, trimming or default value is applied. Whatever GetStr hands back for
            // this key, including its result for a key it does not hold, reaches the caller
            // unchanged.
            return edStr.Inst.GetStr("QUE_DING_SHAN_CHU_HAO_YOU");
        }
    }
	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
    public static string QUE_REN
    {
        get
        {
            // QUE_REN shares a prefix with QUE_REN_GOU_MAI, QUE_REN_JIAN_DING and
            // QUE_REN_ZHEN_XING. The prefix has no meaning to this code: each getter sends its
            // whole literal, and no entry is composed from another.
            return edStr.Inst.GetStr("QUE_REN");
        }
    }
	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
    public static string QUE_REN_GOU_MAI
    {
        get
        {
            return edStr.Inst.GetStr("QUE_REN_GOU_MAI");
        }
    }
	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
    public static string QUE_REN_JIAN_DING
    {
        get
        {
            return edStr.Inst.GetStr("QUE_REN_JIAN_DING");
        }
    }
	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
    public static string QUE_REN_ZHEN_XING
    {
        get
        {
            return edStr.Inst.GetStr("QUE_REN_ZHEN_XING");
        }
    }
	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
    public static string QUEREN_FANGQI_TIP
    {
        get
        {
            // QUEREN_FANGQI_TIP and QUEREN_MIMA write their prefix without the underscore that
            // QUE_REN uses. Keys are passed exactly as written, so QUEREN_ and QUE_REN_ name
            // different entries and cannot stand in for each other.
            return edStr.Inst.GetStr("QUEREN_FANGQI_TIP");
        }
    }
	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
    public static string QUEREN_MIMA
    {
        get
        {
            return edStr.Inst.GetStr("QUEREN_MIMA");
        }
    }
	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
    public static string QueRenYongJiTui
    {
        get
        {
            // QueRenYongJiTui is in mixed case. Keep the literal's casing exactly, since C#
            // already treats names that differ only by case as separate members, as the Rong_Lian
            // and RONG_LIAN pair further down shows.
            return edStr.Inst.GetStr("QueRenYongJiTui");
        }
    }
	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
    public static string QUN
    {
        get
        {
            // QUN and QUN_XIONG are separate lookups. Reading one never triggers the other.
            return edStr.Inst.GetStr("QUN");
        }
    }
	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
    public static string QUN_XIONG
    {
        get
        {
            return edStr.Inst.GetStr("QUN_XIONG");
        }
    }
	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
    public static string QuXiao_0_Xing
    {
        get
        {
            // The 0 inside QuXiao_0_Xing is part of the key text. These getters perform no
            // string.Format or other substitution, so any placeholder inside a returned entry has
            // to be filled by the caller.
            return edStr.Inst.GetStr("QuXiao_0_Xing");
        }
    }
	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
    public static string RANK
    {
        get
        {
            // RANK and RANK2 are distinct keys. RANK2 is not derived from RANK here, so changing
            // one entry's text leaves the other untouched.
            return edStr.Inst.GetStr("RANK");
        }
    }
	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
    public static string Rank_Alogin
    {
        get
        {
            // Keep the spelling Alogin exactly as it stands in both Rank_Alogin and
            // Rank_Alogin_Item. Correcting it in only the property name or only the literal would
            // split them apart.
            return edStr.Inst.GetStr("Rank_Alogin");
        }
    }
	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
    public static string Rank_Alogin_Item
    {
        get
        {
            return edStr.Inst.GetStr("Rank_Alogin_Item");
        }
    }
	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
    public static string Rank_Area_Item
    {
        get
        {
            // Several Rank_ keys come with an _Item partner, such as Rank_Area_Item,
            // Rank_BeToasted_Item and Rank_TaoFaWin_Item. Each _Item property is fetched on its
            // own, and nothing here links it to the matching base key.
            return edStr.Inst.GetStr("Rank_Area_Item");
        }
    }
	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
    public static string Rank_Awin
    {
        get
        {
            return edStr.Inst.GetStr("Rank_Awin");
        }
    }
	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
    public static string Rank_BeToasted
    {
        get
        {
            return edStr.Inst.GetStr("Rank_BeToasted");
        }
    }
	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
    public static string Rank_BeToasted_Item
    {
        get
        {
            // Rank_BeToasted_Item sends its full name as the key. The getter does not append _Item
            // to Rank_BeToasted at run time.
            return edStr.Inst.GetStr("Rank_BeToasted_Item");
        }
    }
	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
    public static string Rank_Exp_Item
    {
        get
        {
            return edStr.Inst.GetStr("Rank_Exp_Item");
        }
    }
	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
    public static string Rank_FightAddGold
    {
        get
        {
            // Rank_FightAddGold, like every entry, returns text only. No number is parsed or
            // computed by this property.
            return edStr.Inst.GetStr("Rank_FightAddGold");
        }
    }
	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
    public static string Rank_Gold
    {
        get
        {
            return edStr.Inst.GetStr("Rank_Gold");
        }
    }
	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
    public static string Rank_JiaCheng
    {
        get
        {
            return edStr.Inst.GetStr("Rank_JiaCheng");
        }
    }
	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
    public static string Rank_Level
    {
        get
        {
            return edStr.Inst.GetStr("Rank_Level");
        }
    }
	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
    public static string Rank_List
    {
        get
        {
            // Rank_List_Alias is fetched under its own key. This code does not resolve it to
            // Rank_List, so the two entries can hold different text.
            return edStr.Inst.GetStr("Rank_List");
        }
    }
	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
    public static string Rank_List_Alias
    {
        get
        {
            return edStr.Inst.GetStr("Rank_List_Alias");
        }
    }
	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
    public static string RANK_MODEL
    {
        get
        {
            // RANK_MODEL is in upper case while its neighbours use the Rank_ form. The literal
            // must keep this exact spelling to keep matching its property name.
            return edStr.Inst.GetStr("RANK_MODEL");
        }
    }
	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
    public static string Rank_MyRank
    {
        get
        {
            return edStr.Inst.GetStr("Rank_MyRank");
        }
    }
	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
    public static string Rank_OutOfRank
    {
        get
        {
            // Rank_OutOfRank is an ordinary lookup. Deciding when to show it, for example when a
            // rank is absent, happens in callers and not in this getter.
            return edStr.Inst.GetStr("Rank_OutOfRank");
        }
    }
	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
    public static string Rank_Price
    {
        get
        {
            return edStr.Inst.GetStr("Rank_Price");
        }
    }
	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
    public static string Rank_TaoFaWin
    {
        get
        {
            return edStr.Inst.GetStr("Rank_TaoFaWin");
        }
    }
	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
    public static string Rank_TaoFaWin_Item
    {
        get
        {
            return edStr.Inst.GetStr("Rank_TaoFaWin_Item");
        }
    }
	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
    public static string Rank_UseYuanBao
    {
        get
        {
            // Rank_UseYuanBao follows the standard getter shape, forwarding its literal to GetStr
            // with no further processing.
            return edStr.Inst.GetStr("Rank_UseYuanBao");
        }
    }
	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
    public static string RANK2
    {
        get
        {
            return edStr.Inst.GetStr("RANK2");
        }
    }
	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
    public static string RankFormat
    {
        get
        {
            // RankFormat returns the stored entry as it is. If that entry is meant as a format
            // pattern, the caller supplies the arguments, because nothing is formatted here.
            return edStr.Inst.GetStr("RankFormat");
        }
    }
	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
    public static string RankReward
    {
        get
        {
            return edStr.Inst.GetStr("RankReward");
        }
    }
	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
    public static string RechargePrice_Android
    {
        get
        {
            // RechargePrice_Android and RechargePrice_IOS are both always available. Nothing in
            // these getters checks the running platform, so choosing the right one is the caller's
            // job.
            return edStr.Inst.GetStr("RechargePrice_Android");
        }
    }
	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
    public static string RechargePrice_IOS
    {
        get
        {
            // Reading RechargePrice_IOS on any platform still performs its lookup. The platform in
            // the name is only part of the key text.
            return edStr.Inst.GetStr("RechargePrice_IOS");
        }
    }
	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
    public static string REFRESH_TIP
    {
        get
        {
            return edStr.Inst.GetStr("REFRESH_TIP");
        }
    }
	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
    public static string REFRESH_TIP2
    {
        get
        {
            // REFRESH_TIP2 is a separate key from REFRESH_TIP, not a numbered variant chosen by
            // this code.
            return edStr.Inst.GetStr("REFRESH_TIP2");
        }
    }
	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
    public static string Refresher_Lack
    {
        get
        {
            // Refresher_Lack is fetched like the rest. The shortage the text describes is checked
            // elsewhere, not in this getter.
            return edStr.Inst.GetStr("Refresher_Lack");
        }
    }
	/// <summary>
	/// Relogin1 is the only entry in MLString with Languages = LanguageType.ZH and a non-empty
	/// Note. Its getter is identical to the others, so the language restriction exists only as
	/// attribute metadata and is not enforced by this property.
	/// </summary>
	[MLAttribute(Languages = LanguageType.ZH, Example = "", Inline = false, Note = "奇虎360用到")]
    public static string Relogin1
    {
        get
        {
            // Even when the active language is not ZH, reading Relogin1 still calls GetStr with
            // this key. What comes back in that case depends on edStr, not on MLAttribute.
            return edStr.Inst.GetStr("Relogin1");
        }
    }
	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
    public static string REN_WU
    {
        get
        {
            return edStr.Inst.GetStr("REN_WU");
        }
    }
	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
    public static string REN_WU_YAO_SHI_BU_ZU
    {
        get
        {
            // REN_WU_YAO_SHI_BU_ZU is one key and is not built from REN_WU plus a suffix.
            return edStr.Inst.GetStr("REN_WU_YAO_SHI_BU_ZU");
        }
    }
	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
    public static string REN_XING
    {
        get
        {
            return edStr.Inst.GetStr("REN_XING");
        }
    }
	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
    public static string Rename_Title
    {
        get
        {
            // Rename_Title mixes an upper-case initial with a lower-case remainder. The literal
            // keeps that exact form.
            return edStr.Inst.GetStr("Rename_Title");
        }
    }
	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
    public static string RenWu_BoosDiaoLuo
    {
        get
        {
            // Keep Boos in RenWu_BoosDiaoLuo spelled exactly as shown, in both the property name
            // and the literal, so the two stay identical.
            return edStr.Inst.GetStr("RenWu_BoosDiaoLuo");
        }
    }
	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
    public static string REPLY
    {
        get
        {
            return edStr.Inst.GetStr("REPLY");
        }
    }
	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
    public static string Result
    {
        get
        {
            // Result here is simply a static string property named after its key. It carries no
            // return value or status beyond the looked-up text.
            return edStr.Inst.GetStr("Result");
        }
    }
	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
    public static string RIGHT_BRAKET
    {
        get
        {
            // Keep the spelling BRAKET in RIGHT_BRAKET in both places. Fixing it on one side only
            // would change which entry is requested.
            return edStr.Inst.GetStr("RIGHT_BRAKET");
        }
    }
	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
    public static string RonfLian_Level_Max
    {
        get
        {
            // RonfLian_Level_Max starts with Ronf, unlike the Rong_Lian keys. The literal must
            // keep that exact spelling, because keys are matched by their text and not by
            // resemblance.
            return edStr.Inst.GetStr("RonfLian_Level_Max");
        }
    }
	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
    public static string Rong_Lian
    {
        get
        {
            // Rong_Lian and RONG_LIAN below are two separate properties with two separate
            // literals. Merging them would break any caller that refers to either name.
            return edStr.Inst.GetStr("Rong_Lian");
        }
    }
	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
    public static string RONG_LIAN
    {
        get
        {
            // RONG_LIAN passes its upper-case literal. It is not a normalised form of Rong_Lian.
            return edStr.Inst.GetStr("RONG_LIAN");
        }
    }
	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
    public static string RongLian_GaoXinJi
    {
        get
        {
            return edStr.Inst.GetStr("RongLian_GaoXinJi");
        }
    }
	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
    public static string RongLianHelp
    {
        get
        {
            // RongLianHelp is fetched whole, and any long help text is returned in one piece
            // without splitting or formatting.
            return edStr.Inst.GetStr("RongLianHelp");
        }
    }
	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
    public static string RUHE_TISHENG
    {
        get
        {
            return edStr.Inst.GetStr("RUHE_TISHENG");
        }
    }
	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
    public static string SAI_JI_PAI_MING_CHA_KAN
    {
        get
        {
            return edStr.Inst.GetStr("SAI_JI_PAI_MING_CHA_KAN");
        }
    }
	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
    public static string SaiJi_WanCheng
    {
        get
        {
            return edStr.Inst.GetStr("SaiJi_WanCheng");
        }
    }
	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
    public static string Sale
    {
        get
        {
            return edStr.Inst.GetStr("Sale");
        }
    }
	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
    public static string Same_Skill_SuCai_Card
    {
        get
        {
            return edStr.Inst.GetStr("Same_Skill_SuCai_Card");
        }
    }
	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
    public static string SEASON_REFRESH_TIME
    {
        get
        {
            // SEASON_REFRESH_TIME returns a string, not a time value. Any time it mentions has to
            // be supplied or parsed by the caller.
            return edStr.Inst.GetStr("SEASON_REFRESH_TIME");
        }
    }
	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
    public static string Select_FuWuQi
    {
        get
        {
            // The Select_ entries, such as Select_FuWuQi, Select_Main_WuQi and
            // Select_SuCai_WuJiang, are independent lookups. Reading them in any order gives the
            // same results.
            return edStr.Inst.GetStr("Select_FuWuQi");
        }
    }
	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
    public static string Select_Main_WuQi
    {
        get
        {
            return edStr.Inst.GetStr("Select_Main_WuQi");
        }
    }
	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
    public static string Select_SuCai_WuJiang
    {
        get
        {
            return edStr.Inst.GetStr("Select_SuCai_WuJiang");
        }
    }
	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
    public static string Select_WuJiang
    {
        get
        {
            return edStr.Inst.GetStr("Select_WuJiang");
        }
    }
	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
    public static string Select_WuJiang_Num
    {
        get
        {
            // Select_WuJiang_Num returns text only. Any count shown with it comes from the caller,
            // because this getter takes no arguments.
            return edStr.Inst.GetStr("Select_WuJiang_Num");
        }
    }
	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
    public static string Select_WuQi
    {
        get
        {
            return edStr.Inst.GetStr("Select_WuQi");
        }
    }
	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
    public static string Select_ZhuangBei_Num
    {
        get
        {
            // Select_ZhuangBei_Num behaves like Select_WuJiang_Num: one key lookup, with no number
            // inserted here.
            return edStr.Inst.GetStr("Select_ZhuangBei_Num");
        }
    }
	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
    public static string SETFUBING_LEFTFUBING_NUM
    {
        get
        {
            // SETFUBING_LEFTFUBING_NUM is a plain lookup. A remaining count, if the text expects
            // one, must be filled in by the caller.
            return edStr.Inst.GetStr("SETFUBING_LEFTFUBING_NUM");
        }
    }
	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
    public static string SETFUBING_PROTECT_CITY
    {
        get
        {
            return edStr.Inst.GetStr("SETFUBING_PROTECT_CITY");
        }
    }
	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
    public static string SHA
    {
        get
        {
            return edStr.Inst.GetStr("SHA");
        }
    }
	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
    public static string SHA_YE_MEI_YOU
    {
        get
        {
            // SHA_YE_MEI_YOU is its own key and not SHA with a suffix added at run time.
            return edStr.Inst.GetStr("SHA_YE_MEI_YOU");
        }
    }
	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
    public static string SHAI_XUAN_PAI_XU
    {
        get
        {
            // SHAI_XUAN_PAI_XU is fetched whole. Nothing here splits it into separate filter and
            // sort labels.
            return edStr.Inst.GetStr("SHAI_XUAN_PAI_XU");
        }
    }
	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
    public static string SHAN_CHU
    {
        get
        {
            return edStr.Inst.GetStr("SHAN_CHU");
        }
    }
	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
    public static string SHANG_CHENG_GOU_MAI
    {
        get
        {
            return edStr.Inst.GetStr("SHANG_CHENG_GOU_MAI");
        }
    }
	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
    public static string ShangCheng_2
    {
        get
        {
            return edStr.Inst.GetStr("ShangCheng_2");
        }
    }
	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
    public static string SHAO_DENG
    {
        get
        {
            return edStr.Inst.GetStr("SHAO_DENG");
        }
    }
	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
    public static string SHAO_HOU_BIAN_DUI
    {
        get
        {
            return edStr.Inst.GetStr("SHAO_HOU_BIAN_DUI");
        }
    }
	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
    public static string SHAO_HOU_ZAI_SHUO
    {
        get
        {
            return edStr.Inst.GetStr("SHAO_HOU_ZAI_SHUO");
        }
    }
	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
    public static string SHE_QU_91
    {
        get
        {
            // The digits in SHE_QU_91 are part of the key literal and must stay exactly as
            // written.
            return edStr.Inst.GetStr("SHE_QU_91");
        }
    }
	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
    public static string SHE_SHI
    {
        get
        {
            return edStr.Inst.GetStr("SHE_SHI");
        }
    }
	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
    public static string SHE_ZHI_XIAN_JING_TIP
    {
        get
        {
            return edStr.Inst.GetStr("SHE_ZHI_XIAN_JING_TIP");
        }
    }
	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
    public static string SHEN_JIA_COLOR
    {
        get
        {
            // SHEN_JIA_COLOR returns a string. Turning it into a colour, if the entry holds one,
            // is left to the caller.
            return edStr.Inst.GetStr("SHEN_JIA_COLOR");
        }
    }
	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
    public static string SHENG_JI
    {
        get
        {
            return edStr.Inst.GetStr("SHENG_JI");
        }
    }
	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
    public static string SHENG_JI_JI_NENG
    {
        get
        {
            return edStr.Inst.GetStr("SHENG_JI_JI_NENG");
        }
    }
	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
    public static string SHENG_JI_JIANG_LI
    {
        get
        {
            return edStr.Inst.GetStr("SHENG_JI_JIANG_LI");
        }
    }
	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
    public static string SHENG_MING
    {
        get
        {
            // SHENG_MING, SHENG_MING_MAX and SHENG_MING_ZHI are three separate keys. None of them
            // is derived from another.
            return edStr.Inst.GetStr("SHENG_MING");
        }
    }
	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
    public static string SHENG_MING_MAX
    {
        get
        {
            return edStr.Inst.GetStr("SHENG_MING_MAX");
        }
    }
	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
    public static string SHENG_MING_ZHI
    {
        get
        {
            return edStr.Inst.GetStr("SHENG_MING_ZHI");
        }
    }
	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
    public static string SHENG_YU
    {
        get
        {
            return edStr.Inst.GetStr("SHENG_YU");
        }
    }
	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
    public static string SHENG_YU_JI_ZI_JIE
    {
        get
        {
            // SHENG_YU_JI_ZI_JIE is one long key, sent to GetStr without being assembled from
            // SHENG_YU.
            return edStr.Inst.GetStr("SHENG_YU_JI_ZI_JIE");
        }
    }
	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
    public static string ShenMi_JiangLi
    {
        get
        {
            return edStr.Inst.GetStr("ShenMi_JiangLi");
        }
    }
	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
    public static string ShenMiShangDian
    {
        get
        {
            // ShenMiShangDian and the ShenMiShangDian_ entries that follow share a prefix only in
            // their names. Each has its own literal and its own GetStr call.
            return edStr.Inst.GetStr("ShenMiShangDian");
        }
    }
	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
    public static string ShenMiShangDian_DengJiBuZu
    {
        get
        {
            return edStr.Inst.GetStr("ShenMiShangDian_DengJiBuZu");
        }
    }
	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
    public static string ShenMiShangDian_GouMaiShiBai
    {
        get
        {
            // ShenMiShangDian_GouMaiShiBai is an ordinary lookup. Detecting the failure it
            // describes happens elsewhere.
            return edStr.Inst.GetStr("ShenMiShangDian_GouMaiShiBai");
        }
    }
	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
    public static string ShenMiShangDian_ShuaXin
    {
        get
        {
            return edStr.Inst.GetStr("ShenMiShangDian_ShuaXin");
        }
    }
	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
    public static string ShenMiShangDian_ShuaXin_TiShi
    {
        get
        {
            return edStr.Inst.GetStr("ShenMiShangDian_ShuaXin_TiShi");
        }
    }
	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
    public static string ShenMiShangDian_ShuaXinQueRen
    {
        get
        {
            // ShenMiShangDian_ShuaXinQueRen has no underscore before QueRen, while
            // ShenMiShangDian_ShuaXin_TiShi has one before TiShi. Keep each literal exactly as it
            // is.
            return edStr.Inst.GetStr("ShenMiShangDian_ShuaXinQueRen");
        }
    }
	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
    public static string SHI_FOU_DENG_CHU
    {
        get
        {
            return edStr.Inst.GetStr("SHI_FOU_DENG_CHU");
        }
    }
	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
    public static string SHI_FOU_FANG_QI_REN_WU
    {
        get
        {
            return edStr.Inst.GetStr("SHI_FOU_FANG_QI_REN_WU");
        }
    }
	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
    public static string SHI_FOU_JIN_XING_SHOU_DONG_SHUA_XIN
    {
        get
        {
            // SHI_FOU_JIN_XING_SHOU_DONG_SHUA_XIN is the longest key here. A typo in this literal
            // would still compile, so compare it character by character with the property name
            // when editing.
            return edStr.Inst.GetStr("SHI_FOU_JIN_XING_SHOU_DONG_SHUA_XIN");
        }
    }
	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
    public static string SHI_FOU_LI_JI_WAN_CHENG
    {
        get
        {
            return edStr.Inst.GetStr("SHI_FOU_LI_JI_WAN_CHENG");
        }
    }
	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
    public static string SHI_FOU_QIAN_SAN
    {
        get
        {
            return edStr.Inst.GetStr("SHI_FOU_QIAN_SAN");
        }
    }
	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
    public static string SHI_FOU_XU_YAO_GOU_MAI_YUAN_BAO
    {
        get
        {
            // SHI_FOU_XU_YAO_GOU_MAI_YUAN_BAO returns the stored text only. No purchase decision
            // or check is made in this getter.
            return edStr.Inst.GetStr("SHI_FOU_XU_YAO_GOU_MAI_YUAN_BAO");
        }
    }
	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
    public static string SHI_JI
    {
        get
        {
            return edStr.Inst.GetStr("SHI_JI");
        }
    }
	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
    public static string SHI_YONG
    {
        get
        {
            return edStr.Inst.GetStr("SHI_YONG");
        }
    }
	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
    public static string SHI_YONG_CHENG_GONG
    {
        get
        {
            // SHI_YONG_CHENG_GONG is fetched independently of SHI_YONG.
            return edStr.Inst.GetStr("SHI_YONG_CHENG_GONG");
        }
    }
	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
    public static string SHI_YONG_DA_JI_TUI
    {
        get
        {
            return edStr.Inst.GetStr("SHI_YONG_DA_JI_TUI");
        }
    }
	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
    public static string SHI_YONG_JUN_LING
    {
        get
        {
            return edStr.Inst.GetStr("SHI_YONG_JUN_LING");
        }
    }
	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
    public static string Shilianzhao1
    {
        get
        {
            // Shilianzhao1 and Shilianzhao2 are two distinct keys. The trailing digit is literal
            // key text, not an index this code computes.
            return edStr.Inst.GetStr("Shilianzhao1");
        }
    }
	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
    public static string Shilianzhao2
    {
        get
        {
            return edStr.Inst.GetStr("Shilianzhao2");
        }
    }
	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
    public static string SHOU_BANG_JIANG_LI
    {
        get
        {
            return edStr.Inst.GetStr("SHOU_BANG_JIANG_LI");
        }
    }
	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
    public static string SHOU_DONG_SHUA_XIN
    {
        get
        {
            return edStr.Inst.GetStr("SHOU_DONG_SHUA_XIN");
        }
    }
	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
    public static string ShouChong
    {
        get
        {
            return edStr.Inst.GetStr("ShouChong");
        }
    }
	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
    public static string ShouChong_Desc
    {
        get
        {
            // ShouChong_Desc and ShouChong_Desc_Null are separate entries. Choosing between them
            // is up to the caller, because these getters take no input and have no branch.
            return edStr.Inst.GetStr("ShouChong_Desc");
        }
    }
	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
    public static string ShouChong_Desc_Null
    {
        get
        {
            return edStr.Inst.GetStr("ShouChong_Desc_Null");
        }
    }
	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
    public static string ShouChong_Tip
    {
        get
        {
            return edStr.Inst.GetStr("ShouChong_Tip");
        }
    }
	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
    public static string ShouChongShuangBei
    {
        get
        {
            // ShouChongShuangBei uses the same unconditional lookup as every other entry.
            return edStr.Inst.GetStr("ShouChongShuangBei");
        }
    }
	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
    public static string ShouJiDu
    {
        get
        {
            return edStr.Inst.GetStr("ShouJiDu");
        }
    }
	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
    public static string SHU
    {
        get
        {
            return edStr.Inst.GetStr("SHU");
        }
    }
	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
    public static string SHU_GUO
    {
        get
        {
            // SHU and SHU_GUO are separate lookups. SHU_GUO is not SHU with a suffix appended
            // here.
            return edStr.Inst.GetStr("SHU_GUO");
        }
    }
	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
    public static string SHU_RU_HAO_YOU_NAME
    {
        get
        {
            return edStr.Inst.GetStr("SHU_RU_HAO_YOU_NAME");
        }
    }
	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
    public static string SHU_XING
    {
        get
        {
            return edStr.Inst.GetStr("SHU_XING");
        }
    }
	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
    public static string SHU_XING_JIA_CHENG
    {
        get
        {
            // SHU_XING_JIA_CHENG and SHU_XING_XIANG_XI share the SHU_XING prefix in name only.
            // Each getter sends its full literal.
            return edStr.Inst.GetStr("SHU_XING_JIA_CHENG");
        }
    }
	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
    public static string SHU_XING_XIANG_XI
    {
        get
        {
            return edStr.Inst.GetStr("SHU_XING_XIANG_XI");
        }
    }
	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
    public static string SHUA_XIN_LIE_BIAO
    {
        get
        {
            // SHUA_XIN_LIE_BIAO returns label text. It does not refresh anything itself.
            return edStr.Inst.GetStr("SHUA_XIN_LIE_BIAO");
        }
    }
	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
    public static string SHUANG_FANG_YI_JING
    {
        get
        {
            return edStr.Inst.GetStr("SHUANG_FANG_YI_JING");
        }
    }
	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
    public static string ShuaXinChengGong
    {
        get
        {
            return edStr.Inst.GetStr("ShuaXinChengGong");
        }
    }
	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
    public static string ShuaXinFu
    {
        get
        {
            // ShuaXinFu is fetched like ShuaXinChengGong above: one literal, one GetStr call, no
            // caching.
            return edStr.Inst.GetStr("ShuaXinFu");
        }
    }
	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
    public static string SHUO
    {
        get
        {
            return edStr.Inst.GetStr("SHUO");
        }
    }
	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
    public static string Shuo_Ming
    {
        get
        {
            // SHUO and Shuo_Ming differ in both casing and suffix. They are two unrelated keys as
            // far as this code is concerned.
            return edStr.Inst.GetStr("Shuo_Ming");
        }
    }
	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
    public static string Silver
    {
        get
        {
            return edStr.Inst.GetStr("Silver");
        }
    }
	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
    public static string SKILL_LEVEL_JI_SHU
    {
        get
        {
            return edStr.Inst.GetStr("SKILL_LEVEL_JI_SHU");
        }
    }
	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
    public static string SKILL_NULL
    {
        get
        {
            // Despite its name, SKILL_NULL is an ordinary key. The getter returns whatever text
            // GetStr gives for it and does not deliberately return null.
            return edStr.Inst.GetStr("SKILL_NULL");
        }
    }
	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
    public static string SKILL_UPGRADE
    {
        get
        {
            return edStr.Inst.GetStr("SKILL_UPGRADE");
        }
    }
	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
    public static string STAGE_XINGDONGLI
    {
        get
        {
            // STAGE_XINGDONGLI is a plain lookup with the common attribute settings.
            return edStr.Inst.GetStr("STAGE_XINGDONGLI");
        }
    }
	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
    public static string StageNeedCross
    {
        get
        {
            // StageNeedCross returns text only. Any stage requirement it mentions is checked
            // outside this getter.
            return edStr.Inst.GetStr("StageNeedCross");
        }
    }
	[MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
    public static string StageRange
    {
        get
        {
            // StageRange is the last entry here and follows the same contract as the rest: a
            // read-only getter that hands its literal to GetStr on every access.
            return edStr.Inst.GetStr("StageRange");
        }
    }
}
