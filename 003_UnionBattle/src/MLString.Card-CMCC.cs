/*
 * Provides the card, activation-code, challenge, top-up, stage-clearing and about-screen texts of
 * MLString as static read-only properties. Each getter passes a key literal, spelled exactly like
 * its property, to edStr.Inst.GetStr and returns whatever that call gives back, so no text is
 * stored in this class and every read repeats the lookup. The MLAttribute on each property records
 * which LanguageType the key is declared for and a Chinese sample of the text. The samples show
 * the placeholders, such as %s, %i, %d or {0}, that a caller has to fill in after reading the
 * property. No property reads another or touches shared state here, so they can be read in any
 * order and any number of times.
 */
using UnityEngine;

public partial class MLString
{
    #region Card
    /// <summary>
    /// The sample holds three bonus lines (gold soldier attributes, general level and general star
    /// level, each +5%) joined by \n, so the stored text is meant to span several lines. The % in
    /// it follows a number and is plain text, not a placeholder.
    /// </summary>
    [MLAttribute(Languages = LanguageType.All, Example = "武将方阵加成：\n金兵属性+5%\n武将等级+5%\n武将星级+5%", Inline = false, Note = "")]
    public static string Card_Info1
    {
        get
        {
            // GetStr only sees the literal, not the property name, so renaming the property leaves
            // the lookup unchanged, while editing the literal points it at a different entry.
            // Nothing is cached, so the caller gets whatever GetStr returns at the moment of the
            // read.
            return edStr.Inst.GetStr("Card_Info1");
        }
    }


    /// <summary>
    /// Each plus sign in the sample is wrapped in [FF0000] and [-], a bracketed hex colour tag and
    /// its closer. A translation should keep every pair intact around the same sign so the colour
    /// still covers only that sign.
    /// </summary>
    [MLAttribute(Languages = LanguageType.All, Example = "潜能等级[FF0000]+[-]10\n强化等级[FF0000]+[-]10\n升星[FF0000]+[-]1", Inline = false, Note = "")]
    public static string Card_Info2
    {
        get
        {
            return edStr.Inst.GetStr("Card_Info2");
        }
    }


    /// <summary>
    /// One %s comes first and the rest reads as phalanx +1 level, with the same colour tag around
    /// the plus sign as Card_Info2. A translation may move the %s but should keep exactly one so
    /// the caller's single value still has a place to go.
    /// </summary>
    [MLAttribute(Languages = LanguageType.All, Example = "%s 武将方阵[FF0000]+[-]1级", Inline = false, Note = "")]
    public static string Card_Info3
    {
        get
        {
            return edStr.Inst.GetStr("Card_Info3");
        }
    }


    /// <summary>
    /// Same shape as Card_Info3, but the sample ends in star (星) instead of level (级). The two are
    /// separate keys, so each language can word them differently.
    /// </summary>
    [MLAttribute(Languages = LanguageType.All, Example = "%s 武将方阵[FF0000]+[-]1星", Inline = false, Note = "")]
    public static string Card_Info4
    {
        get
        {
            return edStr.Inst.GetStr("Card_Info4");
        }
    } 

    /// <summary>
    /// The sample tells the player that tapping to use %s gives more temporary generals. It has one
    /// %s, filled by the caller.
    /// </summary>
    [MLAttribute(Languages = LanguageType.All, Example = "点击使用%s可以让你拥有更多的临时武将！", Inline = false, Note = "")]
    public static string Card_Up_Tip
    {
        get
        {
            return edStr.Inst.GetStr("Card_Up_Tip");
        }
    }

    /// <summary>
    /// CardBagExpandFirstTip and CardBagExpandNextTip carry the same sample text, but they are read
    /// under different keys. A language table can give the first tip and the later ones different
    /// wording without any change to this code.
    /// </summary>
    [MLAttribute(Languages = LanguageType.All, Example = "再次点击%s会将道具恢复成原状。", Inline = false, Note = "")]
    public static string CardBagExpandFirstTip
    {
        get
        {
            return edStr.Inst.GetStr("CardBagExpandFirstTip");
        }
    }

    [MLAttribute(Languages = LanguageType.All, Example = "再次点击%s会将道具恢复成原状。", Inline = false, Note = "")]
    public static string CardBagExpandNextTip
    {
        get
        {
            return edStr.Inst.GetStr("CardBagExpandNextTip");
        }
    }

    /// <summary>
    /// The sample says the phalanx slots are full and has no placeholder, so the returned text can
    /// be shown as it is.
    /// </summary>
    [MLAttribute(Languages = LanguageType.All, Example = "武将方阵位置满了....", Inline = false, Note = "")]
    public static string CARDGROUP_MAX
    {
        get
        {
            return edStr.Inst.GetStr("CARDGROUP_MAX");
        }
    }

    /// <summary>
    /// The sample says the target general has no extra attributes; like CARDGROUP_MAX it takes no
    /// value from the caller.
    /// </summary>
    [MLAttribute(Languages = LanguageType.All, Example = "目标武将并没有附加属性..", Inline = false, Note = "")]
    public static string CardInfo_NoMinorAttr
    {
        get
        {
            return edStr.Inst.GetStr("CardInfo_NoMinorAttr");
        }
    }
    #endregion

    #region CDKey       

    /// <summary>
    /// The five keys that start with CD_KEY_ cover an expired code, a used code, no code entered,
    /// success, and a code with no uses left. The sixth key in this region, CDKEY_SHUO_MING, has no
    /// underscore between CD and KEY, and its literal has to be written that way.
    /// </summary>
    [MLAttribute(Languages = LanguageType.All, Example = "该激活码已过期!!!", Inline = false, Note = "")]
    public static string CD_KEY_Expired
    {
        get
        {
            return edStr.Inst.GetStr("CD_KEY_Expired");

        }
    }


    /// <summary>
    /// The sample differs from CD_KEY_UseNumFull: this one reports that the code was already used,
    /// while that one reports that no uses are left.
    /// </summary>
    [MLAttribute(Languages = LanguageType.All, Example = "该激活码已经被使用...", Inline = false, Note = "")]
    public static string CD_KEY_IsUsed
    {
        get
        {
            return edStr.Inst.GetStr("CD_KEY_IsUsed");
        }
    }


    /// <summary>
    /// The sample is the message for an empty code entry and takes no value from the caller.
    /// </summary>
    [MLAttribute(Languages = LanguageType.All, Example = "您没有输入激活吗....", Inline = false, Note = "")]
    public static string CD_KEY_NoCdk
    {
        get
        {
            return edStr.Inst.GetStr("CD_KEY_NoCdk");
        }
    }


