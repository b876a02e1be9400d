public partial class MLString {
    #region 帐号登录
    /// <summary>
    /// Each string property in this class pairs an MLAttribute (all languages, empty Example and
    /// Note, Inline false) with a getter that passes a key to edStr.Inst.GetStr. In every property
    /// here the key is the property's own name. If you rename a property, change the literal too,
    /// or the getter keeps asking for the old key.
    /// </summary>
    [MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
    public static string Account_Login
    {
        // Nothing is stored. Every read calls GetStr again, so two reads can differ if what
        // edStr.Inst returns for this key changes between them.
        get { return edStr.Inst.GetStr("Account_Login"); }
    }

    [MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
    public static string Account_Input
    {
        get { return edStr.Inst.GetStr("Account_Input"); }
    }

    [MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
    public static string Account_Name
    {
        get { return edStr.Inst.GetStr("Account_Name"); }
    }

    /// <summary>
    /// The leading underscore is part of both the property name and the key string passed to
    /// GetStr, so both must keep it for the lookup to stay the same.
    /// </summary>
    [MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
    public static string _biaoti10
    {
        get { return edStr.Inst.GetStr("_biaoti10"); }
    }

    [MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
    public static string _biaoti11
    {
        get { return edStr.Inst.GetStr("_biaoti11"); }
    }
    #endregion

    #region 主城功能开放
    /// <summary>
    /// Boss and BigBoss are separate keys. Each getter asks only for its own key, and neither reads
    /// or depends on the other.
    /// </summary>
    [MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
    public static string Boss
    {
        get { return edStr.Inst.GetStr("Boss"); }
    }

    [MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
    public static string BigBoss
    {
        get { return edStr.Inst.GetStr("BigBoss"); }
    }

    #endregion

    #region 主城友情提示
    /// <summary>
    /// Getters in this region return the looked-up text as it comes back. None takes arguments or
    /// formats anything, so any substitution into the text has to happen in the caller after the
    /// read.
    /// </summary>
    [MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
    public static string BOSS_TAO_PAO
    {
        get { return edStr.Inst.GetStr("BOSS_TAO_PAO"); }
    }
    [MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
    public static string ADD_CHALLENGE_NUM
    {
        get { return edStr.Inst.GetStr("ADD_CHALLENGE_NUM"); }
    }

    [MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
    public static string BEN_ZHOU_BOSS
    {
        get { return edStr.Inst.GetStr("BEN_ZHOU_BOSS"); }
    }
    #endregion

    #region 计费点
    /// <summary>
    /// The numeric suffix on Attack_0 is simply part of the key string. Like Buy, it is a direct
    /// lookup with no index or list behind it.
    /// </summary>
    [MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
    public static string Buy
    {
        get{return edStr.Inst.GetStr("Buy");}
    }
    [MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
    public static string Attack_0
    {
        get{return edStr.Inst.GetStr("Attack_0");}
    }
    [MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
    public static string CaiShen_YuanBaoBuZu
    {
        get { return edStr.Inst.GetStr("CaiShen_YuanBaoBuZu"); }
    }
    [MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
    public static string CaiShen_CiShuBuZu
    {
        get { return edStr.Inst.GetStr("CaiShen_CiShuBuZu"); }
    }

    #endregion

    #region 活动

    /// <summary>
    /// ACTIVITY_TIME and ACTIVITY_TIME_NOLIMITE are distinct keys. Neither getter checks any time
    /// value, so choosing which one to show is left entirely to the caller.
    /// </summary>
    [MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
    public static string ACTIVITY_TIME
    {
        get { return edStr.Inst.GetStr("ACTIVITY_TIME"); }
    }
    [MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
    public static string ACTIVITY_TIME_NOLIMITE
    {
        get { return edStr.Inst.GetStr("ACTIVITY_TIME_NOLIMITE"); }
    }
    [MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
    public static string Activity_Notice
    {
        get { return edStr.Inst.GetStr("Activity_Notice"); }
    }
    [MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
    public static string ACTIVITY_LOGIN_TIAN
    {
        get { return edStr.Inst.GetStr("ACTIVITY_LOGIN_TIAN"); }
    }
    [MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
    public static string ACTIVITY_EXPLAIN
    {
        get { return edStr.Inst.GetStr("ACTIVITY_EXPLAIN"); }
    }
    /// <summary>
    /// The actNTextM properties are read one at a time by key. Unlike the lists further down,
    /// nothing here groups them into an array, so a caller must name the property for a given N and
    /// M directly.
    /// </summary>
    [MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
    public static string act1Text0
    {
        get { return edStr.Inst.GetStr("act1Text0"); }
    }
    [MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
    public static string act1Text1
    {
        get { return edStr.Inst.GetStr("act1Text1"); }
    }
    [MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
    public static string act1Text2
    {
        get { return edStr.Inst.GetStr("act1Text2"); }
    }
    [MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
    public static string act2Text0
    {
        get { return edStr.Inst.GetStr("act2Text0"); }
    }
    [MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
    public static string act2Text1
    {
        get { return edStr.Inst.GetStr("act2Text1"); }
    }
    [MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
    public static string act3Text0
    {
        get { return edStr.Inst.GetStr("act3Text0"); }
    }
    [MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
    public static string act3Text1
    {
        get { return edStr.Inst.GetStr("act3Text1"); }
    }
    [MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
    public static string act4Text0
    {
        get { return edStr.Inst.GetStr("act4Text0"); }
    }
    [MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
    public static string act4Text1
    {
        get { return edStr.Inst.GetStr("act4Text1"); }
    }
    [MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
    public static string act4Text2
    {
        get { return edStr.Inst.GetStr("act4Text2"); }
    }
    [MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
    public static string act5Text0
    {
        get { return edStr.Inst.GetStr("act5Text0"); }
    }
    [MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
    public static string act5Text1
    {
        get { return edStr.Inst.GetStr("act5Text1"); }
    }
    [MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
    public static string act5Text2
    {
        get { return edStr.Inst.GetStr("act5Text2"); }
    }
    [MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
    public static string act6Text0
    {
        get { return edStr.Inst.GetStr("act6Text0"); }
    }
    [MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
    public static string act6Text1
    {
        get { return edStr.Inst.GetStr("act6Text1"); }
    }
    [MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
    public static string act6Text2
    {
        get { return edStr.Inst.GetStr("act6Text2"); }
    }
    #endregion

    #region 家将
    [MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
    public static string BaHaMuTe
    {
        get { return edStr.Inst.GetStr("BaHaMuTe"); }
    }

    /// <summary>
    /// Returns whatever text is stored under this key. The getter itself does not check or assemble
    /// anything from the returned value.
    /// </summary>
    [MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
    public static string BaHaMuTe_URL
    {
        get { return edStr.Inst.GetStr("BaHaMuTe_URL"); }
    }

    [MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
    public static string BaHaMuTe_Tip
    {
        get { return edStr.Inst.GetStr("BaHaMuTe_Tip"); }
    }

    /// <summary>
    /// The BH_ properties give one key per state, button and tip text. Deciding whether Finish,
    /// Coming, Defeated or Already applies is done by the caller, not in these getters.
    /// </summary>
    [MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
    public static string BH_Title
    {
        get { return edStr.Inst.GetStr("BH_Title"); }
    }

    [MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
    public static string BH_Tip
    {
        get { return edStr.Inst.GetStr("BH_Tip"); }
    }

    [MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
    public static string BH_State_Finish
    {
        get { return edStr.Inst.GetStr("BH_State_Finish"); }
    }

    [MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
    public static string BH_State_Coming
    {
        get { return edStr.Inst.GetStr("BH_State_Coming"); }
    }

    [MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
    public static string BH_YiBaoHu
    {
        get { return edStr.Inst.GetStr("BH_YiBaoHu"); }
    }

    [MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
    public static string BH_Btn_Defeated
    {
        get { return edStr.Inst.GetStr("BH_Btn_Defeated"); }
    }

    [MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
    public static string BH_Btn_Already
    {
        get { return edStr.Inst.GetStr("BH_Btn_Already"); }
    }

    [MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
    public static string BH_Tip_Finish
    {
        get { return edStr.Inst.GetStr("BH_Tip_Finish"); }
    }

    [MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
    public static string BH_Tip_Coming
    {
        get { return edStr.Inst.GetStr("BH_Tip_Coming"); }
    }

    [MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
    public static string BH_Tip_Defeated
    {
        get { return edStr.Inst.GetStr("BH_Tip_Defeated"); }
    }

    [MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
    public static string BH_Tip_Already
    {
        get { return edStr.Inst.GetStr("BH_Tip_Already"); }
    }

    [MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
    public static string BH_PanelTip
    {
        get { return edStr.Inst.GetStr("BH_PanelTip"); }
    }


    #endregion

    /// <summary>
    /// Sits outside any region but follows the same pattern. Its key literal matches the property
    /// name spelling exactly, and the two must stay in step.
    /// </summary>
    [MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
    public static string CanChangeAppraisaType
    {
        get
        {
            // Written as a block body, but it makes the same single GetStr call. The wrapping
            // changes nothing about when or how often the lookup runs.
            return edStr.Inst.GetStr("CanChangeAppraisaType");
        }
    }
    #region 大杂烩

    #region 战有度
    /// <summary>
    /// Backing store for ZhanYouDuList. It is public, so any code can read, replace or null it.
    /// Setting it to null makes the next ZhanYouDuList read rebuild the array.
    /// </summary>
    static public string[] zhanYouDuList = null;
    /// <summary>
    /// Lazily built: the first read fills the array from the six ZHAN_YOU_DU_n properties, and
    /// later reads return that same instance. Unlike most lists below, there is no empty first
    /// slot, so ZHAN_YOU_DU_1 is at index 0 and ZHAN_YOU_DU_6 at index 5; index 6 throws
    /// IndexOutOfRangeException.
    /// </summary>
    static public string[] ZhanYouDuList
    {
        get
        {
            // The null test is the only guard. The strings are captured at the moment of the first
            // read, so text that changes afterwards is not reflected until the field is set back
            // to null.
            if (zhanYouDuList == null)
            {
                // Each element is the value of the named property at this moment. The initializer
                // order fixes each string's index.
                zhanYouDuList = new string[] {ZHAN_YOU_DU_1, ZHAN_YOU_DU_2, ZHAN_YOU_DU_3, ZHAN_YOU_DU_4, ZHAN_YOU_DU_5, ZHAN_YOU_DU_6 };
            }
            // Callers receive the shared array itself, not a copy. Writing into an element changes
            // what every later reader of ZhanYouDuList sees.
            return zhanYouDuList;
        }
    }
    #endregion

    #region 好友

    /// <summary>
    /// Has no initializer, yet it starts null just like zhanYouDuList, because static reference
    /// fields default to null. The lazy check in HaoYouList relies on that.
    /// </summary>
    static public string[] haoYouList;
    /// <summary>
    /// Index 0 is string.Empty, so FRIEND_EVENT_INFOARR_n lands at index n. That gives 14 slots,
    /// with valid indexes 0 to 13; for example, HaoYouList[3] is FRIEND_EVENT_INFOARR_3. Index 0
    /// yields an empty string rather than an exception, while 14 or more throws.
    /// </summary>
    static public string[] HaoYouList
    {
        get
        {
            if (haoYouList == null)
            {
                // The thirteen property reads happen here on first access only. Inserting a new
                // entry mid-list would shift every later index and change what existing callers
                // get for their numbers.
                haoYouList = new string[] { string.Empty, FRIEND_EVENT_INFOARR_1, FRIEND_EVENT_INFOARR_2, FRIEND_EVENT_INFOARR_3, FRIEND_EVENT_INFOARR_4, FRIEND_EVENT_INFOARR_5, FRIEND_EVENT_INFOARR_6, FRIEND_EVENT_INFOARR_7, FRIEND_EVENT_INFOARR_8, FRIEND_EVENT_INFOARR_9, FRIEND_EVENT_INFOARR_10, FRIEND_EVENT_INFOARR_11, FRIEND_EVENT_INFOARR_12, FRIEND_EVENT_INFOARR_13 };
            }
            return haoYouList;
        }
    }
    #endregion

    #region 陌生人

    static public string[] moShenRenList;
    /// <summary>
    /// Seven slots: empty at index 0, then STRANGEREVENT_HUA_1 to _6 at indexes 1 to 6, so an index
    /// of 7 or more throws IndexOutOfRangeException.
    /// </summary>
    static public string[] MoShenRenList
    {
        get
        {
            if (moShenRenList == null)
            {
                // Appending keeps the existing indexes stable; inserting in the middle moves every
                // later text to a new position.
                moShenRenList = new string[] { string.Empty, STRANGEREVENT_HUA_1, STRANGEREVENT_HUA_2, STRANGEREVENT_HUA_3, STRANGEREVENT_HUA_4, STRANGEREVENT_HUA_5, STRANGEREVENT_HUA_6 };
            }
            return moShenRenList;
        }
    }

    #endregion

    #region VIP
	
		#region vip list
		static public string[] vipList;
		/// <summary>
		/// Thirteen slots: empty at index 0, then VIP_TEQUAN_1 to _12 at indexes 1 to 12, so suffix
		/// and index agree. For example, VipList[5] is VIP_TEQUAN_5, and index 13 throws.
		/// </summary>
		static public string[] VipList
		{
			get
			{
				// Same lazy null check as the other lists. Once built, the array is kept as long
				// as the static field holds it.
				if(vipList==null)
				{
					// Index order follows suffix order. Another VIP_TEQUAN entry would have to be
					// appended at the end to land at the index matching its number.
					vipList=new string[]{string.Empty,VIP_TEQUAN_1,VIP_TEQUAN_2,VIP_TEQUAN_3,VIP_TEQUAN_4,VIP_TEQUAN_5,VIP_TEQUAN_6,VIP_TEQUAN_7,VIP_TEQUAN_8,VIP_TEQUAN_9,VIP_TEQUAN_10,VIP_TEQUAN_11,VIP_TEQUAN_12};
				}
				return vipList;
			}
		}
		
		#endregion

    #endregion

    #region EquipEffect
    static public string[] equipEffectList;
    /// <summary>
    /// Six slots: empty at index 0, then EFFECT_LEVEL_STR_1 to _5 at indexes 1 to 5. Index 0 yields
    /// empty text, and index 6 or more throws.
    /// </summary>
    static public string[] EquipEffectList
    {
        get
        {
            if (equipEffectList == null)
            {
                equipEffectList = new string[] { string.Empty ,EFFECT_LEVEL_STR_1, EFFECT_LEVEL_STR_2, EFFECT_LEVEL_STR_3, EFFECT_LEVEL_STR_4, EFFECT_LEVEL_STR_5 };
            }
            return equipEffectList;
        }
    }
    #endregion

    #region 军情
    [MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
    public static string After_JueXing
    {
        // The block body does the same single lookup as the one-line getters, run again on every
        // read.
        get
        {
            return edStr.Inst.GetStr("After_JueXing");
        }
    }

    [MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
    public static string Before_Juexing
    {
        get
        {
            return edStr.Inst.GetStr("Before_Juexing");
        }
    }
    #endregion

    #region 奖励界面
    static public string[] jiangliList = null;
    /// <summary>
    /// Nine slots. JiangLi_k sits at index k for k = 0 to 3 and k = 6 to 8. Indexes 4 and 5 hold
    /// string.Empty, so reading them yields empty text rather than an error.
    /// </summary>
    static public string[] JiangLiList
    {
        get
        {
            if (jiangliList == null)
            {
                // The two string.Empty entries keep the slot count at nine. Removing them would
                // move JiangLi_6 to index 4 and shift 7 and 8 down with it.
                jiangliList = new string[] { JiangLi_0, JiangLi_1, JiangLi_2, JiangLi_3, string.Empty, string.Empty, JiangLi_6, JiangLi_7, JiangLi_8 };
            }
            return jiangliList;
        }
    }
    #endregion

    #region 四级页面新加开启提示
    /// <summary>
    /// The three tips below can be read directly and also through BaoHuList, where BH_BaoHu_Tip_n
    /// sits at index n.
    /// </summary>
    [MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
    public static string BH_BaoHu_Tip_1
    {
        get { return edStr.Inst.GetStr("BH_BaoHu_Tip_1"); }
    }

    [MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
    public static string BH_BaoHu_Tip_2
    {
        get { return edStr.Inst.GetStr("BH_BaoHu_Tip_2"); }
    }

    [MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
    public static string BH_BaoHu_Tip_3
    {
        get { return edStr.Inst.GetStr("BH_BaoHu_Tip_3"); }
    }
    static public string[] baohuList;
    /// <summary>
    /// Four slots, empty at index 0. The array holds the tip texts as they were on the first read,
    /// whereas reading BH_BaoHu_Tip_2 directly calls GetStr afresh each time.
    /// </summary>
    static public string[] BaoHuList
    {
        get
        {
            if (baohuList == null)
            {
                baohuList = new string[] { string.Empty,BH_BaoHu_Tip_1, BH_BaoHu_Tip_2, BH_BaoHu_Tip_3 };
            }
            return baohuList;
        }
    }
    #endregion

    #region 军师3级页面
    static public string[] junshiZhuyanList;
    /// <summary>
    /// Eleven slots: JUN_SHI_ZHU_YAN_0 to _10 at matching indexes with no padding, so suffix and
    /// index are equal; index 11 throws.
    /// </summary>
    static public string[] JunShiZhuYanList
    {
        get
        {
            if (junshiZhuyanList == null)
            {
                junshiZhuyanList = new string[] { JUN_SHI_ZHU_YAN_0, JUN_SHI_ZHU_YAN_1, JUN_SHI_ZHU_YAN_2, JUN_SHI_ZHU_YAN_3, JUN_SHI_ZHU_YAN_4, JUN_SHI_ZHU_YAN_5, JUN_SHI_ZHU_YAN_6, JUN_SHI_ZHU_YAN_7, JUN_SHI_ZHU_YAN_8, JUN_SHI_ZHU_YAN_9, JUN_SHI_ZHU_YAN_10 };
            }
            return junshiZhuyanList;
        }
    }
    static public string[] junshiJinNangList;
    /// <summary>
    /// Six slots: JUN_SHI_JIN_NANG_0 to _5 at matching indexes, with no empty first entry.
    /// </summary>
    static public string[] JunShiJinNangList
    {
        get
        {
            if (junshiJinNangList == null)
            {
                junshiJinNangList = new string[] { JUN_SHI_JIN_NANG_0, JUN_SHI_JIN_NANG_1, JUN_SHI_JIN_NANG_2, JUN_SHI_JIN_NANG_3, JUN_SHI_JIN_NANG_4, JUN_SHI_JIN_NANG_5 };
            }
            return junshiJinNangList;
        }
    }
    static public string[] junshiJinnangDescList;
    /// <summary>
    /// Runs parallel to JunShiJinNangList with the same six indexes. Slots 0 and 1 are
    /// string.Empty, so this list gives no description for those entries, while Desc_2 to Desc_5
    /// line up with JIN_NANG_2 to _5.
    /// </summary>
    static public string[] JunShiJinNangDescList
    {
        get
        {
            if (junshiJinnangDescList == null)
            {
                // Removing one of the leading empties would shift Desc_2 to index 1 and break its
                // pairing with JunShiJinNangList.
                junshiJinnangDescList = new string[] { string.Empty, string.Empty, JUN_SHI_JIN_NANG_Desc_2, JUN_SHI_JIN_NANG_Desc_3, JUN_SHI_JIN_NANG_Desc_4, JUN_SHI_JIN_NANG_Desc_5 };
            }
            return junshiJinnangDescList;
        }
    }
    #endregion

    #region 竞技场新手引导
    static public string[] pvpList;
    /// <summary>
    /// Four slots: PVP_MeiRi_0 to _3 at matching indexes, built once on first read like the other
    /// lists.
    /// </summary>
    static public string[] PvpList
    {
        get
        {
            if (pvpList == null)
            {
                pvpList = new string[] { PVP_MeiRi_0, PVP_MeiRi_1, PVP_MeiRi_2, PVP_MeiRi_3 };
            }
            return pvpList;
        }
    }

    #endregion

    #region 武将修炼实验室提示
    static public string[] xunlianList;
    /// <summary>
    /// Six slots: empty at index 0, then WUJIANG_XUNLIAN_INFO1 to INFO5 at indexes 1 to 5. A caller
    /// using the info number directly as the index gets the matching text.
    /// </summary>
    static public string[] XunLianList
    {
        get
        {
            if (xunlianList == null)
            {
                xunlianList = new string[] { string.Empty, WUJIANG_XUNLIAN_INFO1, WUJIANG_XUNLIAN_INFO2, WUJIANG_XUNLIAN_INFO3, WUJIANG_XUNLIAN_INFO4, WUJIANG_XUNLIAN_INFO5 };
            }
            return xunlianList;
        }
    }
    #endregion
    #region 修改分享
    /// <summary>
    /// Properties in this region are plain per-key lookups with no grouping or caching.
    /// </summary>
    [MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
    public static string BANG_DING_WEI_BO
    {
        get { return edStr.Inst.GetStr("BANG_DING_WEI_BO"); }
    }
    [MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
    public static string BING_FA_SHU
    {
        get { return edStr.Inst.GetStr("BING_FA_SHU"); }
    }
    [MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
    public static string BU_NENG_JI_XU_JIAN_DING
    {
        get { return edStr.Inst.GetStr("BU_NENG_JI_XU_JIAN_DING"); }
    }
    [MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
    public static string CAO_LIAN_JI_JI
    {
        get { return edStr.Inst.GetStr("CAO_LIAN_JI_JI"); }
    }
    [MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
    public static string CARD_GROUP_NEXT
    {
        get { return edStr.Inst.GetStr("CARD_GROUP_NEXT"); }
    }
    [MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
    public static string CARD_GROUP_NEXT_VIP
    {
        get { return edStr.Inst.GetStr("CARD_GROUP_NEXT_VIP"); }
    }

    #endregion

    /// <summary>
    /// The remaining properties are each an independent lookup. None is collected into a list, so
    /// each must be read by name.
    /// </summary>
    [MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
    public static string AGAINCHONGZHI
    {
        get { return edStr.Inst.GetStr("AGAINCHONGZHI"); }
    }
    [MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
    public static string AMBUSH_COOLING
    {
        get { return edStr.Inst.GetStr("AMBUSH_COOLING"); }
    }
    [MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
    public static string AN_DENG_JI_PAI_XU
    {
        get { return edStr.Inst.GetStr("AN_DENG_JI_PAI_XU"); }
    }
    [MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
    public static string AN_PIN_ZHI_PAI_XU
    {
        get { return edStr.Inst.GetStr("AN_PIN_ZHI_PAI_XU"); }
    }
    [MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
    public static string AN_WEI_WANG_PAI_XU
    {
        get { return edStr.Inst.GetStr("AN_WEI_WANG_PAI_XU"); }
    }
    /// <summary>
    /// AppName, AppNameGaoQ and AppNameQXTX are three separate keys. Which one is shown is decided
    /// by the caller; nothing here selects between them.
    /// </summary>
    [MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
    public static string AppName
    {
        get { return edStr.Inst.GetStr("AppName"); }
    }
    [MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
    public static string AppNameGaoQ
    {
        get { return edStr.Inst.GetStr("AppNameGaoQ"); }
    }
    [MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
    public static string AppNameQXTX
    {
        get { return edStr.Inst.GetStr("AppNameQXTX"); }
    }
    [MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
    public static string AppraiseDesc
    {
        get { return edStr.Inst.GetStr("AppraiseDesc"); }
    }
    [MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
    public static string Area_Num
    {
        get { return edStr.Inst.GetStr("Area_Num"); }
    }
    [MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
    public static string ArenaCD
    {
        get { return edStr.Inst.GetStr("ArenaCD"); }
    }
    [MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
    public static string ArenaHistoryEmpty
    {
        get { return edStr.Inst.GetStr("ArenaHistoryEmpty"); }
    }
    [MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
    public static string ArenaInvite_Lack
    {
        get { return edStr.Inst.GetStr("ArenaInvite_Lack"); }
    }
    /// <summary>
    /// ArenaRank, ArenaRank2 and ArenaRank3 are independent keys, not an indexed set. No list
    /// property groups them, so the suffix cannot be used as an index.
    /// </summary>
    [MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
    public static string ArenaRank
    {
        get { return edStr.Inst.GetStr("ArenaRank"); }
    }
    [MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
    public static string ArenaRank2
    {
        get { return edStr.Inst.GetStr("ArenaRank2"); }
    }
    [MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
    public static string ArenaRank3
    {
        get { return edStr.Inst.GetStr("ArenaRank3"); }
    }
    [MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
    public static string ArenaScore
    {
        get { return edStr.Inst.GetStr("ArenaScore"); }
    }
    [MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
    public static string ArenaTalentCond
    {
        get { return edStr.Inst.GetStr("ArenaTalentCond"); }
    }
    [MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
    public static string ArenaTalentCost
    {
        get { return edStr.Inst.GetStr("ArenaTalentCost"); }
    }
    [MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
    public static string ArenaTalentFull
    {
        get { return edStr.Inst.GetStr("ArenaTalentFull"); }
    }
    [MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
    public static string ArenaTalentLackOfScore
    {
        get { return edStr.Inst.GetStr("ArenaTalentLackOfScore"); }
    }
    [MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
    public static string ArenaTalentLevel
    {
        get { return edStr.Inst.GetStr("ArenaTalentLevel"); }
    }
    [MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
    public static string ArenaTalentNeed
    {
        get { return edStr.Inst.GetStr("ArenaTalentNeed"); }
    }
    [MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
    public static string ArenaTimeLeft
    {
        get { return edStr.Inst.GetStr("ArenaTimeLeft"); }
    }
    [MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
    public static string ATTACK_BEI
    {
        get { return edStr.Inst.GetStr("ATTACK_BEI"); }
    }
    [MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
    public static string ATTACK_MAX
    {
        get { return edStr.Inst.GetStr("ATTACK_MAX"); }
    }
    [MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
    public static string AWARD_TIME
    {
        get { return edStr.Inst.GetStr("AWARD_TIME"); }
    }
    [MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
    public static string BAO_CHOU
    {
        get { return edStr.Inst.GetStr("BAO_CHOU"); }
    }
    [MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
    public static string BAO_GAO
    {
        get { return edStr.Inst.GetStr("BAO_GAO"); }
    }
    [MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
    public static string BAO_GUO
    {
        get { return edStr.Inst.GetStr("BAO_GUO"); }
    }
    [MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
    public static string BAO_HAN_GRADE_2
    {
        get { return edStr.Inst.GetStr("BAO_HAN_GRADE_2"); }
    }
    [MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
    public static string BAO_HAN_GRADE_3
    {
        get { return edStr.Inst.GetStr("BAO_HAN_GRADE_3"); }
    }
    [MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
    public static string BAO_JI
    {
        get { return edStr.Inst.GetStr("BAO_JI"); }
    }
    [MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
    public static string BAO_WU
    {
        get { return edStr.Inst.GetStr("BAO_WU"); }
    }
    [MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
    public static string BAO_WU_LAN
    {
        get { return edStr.Inst.GetStr("BAO_WU_LAN"); }
    }
    [MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
    public static string BAO_WU_SHENG_MING
    {
        get { return edStr.Inst.GetStr("BAO_WU_SHENG_MING"); }
    }
    [MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
    public static string BAO_WU_SHENG_MING_2
    {
        get { return edStr.Inst.GetStr("BAO_WU_SHENG_MING_2"); }
    }
    [MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
    public static string Battle_Again
    {
        get { return edStr.Inst.GetStr("Battle_Again"); }
    }
    [MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
    public static string Battle_Over10LvSkip
    {
        get { return edStr.Inst.GetStr("Battle_Over10LvSkip"); }
    }
    [MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
    public static string Bind_Account
    {
        get { return edStr.Inst.GetStr("Bind_Account"); }
    }
    [MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
    public static string BING_FA_XIAO_GUO
    {
        get { return edStr.Inst.GetStr("BING_FA_XIAO_GUO"); }
    }
    [MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
    public static string Body_value
    {
        get { return edStr.Inst.GetStr("Body_value"); }
    }
    [MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
    public static string BossChallenge
    {
        get { return edStr.Inst.GetStr("BossChallenge"); }
    }
    [MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
    public static string BossChallengeTimesOver
    {
        get { return edStr.Inst.GetStr("BossChallengeTimesOver"); }
    }
    [MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
    public static string BU
    {
        get { return edStr.Inst.GetStr("BU"); }
    }
    [MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
    public static string BU_NENG_QIE_CUO
    {
        get { return edStr.Inst.GetStr("BU_NENG_QIE_CUO"); }
    }
    [MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
    public static string BU_NENG_SHE_ZHI_XIAN_JING
    {
        get { return edStr.Inst.GetStr("BU_NENG_SHE_ZHI_XIAN_JING"); }
    }
    [MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
    public static string BuNeng_YiChu_ZhuJiang
    {
        get { return edStr.Inst.GetStr("BuNeng_YiChu_ZhuJiang"); }
    }
    [MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
    public static string BuNengChaZhaoZiJi
    {
        get { return edStr.Inst.GetStr("BuNengChaZhaoZiJi"); }
    }
    [MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
    public static string BuyAmountTip
    {
        get { return edStr.Inst.GetStr("BuyAmountTip"); }
    }
    /// <summary>
    /// BuyBossChallengeTimes_NotVipTip and _VipLowTip are separate texts. The choice between them
    /// depends on checks made by the caller, none of which happen in these getters.
    /// </summary>
    [MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
    public static string BuyBossChallengeTimes_NotVipTip
    {
        get { return edStr.Inst.GetStr("BuyBossChallengeTimes_NotVipTip"); }
    }
    [MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
    public static string BuyBossChallengeTimes_VipLowTip
    {
        get { return edStr.Inst.GetStr("BuyBossChallengeTimes_VipLowTip"); }
    }
    [MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
    public static string BuyBossChallengeTimesQuery
    {
        get { return edStr.Inst.GetStr("BuyBossChallengeTimesQuery"); }
    }
    [MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
    public static string BuyGiftLess
    {
        get { return edStr.Inst.GetStr("BuyGiftLess"); }
    }
    [MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
    public static string BuyGiftTime
    {
        get { return edStr.Inst.GetStr("BuyGiftTime"); }
    }
    [MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
    public static string BuyTimes
    {
        get { return edStr.Inst.GetStr("BuyTimes"); }
    }
    /// <summary>
    /// Like every string property in the class, this calls edStr.Inst.GetStr with its own name on
    /// each read and returns the result unchanged.
    /// </summary>
    [MLAttribute(Languages = LanguageType.All, Example = "", Inline = false, Note = "")]
    public static string CANNOT_SKIP
    {
        get { return edStr.Inst.GetStr("CANNOT_SKIP"); }
    }

    #endregion

}
