public partial class MLString
{
    /// <summary>
    /// Every entry below follows one pattern. An MLAttribute holds metadata for the key: Languages,
    /// an Example text, Inline and Note. A static getter then fetches the text for the same key at
    /// read time. The getter never reads the attribute, so editing Example changes nothing shown at
    /// runtime; only the table behind edStr.Inst decides the returned string.
    /// </summary>
    [MLAttribute(Languages=LanguageType.All, Example="联盟军衔", Inline=false, Note="")]
    public static string UnionRank_Name
    {
        // There is no backing field. Each read runs this getter again, so a change in the data
        // that edStr.Inst serves shows up on the next read, with no reset needed here.
        get
        {
            // The key literal is spelled exactly like the property name, and every getter in this
            // class keeps that match. When adding an entry, copy the name into the literal
            // unchanged. A typo makes the property ask for a different key than its name suggests,
            // and the compiler cannot catch it because the key is only a string.
            return edStr.Inst.GetStr("UnionRank_Name");
        }
    }

    /// <summary>
    /// The example has no placeholder and no markup, so this text can be shown as returned, with no
    /// formatting step.
    /// </summary>
    [MLAttribute(Languages=LanguageType.All, Example="暂无军衔", Inline=false, Note="")]
    public static string UnionRank_NoRank
    {
        get
        {
            return edStr.Inst.GetStr("UnionRank_NoRank");
        }
    }

    /// <summary>
    /// The example ends in a full-width colon and has no placeholder. The value it labels has to be
    /// joined after the label, not formatted into it.
    /// </summary>
    [MLAttribute(Languages=LanguageType.All, Example="剩余时间：", Inline=false, Note="")]
    public static string UnionRank_RemainTime
    {
        get
        {
            return edStr.Inst.GetStr("UnionRank_RemainTime");
        }
    }

    /// <summary>
    /// Same shape as UnionRank_RemainTime: a bare label ending in a colon, with no {0} slot for the
    /// score itself.
    /// </summary>
    [MLAttribute(Languages=LanguageType.All, Example="贡献度：", Inline=false, Note="")]
    public static string UnionRank_Score
    {
        get
        {
            return edStr.Inst.GetStr("UnionRank_Score");
        }
    }

    /// <summary>
    /// This is a long help text with no placeholders or markup tags. If it were put through
    /// string.Format, it would come back unchanged, because it holds no braces.
    /// </summary>
    [MLAttribute(Languages=LanguageType.All, Example="每次升级所有联盟成员都能获得很多的军衔贡献度,军衔贡献度决定了成员的个人军衔等级,成员的军衔等级越高,在联盟商店中购买物品时越有优惠。军衔贡献度每天0点都会有一定的衰减和变动,在衰减之前将贡献度清空可以获得相应的奖励。", Inline=false, Note="")]
    public static string UnionRank_Tip
    {
        get
        {
            return edStr.Inst.GetStr("UnionRank_Tip");
        }
    }

    /// <summary>
    /// Another bare label with no placeholder, like UnionRank_Score. The day's value has to be
    /// appended to it.
    /// </summary>
    [MLAttribute(Languages=LanguageType.All, Example="今日贡献度：", Inline=false, Note="")]
    public static string UnionRank_TodayScore
    {
        get
        {
            return edStr.Inst.GetStr("UnionRank_TodayScore");
        }
    }

    /// <summary>
    /// This is the heading text for the section whose messages use the UnionRemission_ prefix
    /// below.
    /// </summary>
    [MLAttribute(Languages=LanguageType.All, Example="减员基地", Inline=false, Note="")]
    public static string UnionRemission
    {
        get
        {
            return edStr.Inst.GetStr("UnionRemission");
        }
    }

    /// <summary>
    /// The example has one placeholder, {0}. If formatted with string.Format and the value "X", it
    /// reads "攻打 X 的次数也耗尽了!". Passing no argument would throw a FormatException.
    /// </summary>
    [MLAttribute(Languages=LanguageType.All, Example="攻打 {0} 的次数也耗尽了!", Inline=false, Note="")]
    public static string UnionRemission_Exhausted
    {
        get
        {
            return edStr.Inst.GetStr("UnionRemission_Exhausted");
        }
    }

    /// <summary>
    /// Here {0} sits inside the 《》 title marks, so the argument should be the bare name, without
    /// its own brackets, or the marks would double.
    /// </summary>
    [MLAttribute(Languages=LanguageType.All, Example="攻打《{0}》失败了！", Inline=false, Note="")]
    public static string UnionRemission_Failure
    {
        get
        {
            return edStr.Inst.GetStr("UnionRemission_Failure");
        }
    }

    [MLAttribute(Languages=LanguageType.All, Example="配合联盟战友们的努力，你们成功攻陷《{0}》！", Inline=false, Note="")]
    public static string UnionRemission_Failure2
    {
        get
        {
            return edStr.Inst.GetStr("UnionRemission_Failure2");
        }
    }

    /// <summary>
    /// This uses the same single {0} slot and the same spacing around it as
    /// UnionRemission_Exhausted, so both can be formatted with the same argument.
    /// </summary>
    [MLAttribute(Languages=LanguageType.All, Example="攻打 {0} 的次数已达到上限!", Inline=false, Note="")]
    public static string UnionRemission_Locked
    {
        get
        {
            return edStr.Inst.GetStr("UnionRemission_Locked");
        }
    }

    /// <summary>
    /// This takes one argument in 《》 marks, like UnionRemission_Failure, so the success and failure
    /// texts can be filled from the same value.
    /// </summary>
    [MLAttribute(Languages=LanguageType.All, Example="攻打《{0}》成功！", Inline=false, Note="")]
    public static string UnionRemission_Success
    {
        get
        {
            return edStr.Inst.GetStr("UnionRemission_Success");
        }
    }

    /// <summary>
    /// Unlike UnionRemission_Success, this example puts {0} without title marks, so the name
    /// appears here without 《》.
    /// </summary>
    [MLAttribute(Languages=LanguageType.All, Example="{0}已经被你们成功攻陷了！", Inline=false, Note="")]
    public static string UnionRemission_Success2
    {
        get
        {
            return edStr.Inst.GetStr("UnionRemission_Success2");
        }
    }

    /// <summary>
    /// This takes two arguments, used and maximum. Formatting with 3 and 5 gives "次数上限：3/5".
    /// Swapping the order would show the limit first.
    /// </summary>
    [MLAttribute(Languages=LanguageType.All, Example="次数上限：{0}/{1}", Inline=false, Note="")]
    public static string UnionRemission_Times
    {
        get
        {
            return edStr.Inst.GetStr("UnionRemission_Times");
        }
    }

    /// <summary>
    /// This is the shop heading for the UnionShop_ keys that follow.
    /// </summary>
    [MLAttribute(Languages=LanguageType.All, Example="联盟商店", Inline=false, Note="")]
    public static string UnionShop
    {
        get
        {
            return edStr.Inst.GetStr("UnionShop");
        }
    }