    [MLAttribute(Languages = LanguageType.All, Example = "领取成功啦....", Inline = false, Note = "")]
    public static string CD_KEY_Succeed
    {
        get
        {

            // The sample is a plain success message with no placeholder.
            return edStr.Inst.GetStr("CD_KEY_Succeed");
        }
    }


    [MLAttribute(Languages = LanguageType.All, Example = "该激活码已经没有被使用次数了....", Inline = false, Note = "")]
    public static string CD_KEY_UseNumFull
    {
        get
        {
            return edStr.Inst.GetStr("CD_KEY_UseNumFull");
        }
    }

    /// <summary>
    /// {0} and {1} are composite-format indexes, the style string.Format fills, unlike the %s
    /// markers in most of this class. Filled with "ABC" and "100", the sample would read
    /// (ABC)激活码可以领取奖励100, with the code inside the brackets and the reward at the end.
    /// </summary>
    [MLAttribute(Languages = LanguageType.All, Example = "({0})激活码可以领取奖励{1}", Inline = false, Note = "")]
    public static string CDKEY_SHUO_MING
    {
        get
        {
            return edStr.Inst.GetStr("CDKEY_SHUO_MING");
        }
    }

    #endregion

    #region CE
    /// <summary>
    /// The sample is the same two letters as the key, but the text still comes from GetStr, so a
    /// language can supply other wording without any change here.
    /// </summary>
    [MLAttribute(Languages = LanguageType.All, Example = "CE", Inline = false, Note = "")]
    public static string CE
    {
        get
        {
            return edStr.Inst.GetStr("CE");
        }
    }

    #endregion

    #region ChaKan
    /// <summary>
    /// CHA_KAN and CHA_KAN_PAI_MING are short button-style labels, view and view ranking. Neither
    /// takes a placeholder.
    /// </summary>
    [MLAttribute(Languages = LanguageType.All, Example = "查看", Inline = false, Note = "")]
    public static string CHA_KAN
    {
        get
        {
            return edStr.Inst.GetStr("CHA_KAN");
        }
    }


    [MLAttribute(Languages = LanguageType.All, Example = "查看排名", Inline = false, Note = "")]
    public static string CHA_KAN_PAI_MING
    {
        get
        {
            return edStr.Inst.GetStr("CHA_KAN_PAI_MING");
        }
    }
    #endregion

    #region ChallengeBattle
    /// <summary>
    /// The sample asks the player to refresh the ranking to get more opponents to challenge. It
    /// holds no number placeholder, unlike CHALLENGE_NUM below.
    /// </summary>
    [MLAttribute(Languages = LanguageType.All, Example = "请刷新排名来获得更多挑战对手", Inline = false, Note = "")]
    public static string CHALLENGE_BT_NUM
    {
        get
        {
            return edStr.Inst.GetStr("CHALLENGE_BT_NUM");
        }
    }
    /// <summary>
    /// 今日可领取奖励次数：{0}/{1}
    /// </summary>
    [MLAttribute(Languages = LanguageType.All, Example = "今日可领取奖励次数：{0}/{1}", Inline = false, Note = "")]
    public static string CHALLENGE_NUM
    {
        get
        {
            // Filled with {0}=3 and {1}=5, the sample reads 今日可领取奖励次数：3/5. The first argument goes
            // before the slash and the second after it, so the values must be passed in that
            // order.
            return edStr.Inst.GetStr("CHALLENGE_NUM");
        }
    }


    /// <summary>
    /// The single {0} in the sample is the ingot (元宝) cost of clearing the challenge cooldown,
    /// written in the same index style as CHALLENGE_NUM.
    /// </summary>
    [MLAttribute(Languages = LanguageType.All, Example = "清除挑战冷却时间需要{0}元宝", Inline = false, Note = "")]
    public static string CHALLENGEBATTLE_COOLING_TIPS
    {
        get
        {
            return edStr.Inst.GetStr("CHALLENGEBATTLE_COOLING_TIPS");
        }
    }


    /// <summary>
    /// The sample is a short not-enough-ingots notice with no placeholder.
    /// </summary>
    [MLAttribute(Languages = LanguageType.All, Example = "元宝不足", Inline = false, Note = "")]
    public static string CHALLENGEBATTLE_YUANBAO_NOTENOUGH
    {
        get
        {
            return edStr.Inst.GetStr("CHALLENGEBATTLE_YUANBAO_NOTENOUGH");
        }
    }

    /// <summary>
    /// The sample is a bare label for the challenge count; the count itself is not part of the
    /// text.
    /// </summary>
    [MLAttribute(Languages = LanguageType.All, Example = "挑战次数", Inline = false, Note = "")]
    public static string ChallengeTimes
    {
        get
        {
            return edStr.Inst.GetStr("ChallengeTimes");
        }
    }
    #endregion

    #region ChangAnTiShi
    /// <summary>
    /// The sample tells the player that holding the button down repeats the action. It has no
    /// placeholder.
    /// </summary>
    [MLAttribute(Languages = LanguageType.All, Example = "长按该按钮可进行连续操作...", Inline = false, Note = "")]
    public static string ChangAnTiShi
    {
        get
        {
            return edStr.Inst.GetStr("ChangAnTiShi");
        }
    }
    #endregion

    #region ChangeNameChangeText
    /// <summary>
    /// This key and ChangeNameCreateText are separate prompts: this sample asks for a name, while
    /// the other asks for a name for the player's hero.
    /// </summary>
    [MLAttribute(Languages = LanguageType.All, Example = "请输入名称!", Inline = false, Note = "")]
    public static string ChangeNameChangeText
    {
        get
        {
            return edStr.Inst.GetStr("ChangeNameChangeText");
        }
    }
    #endregion

    #region ChangeNameCreateText
    /// <summary>
    /// The sample is the prompt shown when naming a hero; it shares no key with
    /// ChangeNameChangeText, so each can be worded on its own.
    /// </summary>
    [MLAttribute(Languages = LanguageType.All, Example = "请为您的英雄输入一个响亮的名字...", Inline = false, Note = "")]
    public static string ChangeNameCreateText
    {
        get
        {
            return edStr.Inst.GetStr("ChangeNameCreateText");
        }
    }
    #endregion

    #region ChaZhao
    /// <summary>
    /// The sample is a one-word search label.
    /// </summary>
    [MLAttribute(Languages = LanguageType.All, Example = "查找", Inline = false, Note = "")]
    public static string ChaZhao
    {
        get
        {
            return edStr.Inst.GetStr("ChaZhao");
        }
    }
    #endregion

    #region CHE
    /// <summary>
    /// The sample is a single character, so the stored text in each language can be as short as one
    /// character.
    /// </summary>
    [MLAttribute(Languages = LanguageType.All, Example = "撤", Inline = false, Note = "")]
    public static string CHE
    {
        get
        {
            return edStr.Inst.GetStr("CHE");
        }
    }
    #endregion

    #region ChengGong
    /// <summary>
    /// The sample keeps a space between the two characters and a trailing space. Those spaces are
    /// part of the text, so trimming the returned string would change how it looks.
    /// </summary>
    [MLAttribute(Languages = LanguageType.All, Example = "成 功 ", Inline = false, Note = "")]
    public static string CHENG_GONG
    {
        get
        {
            return edStr.Inst.GetStr("CHENG_GONG");
        }
    }
    #endregion

    #region ChengZhang_TiGao
    /// <summary>
    /// The sample has one %s, the thing that growth-fund purchase raises by one point for good; it
    /// also mentions a large ingot refund, which is written into the text.
    /// </summary>
    [MLAttribute(Languages = LanguageType.All, Example = "通过成长基金购买可以永久增加1点%s，还可以返还大量元宝", Inline = false, Note = "")]
    public static string ChengZhang_TiGao
    {
        get
        {
            return edStr.Inst.GetStr("ChengZhang_TiGao");
        }
    }
    #endregion

    #region CHI_XU
    /// <summary>
    /// %d is the number of rounds an effect lasts; for 3 the sample reads 持续3回合.
    /// </summary>
    [MLAttribute(Languages = LanguageType.All, Example = "持续%d回合", Inline = false, Note = "")]
    public static string CHI_XU
    {
        get
        {
            return edStr.Inst.GetStr("CHI_XU");
        }
    }


    /// <summary>
    /// The placeholder is followed straight by a literal X. Filled with 3, the sample reads 触发倍数3X,
    /// so a translation should keep the X right after the placeholder.
    /// </summary>
    [MLAttribute(Languages = LanguageType.All, Example = "触发倍数%iX", Inline = false, Note = "")]
    public static string CHONG_BO
    {
        get
        {
            return edStr.Inst.GetStr("CHONG_BO");
        }
    }
    #endregion

    #region ChongZhi
    /// <summary>
    /// Most groups in this region come as sets under one number in the key: a plain key whose
    /// sample says what the money buys, _91DOU and _REN_MIN_BI keys tagged for ZH only, and a
    /// _YUAN_BAO key tagged for All. The number in a key is only part of the key text, and nothing
    /// here links it to an amount.
    /// </summary>
    [MLAttribute(Languages = LanguageType.All, Example = "充值", Inline = false, Note = "")]
    public static string CHONG_ZHI
    {
        get
        {
            return edStr.Inst.GetStr("CHONG_ZHI");
        }
    }


    /// <summary>
    /// The rebate percentage is written into the sample, so no value is passed for it. The same
    /// holds for the other CHONG_ZHI_ keys with an underscore before the number.
    /// </summary>
    [MLAttribute(Languages = LanguageType.All, Example = "返利132%", Inline = false, Note = "")]
    public static string CHONG_ZHI_132
    {
        get
        {
            return edStr.Inst.GetStr("CHONG_ZHI_132");
        }
    }


    [MLAttribute(Languages = LanguageType.All, Example = "返利156%", Inline = false, Note = "")]
    public static string CHONG_ZHI_1560
    {
        get
        {
            return edStr.Inst.GetStr("CHONG_ZHI_1560");
        }
    }


    [MLAttribute(Languages = LanguageType.All, Example = "返利169%", Inline = false, Note = "")]
    public static string CHONG_ZHI_16960
    {
        get
        {
            return edStr.Inst.GetStr("CHONG_ZHI_16960");
        }
    }


    [MLAttribute(Languages = LanguageType.All, Example = "返利47%", Inline = false, Note = "")]
    public static string CHONG_ZHI_4760
    {
        get
        {
            return edStr.Inst.GetStr("CHONG_ZHI_4760");
        }
    }


    [MLAttribute(Languages = LanguageType.All, Example = "返利66%", Inline = false, Note = "")]
    public static string CHONG_ZHI_660
    {
        get
        {
            return edStr.Inst.GetStr("CHONG_ZHI_660");
        }
    }


    [MLAttribute(Languages = LanguageType.All, Example = "返利83%", Inline = false, Note = "")]
    public static string CHONG_ZHI_8260
    {
        get
        {
            return edStr.Inst.GetStr("CHONG_ZHI_8260");
        }
    }


    /// <summary>
    /// This label and CHONG_ZHI_YUAN below are fixed text with no placeholder.
    /// </summary>
    [MLAttribute(Languages = LanguageType.All, Example = "武将充值", Inline = false, Note = "")]
    public static string CHONG_ZHI_WU_JIANG
    {
        get
        {
            return edStr.Inst.GetStr("CHONG_ZHI_WU_JIANG");
        }
    }


    [MLAttribute(Languages = LanguageType.All, Example = "充值元宝", Inline = false, Note = "")]
    public static string CHONG_ZHI_YUAN
    {
        get
        {
            return edStr.Inst.GetStr("CHONG_ZHI_YUAN");
        }
    }


    /// <summary>
    /// %i is the ingot amount and is filled by the caller. CHONG_ZHI100, 1000, 10000, 2000, 300,
    /// 500 and 5000 all share this sample but are looked up under their own keys, so each can hold
    /// different text.
    /// </summary>
    [MLAttribute(Languages = LanguageType.All, Example = "充值%i元宝", Inline = false, Note = "")]
    public static string CHONG_ZHI100_YUAN_BAO
    {
        get
        {
            return edStr.Inst.GetStr("CHONG_ZHI100_YUAN_BAO");
        }
    }


    [MLAttribute(Languages = LanguageType.All, Example = "充值%i元宝", Inline = false, Note = "")]
    public static string CHONG_ZHI1000_YUAN_BAO
    {
        get
        {
            return edStr.Inst.GetStr("CHONG_ZHI1000_YUAN_BAO");
        }
    }


    [MLAttribute(Languages = LanguageType.All, Example = "充值%i元宝", Inline = false, Note = "")]
    public static string CHONG_ZHI10000_YUAN_BAO
    {
        get
        {
            return edStr.Inst.GetStr("CHONG_ZHI10000_YUAN_BAO");
        }
    }


    [MLAttribute(Languages = LanguageType.All, Example = "充值%i元宝", Inline = false, Note = "")]
    public static string CHONG_ZHI2000_YUAN_BAO
    {
        get
        {
            return edStr.Inst.GetStr("CHONG_ZHI2000_YUAN_BAO");
        }
    }