    /// <summary>
    /// There is one placeholder, for the total points. Formatting with 1200 gives "活动共获得积分：1200".
    /// </summary>
    [MLAttribute(Languages=LanguageType.All, Example="活动共获得积分：{0}", Inline=false, Note="")]
    public static string UnionShop_AllScore_Tip
    {
        get
        {
            return edStr.Inst.GetStr("UnionShop_AllScore_Tip");
        }
    }

    [MLAttribute(Languages=LanguageType.All, Example="{11}到期时间:", Inline=false, Note="")]
    public static string UnionShop_CurGongXian
    {
        get
        {
            return edStr.Inst.GetStr("UnionShop_CurGongXian");
        }
    }

    [MLAttribute(Languages=LanguageType.All, Example="当前军衔贡献到期时间:", Inline=false, Note="")]
    public static string UnionShop_CurXunZhang
    {
        get
        {
            return edStr.Inst.GetStr("UnionShop_CurXunZhang");
        }
    }

    /// <summary>
    /// This is a short fixed label with no arguments.
    /// </summary>
    [MLAttribute(Languages=LanguageType.All, Example="下架", Inline=false, Note="")]
    public static string UnionShop_ItemOff
    {
        get
        {
            return edStr.Inst.GetStr("UnionShop_ItemOff");
        }
    }

    /// <summary>
    /// This is a complete sentence with no placeholder, so it is shown as returned.
    /// </summary>
    [MLAttribute(Languages=LanguageType.All, Example="联盟等级不够，不能购买！", Inline=false, Note="")]
    public static string UnionShop_LevelLimit
    {
        get
        {
            return edStr.Inst.GetStr("UnionShop_LevelLimit");
        }
    }

    /// <summary>
    /// This example has no placeholder. It pairs with UnionShop_Score_Tip, which has the same
    /// sentence shape but speaks of points instead of medals.
    /// </summary>
    [MLAttribute(Languages=LanguageType.All, Example="每天定时结算后会扣除一定的勋章。为了保证花光勋章且不超额，在结算前购买", Inline=false, Note="")]
    public static string UnionShop_Medal_Tip
    {
        get
        {
            return edStr.Inst.GetStr("UnionShop_Medal_Tip");
        }
    }

    /// <summary>
    /// This takes two arguments, price first and amount held second. Formatting with "100" and "80"
    /// gives "需要100(当前拥有:80)购买". Reversing them would state the price as the amount held.
    /// </summary>
    [MLAttribute(Languages=LanguageType.All, Example="需要{0}(当前拥有:{1})购买", Inline=false, Note="")]
    public static string UnionShop_Price
    {
        get
        {
            return edStr.Inst.GetStr("UnionShop_Price");
        }
    }

    [MLAttribute(Languages=LanguageType.All, Example="每天定时结算后会扣除一定的积分。为了保证花光积分且不超额，在结算前购买", Inline=false, Note="")]
    public static string UnionShop_Score_Tip
    {
        get
        {
            return edStr.Inst.GetStr("UnionShop_Score_Tip");
        }
    }

    /// <summary>
    /// This is a plain sentence with no arguments.
    /// </summary>
    [MLAttribute(Languages=LanguageType.All, Example="使用积分或军衔勋章购买需要的物品", Inline=false, Note="")]
    public static string UnionShop_Tip
    {
        get
        {
            return edStr.Inst.GetStr("UnionShop_Tip");
        }
    }

    /// <summary>
    /// This is a fixed title string with no placeholders or markup.
    /// </summary>
    [MLAttribute(Languages=LanguageType.All, Example="联盟签到簿", Inline=false, Note="")]
    public static string UnionSign
    {
        get
        {
            return edStr.Inst.GetStr("UnionSign");
        }
    }

    /// <summary>
    /// This is the heading text for the UnionTemple_ entries below.
    /// </summary>
    [MLAttribute(Languages=LanguageType.All, Example="联盟烈空阵中心", Inline=false, Note="")]
    public static string UnionTemple
    {
        get
        {
            return edStr.Inst.GetStr("UnionTemple");
        }
    }

    /// <summary>
    /// This is one of the size labels. Its example puts the range inside the text, above 80
    /// percent, so the range shown is whatever the table entry says. No numeric threshold comes
    /// from code here.
    /// </summary>
    [MLAttribute(Languages=LanguageType.All, Example="大(80%以上)", Inline=false, Note="")]
    public static string UnionTemple_Big
    {
        get
        {
            return edStr.Inst.GetStr("UnionTemple_Big");
        }
    }

    /// <summary>
    /// This is a one-word button-style label with no arguments.
    /// </summary>
    [MLAttribute(Languages=LanguageType.All, Example="领取", Inline=false, Note="")]
    public static string UnionTemple_CanGet
    {
        get
        {
            return edStr.Inst.GetStr("UnionTemple_CanGet");
        }
    }

    /// <summary>
    /// This is a fixed sentence with no arguments.
    /// </summary>
    [MLAttribute(Languages=LanguageType.All, Example="异常，升级等级不足！", Inline=false, Note="")]
    public static string UnionTemple_Error
    {
        get
        {
            return edStr.Inst.GetStr("UnionTemple_Error");
        }
    }

    /// <summary>
    /// This is a fixed sentence. The money amount is not part of it.
    /// </summary>
    [MLAttribute(Languages=LanguageType.All, Example="您的银两不足，不能升级！", Inline=false, Note="")]
    public static string UnionTemple_LackOfMoney
    {
        get
        {
            return edStr.Inst.GetStr("UnionTemple_LackOfMoney");
        }
    }

    /// <summary>
    /// This is a size label with a percentage range written into the example. It carries no format
    /// placeholder, so any percent signs are plain text unless something else interprets them.
    /// </summary>
    [MLAttribute(Languages=LanguageType.All, Example="较大(50%%-80%)", Inline=false, Note="")]
    public static string UnionTemple_Large
    {
        get
        {
            return edStr.Inst.GetStr("UnionTemple_Large");
        }
    }

    /// <summary>
    /// This takes four arguments in order: weekday, hour, minute and amount. Formatting with 3, 20,
    /// 0, 500 gives "每周3日20时0分前…每次可见识金额:500". The minute shows as a bare 0 because there is no
    /// two-digit format spec.
    /// </summary>
    [MLAttribute(Languages=LanguageType.All, Example="每周{0}日{1}时{2}分前，联盟成员可机动见识阿斯顿撒, 每次可见识金额:{3}", Inline=false, Note="")]
    public static string UnionTemple_Left
    {
        get
        {
            return edStr.Inst.GetStr("UnionTemple_Left");
        }
    }

    /// <summary>
    /// This is a fixed label with no arguments.
    /// </summary>
    [MLAttribute(Languages=LanguageType.All, Example="每日见识阿斯顿撒", Inline=false, Note="")]
    public static string UnionTemple_Limit
    {
        get
        {
            return edStr.Inst.GetStr("UnionTemple_Limit");
        }
    }

    /// <summary>
    /// There is one placeholder, for the refresh hour. Formatting with 5 gives "次数用完，每日5点刷新".
    /// </summary>
    [MLAttribute(Languages=LanguageType.All, Example="次数用完，每日{0}点刷新", Inline=false, Note="")]
    public static string UnionTemple_Limit2
    {
        get
        {
            return edStr.Inst.GetStr("UnionTemple_Limit2");
        }
    }