    /// <summary>
    /// Unlike CHONG_ZHI330, CHONG_ZHI60, CHONG_ZHI780 and CHONG_ZHI8480, whose samples take the
    /// price through %i, this sample and CHONG_ZHI4130's have every amount written in. A value
    /// passed for them has no placeholder to land in.
    /// </summary>
    [MLAttribute(Languages = LanguageType.All, Example = "充值RMB的23元可以买3780元宝的东西", Inline = false, Note = "")]
    public static string CHONG_ZHI2380
    {
        get
        {
            return edStr.Inst.GetStr("CHONG_ZHI2380");
        }
    }


    /// <summary>
    /// Tagged for ZH only, like its _REN_MIN_BI sibling, while the plain and _YUAN_BAO keys of the
    /// same group are tagged for All.
    /// </summary>
    [MLAttribute(Languages = LanguageType.ZH, Example = "充值23元", Inline = false, Note = "")]
    public static string CHONG_ZHI2380_91DOU
    {
        get
        {
            return edStr.Inst.GetStr("CHONG_ZHI2380_91DOU");
        }
    }


    [MLAttribute(Languages = LanguageType.ZH, Example = "充值23元", Inline = false, Note = "")]
    public static string CHONG_ZHI2380_REN_MIN_BI
    {
        get
        {
            return edStr.Inst.GetStr("CHONG_ZHI2380_REN_MIN_BI");
        }
    }


    [MLAttribute(Languages = LanguageType.All, Example = "充值%i元宝", Inline = false, Note = "")]
    public static string CHONG_ZHI2380_YUAN_BAO
    {
        get
        {
            return edStr.Inst.GetStr("CHONG_ZHI2380_YUAN_BAO");
        }
    }


    [MLAttribute(Languages = LanguageType.All, Example = "充值%i元宝", Inline = false, Note = "")]
    public static string CHONG_ZHI300_YUAN_BAO
    {
        get
        {
            return edStr.Inst.GetStr("CHONG_ZHI300_YUAN_BAO");
        }
    }


    /// <summary>
    /// The sample mixes both kinds of amount: the price comes in through %i, but the ingot amount
    /// is written into the text.
    /// </summary>
    [MLAttribute(Languages = LanguageType.All, Example = "充值RMB的%i元可以买6000元宝的东西", Inline = false, Note = "")]
    public static string CHONG_ZHI330
    {
        get
        {
            return edStr.Inst.GetStr("CHONG_ZHI330");
        }
    }


    /// <summary>
    /// As in the other ZH-only price keys, the %i amount is filled in by the caller.
    /// </summary>
    [MLAttribute(Languages = LanguageType.ZH, Example = "充值%i元", Inline = false, Note = "")]
    public static string CHONG_ZHI330_91DOU
    {
        get
        {
            return edStr.Inst.GetStr("CHONG_ZHI330_91DOU");
        }
    }


    [MLAttribute(Languages = LanguageType.ZH, Example = "充值%i元", Inline = false, Note = "")]
    public static string CHONG_ZHI330_REN_MIN_BI
    {
        get
        {
            return edStr.Inst.GetStr("CHONG_ZHI330_REN_MIN_BI");
        }
    }


    [MLAttribute(Languages = LanguageType.All, Example = "充值%i元宝", Inline = false, Note = "")]
    public static string CHONG_ZHI330_YUAN_BAO
    {
        get
        {
            return edStr.Inst.GetStr("CHONG_ZHI330_YUAN_BAO");
        }
    }


    /// <summary>
    /// Like CHONG_ZHI2380, the sample has both amounts written into the text and no placeholder.
    /// </summary>
    [MLAttribute(Languages = LanguageType.All, Example = "充值RMB的41元可以买8100元宝的东西", Inline = false, Note = "")]
    public static string CHONG_ZHI4130
    {
        get
        {
            return edStr.Inst.GetStr("CHONG_ZHI4130");
        }
    }


    [MLAttribute(Languages = LanguageType.ZH, Example = "充值41元", Inline = false, Note = "")]
    public static string CHONG_ZHI4130_91DOU
    {
        get
        {
            return edStr.Inst.GetStr("CHONG_ZHI4130_91DOU");
        }
    }


    [MLAttribute(Languages = LanguageType.ZH, Example = "充值41元", Inline = false, Note = "")]
    public static string CHONG_ZHI4130_REN_MIN_BI
    {
        get
        {
            return edStr.Inst.GetStr("CHONG_ZHI4130_REN_MIN_BI");
        }
    }


    [MLAttribute(Languages = LanguageType.All, Example = "充值%i元宝", Inline = false, Note = "")]
    public static string CHONG_ZHI4130_YUAN_BAO
    {
        get
        {
            return edStr.Inst.GetStr("CHONG_ZHI4130_YUAN_BAO");
        }
    }


    [MLAttribute(Languages = LanguageType.All, Example = "充值%i元宝", Inline = false, Note = "")]
    public static string CHONG_ZHI500_YUAN_BAO
    {
        get
        {
            return edStr.Inst.GetStr("CHONG_ZHI500_YUAN_BAO");
        }
    }


    [MLAttribute(Languages = LanguageType.All, Example = "充值%i元宝", Inline = false, Note = "")]
    public static string CHONG_ZHI5000_YUAN_BAO
    {
        get
        {
            return edStr.Inst.GetStr("CHONG_ZHI5000_YUAN_BAO");
        }
    }


    [MLAttribute(Languages = LanguageType.All, Example = "充值RMB的%i元可以买300元宝的东西", Inline = false, Note = "")]
    public static string CHONG_ZHI60
    {
        get
        {
            return edStr.Inst.GetStr("CHONG_ZHI60");
        }
    }


    [MLAttribute(Languages = LanguageType.ZH, Example = "充值%i元", Inline = false, Note = "")]
    public static string CHONG_ZHI60_91DOU
    {
        get
        {
            return edStr.Inst.GetStr("CHONG_ZHI60_91DOU");
        }
    }


    [MLAttribute(Languages = LanguageType.ZH, Example = "充值%i元", Inline = false, Note = "")]
    public static string CHONG_ZHI60_REN_MIN_BI
    {
        get
        {
            return edStr.Inst.GetStr("CHONG_ZHI60_REN_MIN_BI");
        }
    }


    [MLAttribute(Languages = LanguageType.All, Example = "充值%i元宝", Inline = false, Note = "")]
    public static string CHONG_ZHI60_YUAN_BAO
    {
        get
        {
            return edStr.Inst.GetStr("CHONG_ZHI60_YUAN_BAO");
        }
    }


    [MLAttribute(Languages = LanguageType.All, Example = "充值RMB的%i元可以买3900元宝的东西", Inline = false, Note = "")]
    public static string CHONG_ZHI780
    {
        get
        {
            return edStr.Inst.GetStr("CHONG_ZHI780");
        }
    }


    [MLAttribute(Languages = LanguageType.ZH, Example = "充值%i元", Inline = false, Note = "")]
    public static string CHONG_ZHI780_91DOU
    {
        get
        {
            return edStr.Inst.GetStr("CHONG_ZHI780_91DOU");
        }
    }


    [MLAttribute(Languages = LanguageType.ZH, Example = "充值%i元", Inline = false, Note = "")]
    public static string CHONG_ZHI780_REN_MIN_BI
    {
        get
        {
            return edStr.Inst.GetStr("CHONG_ZHI780_REN_MIN_BI");
        }
    }


    [MLAttribute(Languages = LanguageType.All, Example = "充值%i元宝", Inline = false, Note = "")]
    public static string CHONG_ZHI780_YUAN_BAO
    {
        get
        {
            return edStr.Inst.GetStr("CHONG_ZHI780_YUAN_BAO");
        }
    }


    [MLAttribute(Languages = LanguageType.All, Example = "充值RMB的%i元可以买8600元宝的东西", Inline = false, Note = "")]
    public static string CHONG_ZHI8480
    {
        get
        {
            return edStr.Inst.GetStr("CHONG_ZHI8480");
        }
    }


    [MLAttribute(Languages = LanguageType.ZH, Example = "充值%i元", Inline = false, Note = "")]
    public static string CHONG_ZHI8480_91DOU
    {
        get
        {
            return edStr.Inst.GetStr("CHONG_ZHI8480_91DOU");
        }
    }


    [MLAttribute(Languages = LanguageType.ZH, Example = "充值%i元", Inline = false, Note = "")]
    public static string CHONG_ZHI8480_REN_MIN_BI
    {
        get
        {
            return edStr.Inst.GetStr("CHONG_ZHI8480_REN_MIN_BI");
        }
    }


    [MLAttribute(Languages = LanguageType.All, Example = "充值%i元宝", Inline = false, Note = "")]
    public static string CHONG_ZHI8480_YUAN_BAO
    {
        get
        {
            return edStr.Inst.GetStr("CHONG_ZHI8480_YUAN_BAO");
        }
    }


    /// <summary>
    /// The sample is fixed text with no placeholder.
    /// </summary>
    [MLAttribute(Languages = LanguageType.All, Example = "充值2", Inline = false, Note = "")]
    public static string ChongZhi_2
    {
        get
        {
            return edStr.Inst.GetStr("ChongZhi_2");
        }
    }


    /// <summary>
    /// The two %i are the ingots first and then 英灵, so the arguments must come in that order. With
    /// 300 and 30, the sample reads 将获得300元宝和30英灵.
    /// </summary>
    [MLAttribute(Languages = LanguageType.All, Example = "将获得%i元宝和%i英灵", Inline = false, Note = "")]
    public static string ChongZhi_Format
    {
        get
        {
            return edStr.Inst.GetStr("ChongZhi_Format");
        }
    }


    /// <summary>
    /// Same two placeholders in the same order as ChongZhi_Format, with different wording before
    /// them.
    /// </summary>
    [MLAttribute(Languages = LanguageType.All, Example = "充值之后获得%i元宝和%i英灵", Inline = false, Note = "")]
    public static string ChongZhi_Reward
    {
        get
        {
            return edStr.Inst.GetStr("ChongZhi_Reward");
        }
    }


    /// <summary>
    /// The sample spans four lines joined by \n, and every amount in it is written out in words
    /// rather than taken from a placeholder. The whole description changes only through the stored
    /// text.
    /// </summary>
    [MLAttribute(Languages = LanguageType.All, Example = "三十二元\n二百四十格子潘多拉魔盒\n三十二点体力\n免广告", Inline = false, Note = "")]
    public static string ChongZhiDesc1
    {
        get
        {
            return edStr.Inst.GetStr("ChongZhiDesc1");
        }
    }


    /// <summary>
    /// Same four-line layout as ChongZhiDesc1, with its own amounts written in.
    /// </summary>
    [MLAttribute(Languages = LanguageType.All, Example = "六十六元\n五百零八格子潘多拉魔盒\n六十四点体力\n免广告", Inline = false, Note = "")]
    public static string ChongZhiDesc2
    {
        get
        {
            return edStr.Inst.GetStr("ChongZhiDesc2");
        }
    }


    /// <summary>
    /// Two lines joined by \n with the amount written in. ChongZhiName2 follows the same layout.
    /// </summary>
    [MLAttribute(Languages = LanguageType.All, Example = "可购买32元\n点击选择32元", Inline = false, Note = "")]
    public static string ChongZhiName1
    {
        get
        {
            return edStr.Inst.GetStr("ChongZhiName1");
        }
    }


    [MLAttribute(Languages = LanguageType.All, Example = "可购买66元\n点击选择66元", Inline = false, Note = "")]
    public static string ChongZhiName2
    {
        get
        {
            return edStr.Inst.GetStr("ChongZhiName2");
        }
    }


    /// <summary>
    /// %i is the top-up amount; filled with 32, the sample reads 充值金额：32元.
    /// </summary>
    [MLAttribute(Languages = LanguageType.All, Example = "充值金额：%i元", Inline = false, Note = "")]
    public static string ChongZhiPrice
    {
        get
        {
            return edStr.Inst.GetStr("ChongZhiPrice");
        }
    }
    #endregion

    #region Choose
    /// <summary>
    /// 选出战斗力最高的前9位英雄上阵
    /// </summary>
    [MLAttribute(Languages = LanguageType.All, Example = "选出战斗力最高的前9位英雄上阵", Inline = false, Note = "")]
    public static string Choose_ZuiQiang
    {
        get
        {
            // The 9 is part of the stored text, so changing how many heroes the selection takes
            // also means changing this string in every language.
            return edStr.Inst.GetStr("Choose_ZuiQiang");
        }
    }
    #endregion

    #region Choukaex
    /// <summary>
    /// One %s comes before the word for cost; CHOUKA_METHOD_BUTTON_NAME2 uses the same shape with
    /// the word for prayer.
    /// </summary>
    [MLAttribute(Languages = LanguageType.All, Example = "%s消耗", Inline = false, Note = "")]
    public static string CHOUKA_METHOD_BUTTON_NAME
    {
        get
        {
            return edStr.Inst.GetStr("CHOUKA_METHOD_BUTTON_NAME");
        }
    }