    /// <summary>
    /// This is the lower size label, whose example states a range below 50 percent.
    /// </summary>
    [MLAttribute(Languages=LanguageType.All, Example="中(50%以下)", Inline=false, Note="")]
    public static string UnionTemple_Middle
    {
        get
        {
            return edStr.Inst.GetStr("UnionTemple_Middle");
        }
    }

    /// <summary>
    /// The example ends with a trailing space, which stays in the text if the table entry has it.
    /// The cost that follows is joined on, not formatted in.
    /// </summary>
    [MLAttribute(Languages=LanguageType.All, Example="联盟烈空阵中心升级需要 ", Inline=false, Note="")]
    public static string UnionTemple_Need
    {
        get
        {
            return edStr.Inst.GetStr("UnionTemple_Need");
        }
    }

    /// <summary>
    /// This is the smallest size label. Unlike the others, its example states no range.
    /// </summary>
    [MLAttribute(Languages=LanguageType.All, Example="小", Inline=false, Note="")]
    public static string UnionTemple_Small
    {
        get
        {
            return edStr.Inst.GetStr("UnionTemple_Small");
        }
    }

    /// <summary>
    /// The format items carry a "00" spec. If this is formatted with string.Format, integers 9, 5,
    /// 21, 0 give "09:05 至 21:00", each padded to two digits. The example also holds a &lt;br/&gt;
    /// tag, which stays literal text unless markup handling processes it.
    /// </summary>
    [MLAttribute(Languages=LanguageType.All, Example="秣兵砺马是国家的大事，烈军空阵是秣兵砺马的良机！每周{0:00}:{1:00} 至 {2:00}:{3:00} <br/>((联盟成员可见识烈军空阵, 战时2倍奖励, 次日领取)", Inline=false, Note="")]
    public static string UnionTemple_Tip
    {
        get
        {
            return edStr.Inst.GetStr("UnionTemple_Tip");
        }
    }

    /// <summary>
    /// This is a bare label ending in a colon. The total is appended after it.
    /// </summary>
    [MLAttribute(Languages=LanguageType.All, Example="累计奖励:", Inline=false, Note="")]
    public static string UnionTemple_TotalGet
    {
        get
        {
            return edStr.Inst.GetStr("UnionTemple_TotalGet");
        }
    }

    /// <summary>
    /// The VIP level is fixed inside this example text. UnionTransport_LackOfVip takes the level as
    /// {0} instead.
    /// </summary>
    [MLAttribute(Languages=LanguageType.All, Example="需要VIP3", Inline=false, Note="")]
    public static string UnionTemple_VIPLimit
    {
        get
        {
            return edStr.Inst.GetStr("UnionTemple_VIPLimit");
        }
    }

    /// <summary>
    /// This is a plain sentence with no arguments. The 0:10 inside it is text, not a format item.
    /// </summary>
    [MLAttribute(Languages=LanguageType.All, Example="加速马车加速会话时间，软件将会在加速到0:10后自动提示，以便战斗。", Inline=false, Note="")]
    public static string UnionTrans_BuffTip
    {
        get
        {
            return edStr.Inst.GetStr("UnionTrans_BuffTip");
        }
    }

    /// <summary>
    /// This is one of several not-enough-currency messages, each a fixed sentence with its own key.
    /// The next one is UnionTrans_JiaSu_LackYuanBao.
    /// </summary>
    [MLAttribute(Languages=LanguageType.All, Example="元宝不足，无法清除增援冷却时间", Inline=false, Note="")]
    public static string UnionTrans_ClearCD_LackYuanBao
    {
        get
        {
            return edStr.Inst.GetStr("UnionTrans_ClearCD_LackYuanBao");
        }
    }

    /// <summary>
    /// This is a confirmation text with no arguments.
    /// </summary>
    [MLAttribute(Languages=LanguageType.All, Example="已清除战斗增援冷却时间，继续运镖。", Inline=false, Note="")]
    public static string UnionTrans_ClearQDCd
    {
        get
        {
            return edStr.Inst.GetStr("UnionTrans_ClearQDCd");
        }
    }

    [MLAttribute(Languages=LanguageType.All, Example="元宝不足，无法加速", Inline=false, Note="")]
    public static string UnionTrans_JiaSu_LackYuanBao
    {
        get
        {
            return edStr.Inst.GetStr("UnionTrans_JiaSu_LackYuanBao");
        }
    }

    /// <summary>
    /// This is a fixed sentence with no placeholder for the missing amount.
    /// </summary>
    [MLAttribute(Languages=LanguageType.All, Example="银两不足，无法代抢！", Inline=false, Note="")]
    public static string UnionTrans_LackOfYinLiang
    {
        get
        {
            return edStr.Inst.GetStr("UnionTrans_LackOfYinLiang");
        }
    }

    /// <summary>
    /// This is the same pattern as UnionTrans_ClearCD_LackYuanBao, but under a separate key, so the
    /// two texts can differ per language.
    /// </summary>
    [MLAttribute(Languages=LanguageType.All, Example="元宝不足，无法清除运镖冷却时间", Inline=false, Note="")]
    public static string UnionTrans_YaYun_LackYuanBao
    {
        get
        {
            return edStr.Inst.GetStr("UnionTrans_YaYun_LackYuanBao");
        }
    }

    /// <summary>
    /// This is the heading text for the UnionTransport_ group below.
    /// </summary>
    [MLAttribute(Languages=LanguageType.All, Example="运镖行动", Inline=false, Note="")]
    public static string UnionTransport
    {
        get
        {
            return edStr.Inst.GetStr("UnionTransport");
        }
    }

    /// <summary>
    /// The single {0} sits inside markup tags. With "05:00" the result is "战斗增援冷却时间:
    /// &lt;B&gt;&lt;C=008000FF&gt;05:00&lt;/C&gt;&lt;/B&gt;", and the tags pass through formatting
    /// untouched.
    /// </summary>
    [MLAttribute(Languages=LanguageType.All, Example="战斗增援冷却时间: <B><C=008000FF>{0}</C></B>", Inline=false, Note="")]
    public static string UnionTransport_BattleCD
    {
        get
        {
            return edStr.Inst.GetStr("UnionTransport_BattleCD");
        }
    }

    /// <summary>
    /// This variant has no numbered placeholder. Its value slot is the &lt;d=2:qduduihuan&gt; tag,
    /// so string formatting adds nothing to it, and it differs from UnionTransport_BattleCD even
    /// though the two look alike.
    /// </summary>
    [MLAttribute(Languages=LanguageType.All, Example="<B>战斗增援冷却时间: <C=008000FF><d=2:qduduihuan></C></B>", Inline=false, Note="")]
    public static string UnionTransport_BattleCDFormat
    {
        get
        {
            return edStr.Inst.GetStr("UnionTransport_BattleCDFormat");
        }
    }