    [MLAttribute(Languages = LanguageType.All, Example = "%s祈福", Inline = false, Note = "")]
    public static string CHOUKA_METHOD_BUTTON_NAME2
    {
        get
        {
            return edStr.Inst.GetStr("CHOUKA_METHOD_BUTTON_NAME2");
        }
    }


    /// <summary>
    /// Unlike the two button names above, this sample has no %s, so no value is passed to it.
    /// </summary>
    [MLAttribute(Languages = LanguageType.All, Example = "充值奖励", Inline = false, Note = "")]
    public static string CHOUKA_METHOD_BUTTON_NAME3
    {
        get
        {
            return edStr.Inst.GetStr("CHOUKA_METHOD_BUTTON_NAME3");
        }
    }


    /// <summary>
    /// The 10 of the ten-draw is written into the sample, not passed in.
    /// </summary>
    [MLAttribute(Languages = LanguageType.All, Example = "10连抽", Inline = false, Note = "")]
    public static string CHOUKA_METHOD_CONTINUOUS
    {
        get
        {
            return edStr.Inst.GetStr("CHOUKA_METHOD_CONTINUOUS");
        }
    }


    /// <summary>
    /// Two %s, used and total free prayers; filled with 1 and 3, the sample reads 免费祈福次数1/3.
    /// </summary>
    [MLAttribute(Languages = LanguageType.All, Example = "免费祈福次数%s/%s", Inline = false, Note = "")]
    public static string CHOUKA_METHOD_FREERECRUIT_TAG
    {
        get
        {
            return edStr.Inst.GetStr("CHOUKA_METHOD_FREERECRUIT_TAG");
        }
    }


    /// <summary>
    /// The sample ends in a full-width colon and holds no number, so the current ingot count has to
    /// be shown after this label. CHOUKA_METHOD_NEEDINFONAME_GOLD works the same way for the
    /// required amount.
    /// </summary>
    [MLAttribute(Languages = LanguageType.All, Example = "当前元宝数：", Inline = false, Note = "")]
    public static string CHOUKA_METHOD_LEFTINFONAME_GOLD
    {
        get
        {
            return edStr.Inst.GetStr("CHOUKA_METHOD_LEFTINFONAME_GOLD");
        }
    }


    /// <summary>
    /// Two %i, recruited generals and the total; filled with 4 and 20, the sample reads 已招募武将4/20.
    /// </summary>
    [MLAttribute(Languages = LanguageType.All, Example = "已招募武将%i/%i", Inline = false, Note = "")]
    public static string CHOUKA_METHOD_MABEY_ZHAOMUWUJIANG
    {
        get
        {
            return edStr.Inst.GetStr("CHOUKA_METHOD_MABEY_ZHAOMUWUJIANG");
        }
    }


    [MLAttribute(Languages = LanguageType.All, Example = "需要元宝数：", Inline = false, Note = "")]
    public static string CHOUKA_METHOD_NEEDINFONAME_GOLD
    {
        get
        {
            return edStr.Inst.GetStr("CHOUKA_METHOD_NEEDINFONAME_GOLD");
        }
    }
    #endregion

    #region ChuShowChengGon
    [MLAttribute(Languages = LanguageType.All, Example = "初战告捷", Inline = false, Note = "")]
    public static string CHU_SHOW_CHENG_GONG
    {
        get
        {
            // The sample is a fixed four-character phrase with no placeholder.
            return edStr.Inst.GetStr("CHU_SHOW_CHENG_GONG");
        }
    }
    #endregion

    #region ChuangDangQian
    [MLAttribute(Languages = LanguageType.All, Example = "闯荡乾坤", Inline = false, Note = "")]
    public static string CHUANG_DANG_QIAN
    {
        get
        {
            // The sample is a fixed four-character phrase with no placeholder.
            return edStr.Inst.GetStr("CHUANG_DANG_QIAN");
        }
    }
    #endregion



    #region ChuangGuan
    /// <summary>
    /// 自动出售
    /// </summary>
    [MLAttribute(Languages = LanguageType.All, Example = "自动出售", Inline = false, Note = "")]
    public static string ChuangGuan_AutoSale
    {
        get
        {
            // This key and ChuangGuan_EquipAutoSale and ChuangGuan_WuJiangAutoSale are separate
            // labels: a general one, one for equipment and one for generals.
            return edStr.Inst.GetStr("ChuangGuan_AutoSale");
        }
    }

    /// <summary>
    /// 使用%s次攻击，击杀了BOSS！
    /// </summary>
    [MLAttribute(Languages = LanguageType.All, Example = "使用%s次攻击，击杀了BOSS！", Inline = false, Note = "")]
    public static string ChuangGuan_BossAttackNum
    {
        get
        {
            // This key and ChuangGuan_NoBossAttackNum differ only in whether the boss was killed,
            // and both take the attack count through one %s. The caller picks the key from the
            // battle result.
            return edStr.Inst.GetStr("ChuangGuan_BossAttackNum");
        }
    }

    /// <summary>
    /// 击杀BOSS获得战利品
    /// </summary>
    [MLAttribute(Languages = LanguageType.All, Example = "击杀BOSS获得战利品", Inline = false, Note = "")]
    public static string ChuangGuan_BossDiaoLuo
    {
        get
        {
            return edStr.Inst.GetStr("ChuangGuan_BossDiaoLuo");
        }
    }

    /// <summary>
    /// 要挑战的BOSS是%d-%d
    /// </summary>
    [MLAttribute(Languages = LanguageType.All, Example = "要挑战的BOSS是%d-%d", Inline = false, Note = "")]
    public static string ChuangGuan_BossGuan
    {
        get
        {
            // Two %d joined by a hyphen; filled with 3 and 7, the sample reads 要挑战的BOSS是3-7.
            return edStr.Inst.GetStr("ChuangGuan_BossGuan");
        }
    }

    /// <summary>
    /// 自动出售装备
    /// </summary>
    [MLAttribute(Languages = LanguageType.All, Example = "自动出售装备", Inline = false, Note = "")]
    public static string ChuangGuan_EquipAutoSale
    {
        get
        {
            return edStr.Inst.GetStr("ChuangGuan_EquipAutoSale");
        }
    }

    /// <summary>
    /// 继续挑战
    /// </summary>
    [MLAttribute(Languages = LanguageType.All, Example = "继续挑战", Inline = false, Note = "")]
    public static string ChuangGuan_JiXuZhengZhan
    {
        get
        {
            return edStr.Inst.GetStr("ChuangGuan_JiXuZhengZhan");
        }
    }

    /// <summary>
    /// 使用%s次攻击，没有击杀BOSS！
    /// </summary>
    [MLAttribute(Languages = LanguageType.All, Example = "使用%s次攻击，没有击杀BOSS！", Inline = false, Note = "")]
    public static string ChuangGuan_NoBossAttackNum
    {
        get
        {
            return edStr.Inst.GetStr("ChuangGuan_NoBossAttackNum");
        }
    }

    /// <summary>
    /// 全部完成
    /// </summary>
    [MLAttribute(Languages = LanguageType.All, Example = "全部完成", Inline = false, Note = "")]
    public static string ChuangGuan_QuanBuWanCheng
    {
        get
        {
            return edStr.Inst.GetStr("ChuangGuan_QuanBuWanCheng");
        }
    }

    /// <summary>
    /// 全部完成 不包括冲关
    /// </summary>
    [MLAttribute(Languages = LanguageType.All, Example = "全部完成 不包括冲关", Inline = false, Note = "")]
    public static string ChuangGuan_QuanBuWanCheng_C
    {
        get
        {
            // The variant of ChuangGuan_QuanBuWanCheng whose sample adds that rush stages are not
            // included. The caller chooses between the two keys.
            return edStr.Inst.GetStr("ChuangGuan_QuanBuWanCheng_C");
        }
    }

    /// <summary>
    /// 扫荡
    /// </summary>
    [MLAttribute(Languages = LanguageType.All, Example = "扫荡", Inline = false, Note = "")]
    public static string ChuangGuan_SaoDang
    {
        get
        {
            return edStr.Inst.GetStr("ChuangGuan_SaoDang");
        }
    }

    /// <summary>
    /// 城池
    /// </summary>
    [MLAttribute(Languages = LanguageType.All, Example = "城池", Inline = false, Note = "")]
    public static string ChuangGuan_SaoDang_ChengChi
    {
        get
        {
            // This key, and the 好友, 摸神人, 武将, 元宝 and 装备 keys of the same group, hold one- or
            // two-word category names with no placeholder.
            return edStr.Inst.GetStr("ChuangGuan_SaoDang_ChengChi");
        }
    }

    /// <summary>
    /// 由于背包空位不足，一键扫荡终止。
    /// </summary>
    [MLAttribute(Languages = LanguageType.All, Example = "由于背包空位不足，一键扫荡终止。", Inline = false, Note = "")]
    public static string ChuangGuan_SaoDang_Full
    {
        get
        {
            // The sample reports that a one-key sweep stopped because the bag has no free slots;
            // it takes no value.
            return edStr.Inst.GetStr("ChuangGuan_SaoDang_Full");
        }
    }

    /// <summary>
    /// 好友
    /// </summary>
    [MLAttribute(Languages = LanguageType.All, Example = "好友", Inline = false, Note = "")]
    public static string ChuangGuan_SaoDang_HaoYou
    {
        get
        {
            return edStr.Inst.GetStr("ChuangGuan_SaoDang_HaoYou");
        }
    }

    /// <summary>
    /// 获得
    /// </summary>
    [MLAttribute(Languages = LanguageType.All, Example = "获得", Inline = false, Note = "")]
    public static string ChuangGuan_SaoDang_HuoDe
    {
        get
        {
            return edStr.Inst.GetStr("ChuangGuan_SaoDang_HuoDe");
        }
    }

    /// <summary>
    /// 开始一键扫荡
    /// </summary>
    [MLAttribute(Languages = LanguageType.All, Example = "开始一键扫荡", Inline = false, Note = "")]
    public static string ChuangGuan_SaoDang_KaiShi
    {
        get
        {
            return edStr.Inst.GetStr("ChuangGuan_SaoDang_KaiShi");
        }
    }

    /// <summary>
    /// 等级不足
    /// </summary>
    [MLAttribute(Languages = LanguageType.All, Example = "等级不足", Inline = false, Note = "")]
    public static string ChuangGuan_SaoDang_LvLimit
    {
        get
        {
            // The level and VIP-level messages are separate keys, so the caller has to choose the
            // one that matches the limit that was hit.
            return edStr.Inst.GetStr("ChuangGuan_SaoDang_LvLimit");
        }
    }

    /// <summary>
    /// 摸神人
    /// </summary>
    [MLAttribute(Languages = LanguageType.All, Example = "摸神人", Inline = false, Note = "")]
    public static string ChuangGuan_SaoDang_MoShengRen
    {
        get
        {
            return edStr.Inst.GetStr("ChuangGuan_SaoDang_MoShengRen");
        }
    }

    /// <summary>
    /// 停止
    /// </summary>
    [MLAttribute(Languages = LanguageType.All, Example = "停止", Inline = false, Note = "")]
    public static string ChuangGuan_SaoDang_TingZhi
    {
        get
        {
            return edStr.Inst.GetStr("ChuangGuan_SaoDang_TingZhi");
        }
    }

    /// <summary>
    /// VIP等级不足
    /// </summary>
    [MLAttribute(Languages = LanguageType.All, Example = "VIP等级不足", Inline = false, Note = "")]
    public static string ChuangGuan_SaoDang_VipLimit
    {
        get
        {
            return edStr.Inst.GetStr("ChuangGuan_SaoDang_VipLimit");
        }
    }

    /// <summary>
    /// 武将
    /// </summary>
    [MLAttribute(Languages = LanguageType.All, Example = "武将", Inline = false, Note = "")]
    public static string ChuangGuan_SaoDang_WuJiang
    {
        get
        {
            return edStr.Inst.GetStr("ChuangGuan_SaoDang_WuJiang");
        }
    }

    /// <summary>
    /// 已出售
    /// </summary>
    [MLAttribute(Languages = LanguageType.All, Example = "已出售", Inline = false, Note = "")]
    public static string ChuangGuan_SaoDang_YiChuShou
    {
        get
        {
            return edStr.Inst.GetStr("ChuangGuan_SaoDang_YiChuShou");
        }
    }

    /// <summary>
    /// 元宝
    /// </summary>
    [MLAttribute(Languages = LanguageType.All, Example = "元宝", Inline = false, Note = "")]
    public static string ChuangGuan_SaoDang_YuanBao
    {
        get
        {
            return edStr.Inst.GetStr("ChuangGuan_SaoDang_YuanBao");
        }
    }

    /// <summary>
    /// 装备
    /// </summary>
    [MLAttribute(Languages = LanguageType.All, Example = "装备", Inline = false, Note = "")]
    public static string ChuangGuan_SaoDang_ZhuangBei
    {
        get
        {
            return edStr.Inst.GetStr("ChuangGuan_SaoDang_ZhuangBei");
        }
    }