    [MLAttribute(Languages=LanguageType.All, Example="血量差距", Inline=false, Note="")]
    public static string UnionTransport_Diff
    {
        get
        {
            return edStr.Inst.GetStr("UnionTransport_Diff");
        }
    }

    /// <summary>
    /// This takes two arguments, remaining and total. Formatting with 1 and 3 gives "剩余双倍:1/3".
    /// </summary>
    [MLAttribute(Languages=LanguageType.All, Example="剩余双倍:{0}/{1}", Inline=false, Note="")]
    public static string UnionTransport_DoubleFormat
    {
        get
        {
            return edStr.Inst.GetStr("UnionTransport_DoubleFormat");
        }
    }

    /// <summary>
    /// Hour and minute come in as {0} and {1} with no format spec. Under string.Format, 6 and 0
    /// give "明日6:0刷新"; UnionTemple_Tip's "00" spec would give "06:00". Pre-formatted strings like
    /// "00" avoid that.
    /// </summary>
    [MLAttribute(Languages=LanguageType.All, Example="兑换次数已用完，明日{0}:{1}刷新。", Inline=false, Note="")]
    public static string UnionTransport_DuiHuanExhaust
    {
        get
        {
            return edStr.Inst.GetStr("UnionTransport_DuiHuanExhaust");
        }
    }

    /// <summary>
    /// This takes three arguments in order: name, times intercepted, and times left. Each sits in
    /// its own markup tag, so formatting with "A", 2, 1 keeps the tags around each value.
    /// </summary>
    [MLAttribute(Languages=LanguageType.All, Example="劫粮提示：「<C=FF0000FF>{0}</C>」再次被截了下来，目前被截 <C=FF0000FF>{1}</C>次，还有<C=FF0000FF>{2}</C>次来拦截", Inline=false, Note="")]
    public static string UnionTransport_Enemy
    {
        get
        {
            return edStr.Inst.GetStr("UnionTransport_Enemy");
        }
    }

    /// <summary>
    /// This has no numbered placeholder. The amount slot is an &lt;h td=1&gt; tag.
    /// UnionTransport_YaYun uses the same tag form with td=2.
    /// </summary>
    [MLAttribute(Languages=LanguageType.All, Example="您的粮草资源不足 <C=FF0000FF><h td=1></C> 元宝购买", Inline=false, Note="")]
    public static string UnionTransport_ExhaustYL
    {
        get
        {
            return edStr.Inst.GetStr("UnionTransport_ExhaustYL");
        }
    }

    [MLAttribute(Languages=LanguageType.All, Example="马车复仇次数已经用完，请明天再来！", Inline=false, Note="")]
    public static string UnionTransport_FuChou_TimeExhaust
    {
        get
        {
            return edStr.Inst.GetStr("UnionTransport_FuChou_TimeExhaust");
        }
    }

    /// <summary>
    /// The example text is the same as UnionTransport_ZiZhong_Individual, but the keys differ, so a
    /// table may give the two different wording.
    /// </summary>
    [MLAttribute(Languages=LanguageType.All, Example="个人资源[{0}]", Inline=false, Note="")]
    public static string UnionTransport_GeRenZiZhong
    {
        get
        {
            return edStr.Inst.GetStr("UnionTransport_GeRenZiZhong");
        }
    }

    /// <summary>
    /// Only {2} appears in the example. If it is passed to string.Format, the argument list needs
    /// at least three entries even though only the third is shown; two entries would raise a
    /// FormatException.
    /// </summary>
    [MLAttribute(Languages=LanguageType.All, Example="代抢需要消耗银两: <C=FFFF0000>{2}</C>", Inline=false, Note="")]
    public static string UnionTransport_Help
    {
        get
        {
            return edStr.Inst.GetStr("UnionTransport_Help");
        }
    }

    /// <summary>
    /// This is the same bracket shape as UnionTransport_ZiZhong and UnionTransport_GeRenZiZhong,
    /// with one {0} for the amount.
    /// </summary>
    [MLAttribute(Languages=LanguageType.All, Example="军团资源[{0}]", Inline=false, Note="")]
    public static string UnionTransport_JunTuanZiZhong
    {
        get
        {
            return edStr.Inst.GetStr("UnionTransport_JunTuanZiZhong");
        }
    }

    [MLAttribute(Languages=LanguageType.All, Example="可兑换", Inline=false, Note="")]
    public static string UnionTransport_KeDuiHuan
    {
        get
        {
            return edStr.Inst.GetStr("UnionTransport_KeDuiHuan");
        }
    }

    /// <summary>
    /// The level comes in as {0}, right after the fixed prefix VIP. Formatting with 4 gives "VIP4"
    /// inside the colour tag.
    /// </summary>
    [MLAttribute(Languages=LanguageType.All, Example="我的VIP等级，需要达到 <C=FF0000FF>VIP{0}</C>。", Inline=false, Note="")]
    public static string UnionTransport_LackOfVip
    {
        get
        {
            return edStr.Inst.GetStr("UnionTransport_LackOfVip");
        }
    }

    /// <summary>
    /// There is one argument, the needed resources, taken as already-formatted text.
    /// </summary>
    [MLAttribute(Languages=LanguageType.All, Example="需要资源: {0}", Inline=false, Note="")]
    public static string UnionTransport_LackOfZiZhong
    {
        get
        {
            return edStr.Inst.GetStr("UnionTransport_LackOfZiZhong");
        }
    }

    /// <summary>
    /// This is one of three separate "not enough count" messages. This one and the next two each
    /// have their own key and no argument.
    /// </summary>
    [MLAttribute(Languages=LanguageType.All, Example="复仇次数不足。", Inline=false, Note="")]
    public static string UnionTransport_LessCountFC
    {
        get
        {
            return edStr.Inst.GetStr("UnionTransport_LessCountFC");
        }
    }

    [MLAttribute(Languages=LanguageType.All, Example="强夺次数不足。", Inline=false, Note="")]
    public static string UnionTransport_LessCountQD
    {
        get
        {
            return edStr.Inst.GetStr("UnionTransport_LessCountQD");
        }
    }

    [MLAttribute(Languages=LanguageType.All, Example="劫粮次数不足。", Inline=false, Note="")]
    public static string UnionTransport_LessCountYL
    {
        get
        {
            return edStr.Inst.GetStr("UnionTransport_LessCountYL");
        }
    }

    /// <summary>
    /// This is a bare label ending in a colon. The resources it announces are appended after it.
    /// </summary>
    [MLAttribute(Languages=LanguageType.All, Example="您有定式资源可领取:", Inline=false, Note="")]
    public static string UnionTransport_LingJinag
    {
        get
        {
            return edStr.Inst.GetStr("UnionTransport_LingJinag");
        }
    }

    [MLAttribute(Languages=LanguageType.All, Example="领取失败了，再试一次吧。", Inline=false, Note="")]
    public static string UnionTransport_LingQuShiBai
    {
        get
        {
            return edStr.Inst.GetStr("UnionTransport_LingQuShiBai");
        }
    }

    /// <summary>
    /// There is one argument, the union name. Formatting with "Alpha" gives "我的联盟：Alpha".
    /// </summary>
    [MLAttribute(Languages=LanguageType.All, Example="我的联盟：{0}", Inline=false, Note="")]
    public static string UnionTransport_MyUnion
    {
        get
        {
            return edStr.Inst.GetStr("UnionTransport_MyUnion");
        }
    }

    /// <summary>
    /// This is a fixed sentence with no argument. The daily limit is not formatted in.
    /// </summary>
    [MLAttribute(Languages=LanguageType.All, Example="您今日被强夺次数已达上限。", Inline=false, Note="")]
    public static string UnionTransport_QiangDuo_BeGrabbed
    {
        get
        {
            return edStr.Inst.GetStr("UnionTransport_QiangDuo_BeGrabbed");
        }
    }

    [MLAttribute(Languages=LanguageType.All, Example="您今日强夺次数已尽，是否购买强夺次数？", Inline=false, Note="")]
    public static string UnionTransport_QiangDuo_Exhaust
    {
        get
        {
            return edStr.Inst.GetStr("UnionTransport_QiangDuo_Exhaust");
        }
    }

    /// <summary>
    /// This has the same hour and minute slots as UnionTransport_DuiHuanExhaust, with the same lack
    /// of padding unless the arguments are pre-formatted.
    /// </summary>
    [MLAttribute(Languages=LanguageType.All, Example="强夺次数已用完，明日{0}:{1}刷新。", Inline=false, Note="")]
    public static string UnionTransport_QiangDuo_TimeExhaust
    {
        get
        {
            return edStr.Inst.GetStr("UnionTransport_QiangDuo_TimeExhaust");
        }
    }

    /// <summary>
    /// There is one placeholder, for the current rank number.
    /// </summary>
    [MLAttribute(Languages=LanguageType.All, Example="目前排名:{0},稍做准备方可明日领奖。", Inline=false, Note="")]
    public static string UnionTransport_Rank_Current
    {
        get
        {
            return edStr.Inst.GetStr("UnionTransport_Rank_Current");
        }
    }

    /// <summary>
    /// This is one of several rank-name labels. Reward1, Reward2 and Reward3 are the colon-ended
    /// forms of the three tiers listed in UnionTransport_RankHelp.
    /// </summary>
    [MLAttribute(Languages=LanguageType.All, Example="资深颐生士", Inline=false, Note="")]
    public static string UnionTransport_Rank_Primary
    {
        get
        {
            return edStr.Inst.GetStr("UnionTransport_Rank_Primary");
        }
    }

    /// <summary>
    /// This example names a tier plus "及以下", meaning that tier and below, as one label. No tier
    /// comparison is done here.
    /// </summary>
    [MLAttribute(Languages=LanguageType.All, Example="资深颐生士及以下", Inline=false, Note="")]
    public static string UnionTransport_Rank_Reward
    {
        get
        {
            return edStr.Inst.GetStr("UnionTransport_Rank_Reward");
        }
    }

    /// <summary>
    /// This is the first-tier label. It ends in a colon so a reward text can follow it.
    /// </summary>
    [MLAttribute(Languages=LanguageType.All, Example="资深颐生士:", Inline=false, Note="")]
    public static string UnionTransport_Rank_Reward1
    {
        get
        {
            return edStr.Inst.GetStr("UnionTransport_Rank_Reward1");
        }
    }

    [MLAttribute(Languages=LanguageType.All, Example="颐生士:", Inline=false, Note="")]
    public static string UnionTransport_Rank_Reward2
    {
        get
        {
            return edStr.Inst.GetStr("UnionTransport_Rank_Reward2");
        }
    }

    [MLAttribute(Languages=LanguageType.All, Example="实习颐生士:", Inline=false, Note="")]
    public static string UnionTransport_Rank_Reward3
    {
        get
        {
            return edStr.Inst.GetStr("UnionTransport_Rank_Reward3");
        }
    }

    /// <summary>
    /// The example starts with a run of spaces that belong to the text itself, so any indentation
    /// comes from the table entry. There is one {0}, for the daily amount.
    /// </summary>
    [MLAttribute(Languages=LanguageType.All, Example="            每日可领取资源：{0}", Inline=false, Note="")]
    public static string UnionTransport_Rank_RewardFormat
    {
        get
        {
            return edStr.Inst.GetStr("UnionTransport_Rank_RewardFormat");
        }
    }

    [MLAttribute(Languages=LanguageType.All, Example="颐生士", Inline=false, Note="")]
    public static string UnionTransport_Rank_Senior
    {
        get
        {
            return edStr.Inst.GetStr("UnionTransport_Rank_Senior");
        }
    }

    /// <summary>
    /// There is one argument, the hour. Formatting with 4 gives "每日凌晨4点".
    /// </summary>
    [MLAttribute(Languages=LanguageType.All, Example="资源领取时间为每日凌晨{0}点", Inline=false, Note="")]
    public static string UnionTransport_Rank_Time
    {
        get
        {
            return edStr.Inst.GetStr("UnionTransport_Rank_Time");
        }
    }

    /// <summary>
    /// The tiers are written only into this text: over ten thousand, over five thousand, and the
    /// rest. Under those words, 12000 falls in the first tier, 6000 in the second and 3000 in the
    /// third. No code here applies the thresholds. The hour comes in as {0}, and &lt;br/&gt; tags
    /// split the lines.
    /// </summary>
    [MLAttribute(Languages=LanguageType.All, Example="每日清晨凌晨{0}点会领取昨日的资源。<br/> 昨日“领取资源”过万者： 资深颐生士 <br/> 领取资源超过五千者： 颐生士<br/> 领取其他者： 实习颐生士<br/>", Inline=false, Note="")]
    public static string UnionTransport_RankHelp
    {
        get
        {
            return edStr.Inst.GetStr("UnionTransport_RankHelp");
        }
    }

    /// <summary>
    /// This is a plain confirmation text, separate from UnionTransport_ZiZhong_Refreshed.
    /// </summary>
    [MLAttribute(Languages=LanguageType.All, Example="刷新成功了。", Inline=false, Note="")]
    public static string UnionTransport_Refreshed
    {
        get
        {
            return edStr.Inst.GetStr("UnionTransport_Refreshed");
        }
    }

    /// <summary>
    /// This has no numbered placeholder. The opening colour tag holds no value slot, so formatting
    /// cannot add a price to it.
    /// </summary>
    [MLAttribute(Languages=LanguageType.All, Example="租赁马车 <C=FF0000FF> 元宝", Inline=false, Note="")]
    public static string UnionTransport_Rent
    {
        get
        {
            return edStr.Inst.GetStr("UnionTransport_Rent");
        }
    }

    [MLAttribute(Languages=LanguageType.All, Example="请先选择你要打劫的目标。", Inline=false, Note="")]
    public static string UnionTransport_SelectUnion
    {
        get
        {
            return edStr.Inst.GetStr("UnionTransport_SelectUnion");
        }
    }

    [MLAttribute(Languages=LanguageType.All, Example="马车筛选中", Inline=false, Note="")]
    public static string UnionTransport_ShaiXuan
    {
        get
        {
            return edStr.Inst.GetStr("UnionTransport_ShaiXuan");
        }
    }