    /// <summary>
    /// 共消耗 %s 次
    /// </summary>
    [MLAttribute(Languages = LanguageType.All, Example = "共消耗 %s 次", Inline = false, Note = "")]
    public static string ChuangGuan_SaoDangCount
    {
        get
        {
            // The spaces around %s are part of the sample; filled with 12, it reads 共消耗 12 次.
            return edStr.Inst.GetStr("ChuangGuan_SaoDangCount");
        }
    }

    /// <summary>
    /// 扫荡%2d次完成
    /// </summary>
    [MLAttribute(Languages = LanguageType.All, Example = "扫荡%2d次完成", Inline = false, Note = "")]
    public static string ChuangGuan_SaoDangNCi
    {
        get
        {
            // %2d is a printf width of two, so a one-digit count such as 5 comes out as a space
            // and 5. Whatever fills this text has to accept a width marker, not only a plain %d.
            return edStr.Inst.GetStr("ChuangGuan_SaoDangNCi");
        }
    }

    /// <summary>
    /// 共获得
    /// </summary>
    [MLAttribute(Languages = LanguageType.All, Example = "共获得", Inline = false, Note = "")]
    public static string ChuangGuan_SaoDangWan
    {
        get
        {
            return edStr.Inst.GetStr("ChuangGuan_SaoDangWan");
        }
    }

    /// <summary>
    /// 一键扫荡完成
    /// </summary>
    [MLAttribute(Languages = LanguageType.All, Example = "一键扫荡完成", Inline = false, Note = "")]
    public static string ChuangGuan_SaoDangWanCheng
    {
        get
        {
            return edStr.Inst.GetStr("ChuangGuan_SaoDangWanCheng");
        }
    }

    /// <summary>
    /// 闯关至%s
    /// </summary>
    [MLAttribute(Languages = LanguageType.All, Example = "闯关至%s", Inline = false, Note = "")]
    public static string ChuangGuan_ToLast
    {
        get
        {
            // One %s, the stage reached; the sample has no other value.
            return edStr.Inst.GetStr("ChuangGuan_ToLast");
        }
    }

    /// <summary>
    /// 通关获得
    /// </summary>
    [MLAttribute(Languages = LanguageType.All, Example = "通关获得", Inline = false, Note = "")]
    public static string ChuangGuan_Unlock
    {
        get
        {
            return edStr.Inst.GetStr("ChuangGuan_Unlock");
        }
    }

    /// <summary>
    /// 武将出售
    /// </summary>
    [MLAttribute(Languages = LanguageType.All, Example = "武将出售", Inline = false, Note = "")]
    public static string ChuangGuan_WuJiangAutoSale
    {
        get
        {
            return edStr.Inst.GetStr("ChuangGuan_WuJiangAutoSale");
        }
    }

    /// <summary>
    /// 一键挑战
    /// </summary>
    [MLAttribute(Languages = LanguageType.All, Example = "一键挑战", Inline = false, Note = "")]
    public static string ChuangGuan_YiJianChuangGuan
    {
        get
        {
            return edStr.Inst.GetStr("ChuangGuan_YiJianChuangGuan");
        }
    }
    #endregion

    #region ChuangGuanDrop
    [MLAttribute(Languages = LanguageType.All, Example = "关卡掉落", Inline = false, Note = "")]
    public static string ChuangGuanDrop
    {
        get
        {
            // The sample is a two-word label for stage drops with no placeholder.
            return edStr.Inst.GetStr("ChuangGuanDrop");
        }
    }
    #endregion

    #region ChuangGuanMidBossTip
    [MLAttribute(Languages = LanguageType.All, Example = "%s - %s卡着没挪窝了，赶紧出手打他一顿吧", Inline = false, Note = "")]
    public static string ChuangGuanMidBossTip
    {
        get
        {
            // Two %s joined by " - " before the text, which reads like a stage pair such as 3 - 7.
            // Both must be passed, in that order.
            return edStr.Inst.GetStr("ChuangGuanMidBossTip");
        }
    }

    #endregion

    #region CMCC
    /// <summary>
    /// The whole CMCC region is tagged for ZH only and holds an about label and its numbered lines
    /// of text.
    /// </summary>
    [MLAttribute(Languages = LanguageType.ZH, Example = "关于", Inline = false, Note = "")]
    public static string CMCC_About
    {
        get
        {
            return edStr.Inst.GetStr("CMCC_About");
        }
    }

    /// <summary>
    /// The sample is a one-line game description and notice. The text shown comes from GetStr under
    /// this key, not from the attribute.
    /// </summary>
    [MLAttribute(Languages = LanguageType.ZH, Example = "三国英雄传是一款RPG战斗类游戏，请适当进行游戏。最终解释权归示例网络公司所有。", Inline = false, Note = "")]
    public static string CMCC_About_Text1
    {
        get
        {
            return edStr.Inst.GetStr("CMCC_About_Text1");
        }
    }


    /// <summary>
    /// The keys are ordered as text, so Text10 sits between Text1 and Text2. Their order in this
    /// class has no effect on any lookup.
    /// </summary>
    [MLAttribute(Languages = LanguageType.ZH, Example = "关于三国英雄传，您可以联系我们：", Inline = false, Note = "")]
    public static string CMCC_About_Text10
    {
        get
        {
            return edStr.Inst.GetStr("CMCC_About_Text10");
        }
    }


    [MLAttribute(Languages = LanguageType.ZH, Example = "客服电话：010-55500000", Inline = false, Note = "")]
    public static string CMCC_About_Text2
    {
        get
        {
            // The sample is a customer-service phone line; the value shown is whatever GetStr
            // returns for this key.
            return edStr.Inst.GetStr("CMCC_About_Text2");
        }
    }


    [MLAttribute(Languages = LanguageType.ZH, Example = "客服邮箱：support@service.example", Inline = false, Note = "")]
    public static string CMCC_About_Text3
    {
        get
        {
            // The sample is a customer-service email line; like Text2, only the stored entry
            // reaches the screen.
            return edStr.Inst.GetStr("CMCC_About_Text3");
        }
    }


    [MLAttribute(Languages = LanguageType.ZH, Example = "客服QQ群：100000000", Inline = false, Note = "")]
    public static string CMCC_About_Text4
    {
        get
        {
            // The sample is a customer-service group line; the sample text never takes part in the
            // lookup.
            return edStr.Inst.GetStr("CMCC_About_Text4");
        }
    }
    #endregion
}