    /// <summary>
    /// The {0} cost sits inside a &lt;D=yuanbao&gt; tag. Formatting with 20 gives
    /// "&lt;D=yuanbao&gt;20&lt;/D&gt; 元宝".
    /// </summary>
    [MLAttribute(Languages=LanguageType.All, Example="该次加速需花费 <D=yuanbao>{0}</D> 元宝, 是否确认加速？", Inline=false, Note="")]
    public static string UnionTransport_SpeedConfirm
    {
        get
        {
            return edStr.Inst.GetStr("UnionTransport_SpeedConfirm");
        }
    }

    /// <summary>
    /// The VIP levels 4, 6 and 8, and the per-hour gains of 1000, 2000 and 3000, are fixed text.
    /// Changing those figures means editing the table entry; nothing here computes them.
    /// </summary>
    [MLAttribute(Languages=LanguageType.All, Example="开启马车：VIP4级，产量+1000/小时; VIP6级，产量+2000/小时; VIP8级，产量+3000/小时。", Inline=false, Note="")]
    public static string UnionTransport_VipKaiQi
    {
        get
        {
            return edStr.Inst.GetStr("UnionTransport_VipKaiQi");
        }
    }

    /// <summary>
    /// The cost of 10 is written into the text, not passed in. If the real cost differs, only the
    /// table entry can bring the text in line.
    /// </summary>
    [MLAttribute(Languages=LanguageType.All, Example="马车加速将消耗10元宝，是否确认加速马车", Inline=false, Note="")]
    public static string UnionTransport_WuGui_ConfirmImmediate
    {
        get
        {
            return edStr.Inst.GetStr("UnionTransport_WuGui_ConfirmImmediate");
        }
    }

    /// <summary>
    /// The same fixed cost of 10 as UnionTransport_WuGui_ConfirmImmediate, under its own key.
    /// </summary>
    [MLAttribute(Languages=LanguageType.All, Example="队列加速将消耗10元宝，是否确认加速", Inline=false, Note="")]
    public static string UnionTransport_WuGui_ConfirmInArray
    {
        get
        {
            return edStr.Inst.GetStr("UnionTransport_WuGui_ConfirmInArray");
        }
    }

    /// <summary>
    /// This is a long text with &lt;br/&gt; line breaks and no placeholders.
    /// </summary>
    [MLAttribute(Languages=LanguageType.All, Example="前有马车正在排队，开启加速槽后马车将立即开始运送请确认资源发放驿站。<br/>队列加速:开启后可直接对排队马车资源进行加速<br/><br/>马车加速:开启后马车排队时间减半，并可进行加速<br/>", Inline=false, Note="")]
    public static string UnionTransport_WuGui_InArray
    {
        get
        {
            return edStr.Inst.GetStr("UnionTransport_WuGui_InArray");
        }
    }

    [MLAttribute(Languages=LanguageType.All, Example="队列加速已开启，无须加速", Inline=false, Note="")]
    public static string UnionTransport_WuGui_InExecute
    {
        get
        {
            return edStr.Inst.GetStr("UnionTransport_WuGui_InExecute");
        }
    }

    /// <summary>
    /// This is a plain sentence with no arguments.
    /// </summary>
    [MLAttribute(Languages=LanguageType.All, Example="元宝不足，无法使用马车", Inline=false, Note="")]
    public static string UnionTransport_WuGui_LackGold
    {
        get
        {
            return edStr.Inst.GetStr("UnionTransport_WuGui_LackGold");
        }
    }

    /// <summary>
    /// This is a longer form of UnionTransport_WuGui_InArray. It has the same two closing
    /// explanation lines, split by &lt;br/&gt; tags, and no arguments.
    /// </summary>
    [MLAttribute(Languages=LanguageType.All, Example="马车无归，队列等待;开启【队列加速】可对排队马车资源进行加速到达！<br/>解救无归的马车也是一件有积极意义的事，会为运镖者节省伙食和住宿费用。<br/><br/>队列加速:开启后可直接对排队马车资源进行加速<br/><br/>马车加速:开启后马车排队时间减半，并可进行加速", Inline=false, Note="")]
    public static string UnionTransport_WuGui_Message
    {
        get
        {
            return edStr.Inst.GetStr("UnionTransport_WuGui_Message");
        }
    }

    [MLAttribute(Languages=LanguageType.All, Example="马车无归，等待开启队列加速即可加速驿站资源发放。", Inline=false, Note="")]
    public static string UnionTransport_WuGuiKaiQiZhe
    {
        get
        {
            return edStr.Inst.GetStr("UnionTransport_WuGuiKaiQiZhe");
        }
    }

    /// <summary>
    /// This is a single help sentence with no placeholders or markup.
    /// </summary>
    [MLAttribute(Languages=LanguageType.All, Example="请选择你要护送的马车提示：战斗增援冷却时间内,无法明抢，复仇，强夺马车。或则金砖可减少运送时间，实力可减少被明抢概率。", Inline=false, Note="")]
    public static string UnionTransport_XuanZeLiangChe
    {
        get
        {
            return edStr.Inst.GetStr("UnionTransport_XuanZeLiangChe");
        }
    }

    /// <summary>
    /// The slot is an &lt;h td=2&gt; tag, not a numbered placeholder, so formatting adds nothing
    /// here.
    /// </summary>
    [MLAttribute(Languages=LanguageType.All, Example="我要运镖<C=FF0000FF><h td=2></C>", Inline=false, Note="")]
    public static string UnionTransport_YaYun
    {
        get
        {
            return edStr.Inst.GetStr("UnionTransport_YaYun");
        }
    }

    /// <summary>
    /// This takes two arguments, used and total, inside parentheses. Formatting with 1 and 2 gives
    /// "增援冷却清除次数:(1/2)".
    /// </summary>
    [MLAttribute(Languages=LanguageType.All, Example="增援冷却清除次数:({0}/{1})", Inline=false, Note="")]
    public static string UnionTransport_YaYun_QDReward
    {
        get
        {
            return edStr.Inst.GetStr("UnionTransport_YaYun_QDReward");
        }
    }

    /// <summary>
    /// This has the same two-argument (used/total) shape as UnionTransport_YaYun_QDReward.
    /// </summary>
    [MLAttribute(Languages=LanguageType.All, Example="我的运镖奖励加倍次数:({0}/{1})", Inline=false, Note="")]
    public static string UnionTransport_YaYun_Reward
    {
        get
        {
            return edStr.Inst.GetStr("UnionTransport_YaYun_Reward");
        }
    }

    /// <summary>
    /// This has the same two-argument shape again, for departure counts. Formatting with 0 and 3
    /// gives "(0/3)".
    /// </summary>
    [MLAttribute(Languages=LanguageType.All, Example="我的运镖发车次数:({0}/{1})", Inline=false, Note="")]
    public static string UnionTransport_YaYun_ShiJian
    {
        get
        {
            return edStr.Inst.GetStr("UnionTransport_YaYun_ShiJian");
        }
    }

    /// <summary>
    /// There is one argument, the start time, taken as already-formatted text.
    /// </summary>
    [MLAttribute(Languages=LanguageType.All, Example="今日开始时间：{0}", Inline=false, Note="")]
    public static string UnionTransport_YaYun_Start
    {
        get
        {
            return edStr.Inst.GetStr("UnionTransport_YaYun_Start");
        }
    }

    /// <summary>
    /// This is a heading ending in a colon. The schedule lines that follow are joined after it.
    /// </summary>
    [MLAttribute(Languages=LanguageType.All, Example="以下为本周马车开始时间:", Inline=false, Note="")]
    public static string UnionTransport_YaYun_ThisWeek
    {
        get
        {
            return edStr.Inst.GetStr("UnionTransport_YaYun_ThisWeek");
        }
    }

    /// <summary>
    /// There is one argument, the target level. Formatting with 7 gives "馆驿目标：7级".
    /// </summary>
    [MLAttribute(Languages=LanguageType.All, Example="馆驿目标：{0}级", Inline=false, Note="")]
    public static string UnionTransport_YaYun_ToTarget
    {
        get
        {
            return edStr.Inst.GetStr("UnionTransport_YaYun_ToTarget");
        }
    }

    /// <summary>
    /// This is one of four bracketed resource labels sharing the form "…资源[{0}]". Each takes one
    /// argument.
    /// </summary>
    [MLAttribute(Languages=LanguageType.All, Example="家族资源[{0}]", Inline=false, Note="")]
    public static string UnionTransport_ZiZhong
    {
        get
        {
            return edStr.Inst.GetStr("UnionTransport_ZiZhong");
        }
    }

    [MLAttribute(Languages=LanguageType.All, Example="贡献资源[{0}]", Inline=false, Note="")]
    public static string UnionTransport_ZiZhong_Common
    {
        get
        {
            return edStr.Inst.GetStr("UnionTransport_ZiZhong_Common");
        }
    }

    /// <summary>
    /// This has no words, only "({0}/{1})". With 30 and 50 it gives "(30/50)", and it can follow
    /// UnionTransport_ZiZhong_Common.
    /// </summary>
    [MLAttribute(Languages=LanguageType.All, Example="({0}/{1})", Inline=false, Note="")]
    public static string UnionTransport_ZiZhong_CommonNeeded
    {
        get
        {
            return edStr.Inst.GetStr("UnionTransport_ZiZhong_CommonNeeded");
        }
    }

    [MLAttribute(Languages=LanguageType.All, Example="您有资源可领取。", Inline=false, Note="")]
    public static string UnionTransport_ZiZhong_Get
    {
        get
        {
            return edStr.Inst.GetStr("UnionTransport_ZiZhong_Get");
        }
    }

    /// <summary>
    /// The example text is the same as UnionTransport_GeRenZiZhong. Which one a screen shows
    /// depends only on the key it reads.
    /// </summary>
    [MLAttribute(Languages=LanguageType.All, Example="个人资源[{0}]", Inline=false, Note="")]
    public static string UnionTransport_ZiZhong_Individual
    {
        get
        {
            return edStr.Inst.GetStr("UnionTransport_ZiZhong_Individual");
        }
    }

    /// <summary>
    /// This is a separate key from UnionTransport_Refreshed, though both are short success
    /// messages.
    /// </summary>
    [MLAttribute(Languages=LanguageType.All, Example="刷新成功！", Inline=false, Note="")]
    public static string UnionTransport_ZiZhong_Refreshed
    {
        get
        {
            return edStr.Inst.GetStr("UnionTransport_ZiZhong_Refreshed");
        }
    }

    [MLAttribute(Languages=LanguageType.All, Example="资源领取成功，请查收。", Inline=false, Note="")]
    public static string UnionTransport_ZiZhong_Reward
    {
        get
        {
            return edStr.Inst.GetStr("UnionTransport_ZiZhong_Reward");
        }
    }

    /// <summary>
    /// This is a fixed sentence with no arguments.
    /// </summary>
    [MLAttribute(Languages=LanguageType.All, Example="联盟运输成员不能执行此动作。", Inline=false, Note="")]
    public static string UnionTransport_ZiZhong_Transported
    {
        get
        {
            return edStr.Inst.GetStr("UnionTransport_ZiZhong_Transported");
        }
    }

    /// <summary>
    /// This is the heading text for the UnionUpgrade_ entries below.
    /// </summary>
    [MLAttribute(Languages=LanguageType.All, Example="联盟升级", Inline=false, Note="")]
    public static string UnionUpgrade
    {
        get
        {
            return edStr.Inst.GetStr("UnionUpgrade");
        }
    }

    /// <summary>
    /// This takes two arguments, current and required experience. Formatting with 800 and 1000
    /// gives "所需经验: 800/1000".
    /// </summary>
    [MLAttribute(Languages=LanguageType.All, Example="所需经验: {0}/{1}", Inline=false, Note="")]
    public static string UnionUpgrade_ExpNeeded
    {
        get
        {
            return edStr.Inst.GetStr("UnionUpgrade_ExpNeeded");
        }
    }

    [MLAttribute(Languages=LanguageType.All, Example="升级失败，当前联盟经验不足！", Inline=false, Note="")]
    public static string UnionUpgrade_LackOfExp
    {
        get
        {
            return edStr.Inst.GetStr("UnionUpgrade_LackOfExp");
        }
    }

    /// <summary>
    /// There is one argument, the refresh hour.
    /// </summary>
    [MLAttribute(Languages=LanguageType.All, Example="每日{0}点刷新次数", Inline=false, Note="")]
    public static string UnionUpgrade_Limit
    {
        get
        {
            return edStr.Inst.GetStr("UnionUpgrade_Limit");
        }
    }

    [MLAttribute(Languages=LanguageType.All, Example="联盟已经达到最高等级", Inline=false, Note="")]
    public static string UnionUpgrade_MaxLevel
    {
        get
        {
            return edStr.Inst.GetStr("UnionUpgrade_MaxLevel");
        }
    }

    /// <summary>
    /// The level goes in {0}, and {1} adds further text after the full stop. An empty string for
    /// {1} leaves the sentence ending there.
    /// </summary>
    [MLAttribute(Languages=LanguageType.All, Example="升级联盟需{0}级成员踊跃捐献。{1}", Inline=false, Note="")]
    public static string UnionUpgrade_Title
    {
        get
        {
            return edStr.Inst.GetStr("UnionUpgrade_Title");
        }
    }

    /// <summary>
    /// This is the same example text as UPGRADE_TALENT_PLAYERLEVEL_NOTENOUGH, under a separate key.
    /// </summary>
    [MLAttribute(Languages=LanguageType.All, Example="{0}级解锁", Inline=false, Note="")]
    public static string UnionUpgrade_Unlock3
    {
        get
        {
            return edStr.Inst.GetStr("UnionUpgrade_Unlock3");
        }
    }

    /// <summary>
    /// Here Note is filled in, unlike most entries. Like Example, the getter never reads it.
    /// </summary>
    [MLAttribute(Languages=LanguageType.All, Example="突破成功", Inline=false, Note="提示:突破成功")]
    public static string UPGRADE_SUCCESS
    {
        get
        {
            return edStr.Inst.GetStr("UPGRADE_SUCCESS");
        }
    }

    [MLAttribute(Languages=LanguageType.All, Example="贡献不足，无法突破", Inline=false, Note="Notice:Not enough exploit to update")]
    public static string UPGRADE_TALENT_EXPLOIT_NOTENOUGH
    {
        get
        {
            return edStr.Inst.GetStr("UPGRADE_TALENT_EXPLOIT_NOTENOUGH");
        }
    }

    /// <summary>
    /// Note describes the case the text is for. The returned text has one {0} for the level.
    /// </summary>
    [MLAttribute(Languages=LanguageType.All, Example="{0}级解锁", Inline=false, Note="Notice:Player Level is not enough to level up 科技")]
    public static string UPGRADE_TALENT_PLAYERLEVEL_NOTENOUGH
    {
        get
        {
            return edStr.Inst.GetStr("UPGRADE_TALENT_PLAYERLEVEL_NOTENOUGH");
        }
    }

    /// <summary>
    /// The example ends with a trailing space after {0}. That space stays in the text if the table
    /// entry keeps it.
    /// </summary>
    [MLAttribute(Languages=LanguageType.All, Example="需同时强化{0} ", Inline=false, Note="")]
    public static string UPGRADE_TALENT_PREREQUISITE_NEED
    {
        get
        {
            return edStr.Inst.GetStr("UPGRADE_TALENT_PREREQUISITE_NEED");
        }
    }

    /// <summary>
    /// The fixed prefix comes first, then {0} after the full stop.
    /// </summary>
    [MLAttribute(Languages=LanguageType.All, Example="突破失败。{0}", Inline=false, Note="")]
    public static string UPGRADE_TALENT_PREREQUISITE_NOTENOUGH
    {
        get
        {
            return edStr.Inst.GetStr("UPGRADE_TALENT_PREREQUISITE_NOTENOUGH");
        }
    }

    [MLAttribute(Languages=LanguageType.All, Example="挑战加速会话{0}", Inline=false, Note="提示:挑战加速会话")]
    public static string USE_CHALLENGE_TOOL
    {
        get
        {
            return edStr.Inst.GetStr("USE_CHALLENGE_TOOL");
        }
    }

    [MLAttribute(Languages=LanguageType.All, Example="意见反馈", Inline=false, Note="")]
    public static string User_FeedBack
    {
        get
        {
            return edStr.Inst.GetStr("User_FeedBack");
        }
    }

    /// <summary>
    /// Value and Value_First_Upper share the same example. Only their keys and notes differ, so the
    /// capitalised form comes from a separate table entry, not from any case change done here.
    /// </summary>
    [MLAttribute(Languages=LanguageType.All, Example="数值单元模块", Inline=false, Note="所属模块：通用 | 目录：数值单元模块 | 文档：报表相关数据")]
    public static string Value
    {
        get
        {
            return edStr.Inst.GetStr("Value");
        }
    }

    [MLAttribute(Languages=LanguageType.All, Example="数值单元模块", Inline=false, Note="所属模块：通用 | 目录：数值单元模块 | 文档：报表相关数据首字母大写")]
    public static string Value_First_Upper
    {
        get
        {
            return edStr.Inst.GetStr("Value_First_Upper");
        }
    }

    [MLAttribute(Languages=LanguageType.All, Example="正在更新请稍后", Inline=false, Note="所属模块：提示信息 | 目录：版本更新 | 文档：更新提示")]
    public static string VersionUpdateTip
    {
        get
        {
            return edStr.Inst.GetStr("VersionUpdateTip");
        }
    }

    /// <summary>
    /// The Note names a level-14 limit, but that limit is only metadata. Nothing here checks a
    /// level.
    /// </summary>
    [MLAttribute(Languages=LanguageType.All, Example="超出装备闯关卡牌的最大数量", Inline=false, Note="14级以上的版本限制")]
    public static string VICECARDSELECT_MAX
    {
        get
        {
            return edStr.Inst.GetStr("VICECARDSELECT_MAX");
        }
    }

    /// <summary>
    /// This is the first of three heading texts wrapped in a colour tag, each ending in a
    /// full-width colon, with no placeholders.
    /// </summary>
    [MLAttribute(Languages=LanguageType.All, Example="<C=FF0000FF>恢复物品-恢复道具：</C>", Inline=false, Note="")]
    public static string VIP_HUIFU_TEXT_1
    {
        get
        {
            return edStr.Inst.GetStr("VIP_HUIFU_TEXT_1");
        }
    }

    [MLAttribute(Languages=LanguageType.All, Example="<C=FF0000FF>恢复体力-楼兰试炼：</C>", Inline=false, Note="")]
    public static string VIP_HUIFU_TEXT_2
    {
        get
        {
            return edStr.Inst.GetStr("VIP_HUIFU_TEXT_2");
        }
    }

    [MLAttribute(Languages=LanguageType.All, Example="<C=FF0000FF>恢复贡品-屯田：</C>", Inline=false, Note="")]
    public static string VIP_HUIFU_TEXT_3
    {
        get
        {
            return edStr.Inst.GetStr("VIP_HUIFU_TEXT_3");
        }
    }

    /// <summary>
    /// This is a list of unlocked features inside one colour tag, separated by enumeration commas,
    /// with no arguments.
    /// </summary>
    [MLAttribute(Languages=LanguageType.All, Example="解锁：<C=FF00FFFF>武库、点匠坊、风月阁、将营、出使乌孙</C>", Inline=false, Note="")]
    public static string VIP_INFO_LEVEL_0
    {
        get
        {
            return edStr.Inst.GetStr("VIP_INFO_LEVEL_0");
        }
    }

    [MLAttribute(Languages=LanguageType.All, Example="解锁：<C=FF00FFFF>恢复体力-楼兰试炼</C>", Inline=false, Note="")]
    public static string VIP_INFO_LEVEL_1_9
    {
        get
        {
            return edStr.Inst.GetStr("VIP_INFO_LEVEL_1_9");
        }
    }

    /// <summary>
    /// This is a plain sentence with no markup, unlike the other VIP_INFO_LEVEL entries.
    /// </summary>
    [MLAttribute(Languages=LanguageType.All, Example="试炼挑战结算后翻倍锦囊奖励产出", Inline=false, Note="")]
    public static string VIP_INFO_LEVEL_10
    {
        get
        {
            return edStr.Inst.GetStr("VIP_INFO_LEVEL_10");
        }
    }

    /// <summary>
    /// This uses the same "解锁：" prefix and colour tag as VIP_INFO_LEVEL_0, with a single item.
    /// </summary>
    [MLAttribute(Languages=LanguageType.All, Example="解锁：<C=FF00FFFF>VIP特权体验卡</C>", Inline=false, Note="")]
    public static string VIP_INFO_LEVEL_TiYan
    {
        get
        {
            return edStr.Inst.GetStr("VIP_INFO_LEVEL_TiYan");
        }
    }
}
