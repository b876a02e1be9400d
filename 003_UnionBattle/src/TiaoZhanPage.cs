/*
 * Hosts the challenge screens as swappable tabs under one root object. SelectPanel is the single
 * switch that builds a tab from a TiaoZhanPanel value. Start picks the first tab from the
 * requested panel or the boss status, first loading boss map data from the server when UserBossMap
 * is missing. Each tab receives SelectPanel, or a callback that wraps it, so tabs navigate by
 * calling back into this page. Each switch destroys the previous root before building the next
 * tab, and tabs that wait on a server reply are built inside the reply callback.
 */
using System;
using System.Collections.Generic;
using LitJson;
using UnityEngine;

class TiaoZhanPage : PageBase
{
	GameObject TabPanelsRoot;
	/// <summary>
	/// Tab to open on Start. It stays Home unless init sets another.
	/// </summary>
	TiaoZhanPanel startPanel = TiaoZhanPanel.Home;

	public override int BG_Top_Y
	{
		get
		{
			return MAIN_TOP;
		}
	}

    public override string BG_Name
	{
		get
		{
            return "QiangHua/bg";
		}
	}

	public override string BGM_Name
	{
		get
		{
			return String.Empty;
		}
	}

	/// <summary>
	/// Call before Start to open a specific tab instead of the one chosen from boss status.
	/// </summary>
	public void init(TiaoZhanPanel startPanel)
	{
		this.startPanel = startPanel;
	}

	public override void Start()
	{
		base.Start();
        // Read once here, before any BossMap request; the delegate below uses this captured value.
        BossStatus bossState = GameDataMng.UserInfo.bossData.getBossStatus();
        // Priority: an explicit start tab wins. Otherwise UnLock opens Tiaozhan, and TaoPao opens
        // Home plus a 2.5 s BOSS_TAO_PAO tip. Any other status opens Home.
        Action act = delegate
        {
            if (startPanel != TiaoZhanPanel.Home)
            {
                SelectPanel(startPanel);//如果有选择面板，就打开这个
            }
            else if (bossState == BossStatus.UnLock)
            {
                SelectPanel(TiaoZhanPanel.Tiaozhan);//自动打开挑战面板
            }
            else if (bossState == BossStatus.TaoPao)
            {
                SelectPanel(TiaoZhanPanel.Home);
                Tip tip = MyPanelBase.CreatePopTip<Tip>(new Vector3(0, 50), null);
                tip.SetData(MLString.BOSS_TAO_PAO, 2.5f);
            }
            else
            {
                SelectPanel(TiaoZhanPanel.Home);
            }
        };

        // Makes sure boss map data exists before a tab is chosen. The reply message is not read;
        // act simply runs in the callback.
        if (GameDataMng.UserInfo.UserBossMap == null)
        {
            new WebRequest("BossMap", "getBossMapData", (msg) =>
            {
                act();
            });
        }
        else
        {
            act();
        }
	}

	/// <summary>
	/// Replaces the tab root: the old root is destroyed so only the newest tab's objects stay under
	/// this page. The new root sits at z 10.
	/// </summary>
	GameObject CreateTabPanelsRoot()
	{
		if (TabPanelsRoot != null)
		{
			GameObject.Destroy(TabPanelsRoot);
		}
		return TabPanelsRoot = ComUICtrl.CreateObj(gameObject, new Vector3(0, 0, 10), "TabPanelsRoot", false);
	}

	/// <summary>
	/// Returns the panel built during this call. It returns null for cases that build their panel
	/// in a server callback, because ret is assigned after this method has returned. These cases
	/// are DailyRank and DailyRank_PVP, and ZhanYi or ZhanYi_PVP while UserBossMap is null.
	/// </summary>
	public MyPanelBase SelectPanel(TiaoZhanPanel panelType)
	{
		MyPanelBase ret = null;
		GameObject parent;
		switch (panelType)
		{
			case TiaoZhanPanel.Home:
                parent = CreateTabPanelsRoot();
                // The season type decides which home panel appears; both receive SelectPanel to
                // reach other tabs.
                if (GameDataMng.GameInfo.BossSeasonData.BossSeasonType == (int)BossSeasonType.PVP)
                {
                    ret = CreatePanel<PVPHomePanel>(parent.transform, Vector3.zero);
                    (ret as PVPHomePanel).init(SelectPanel);
                }
                else
                {
                    ret = CreatePanel<TiaoZhanHomePanel>(parent.transform, Vector3.zero);
                    (ret as TiaoZhanHomePanel).init(SelectPanel);
                }
				break;
			case TiaoZhanPanel.Tiaozhan:
                // Writes the boss image into the card table before the challenge panel is created.
                setBossImage();
                ret = CreatePanel<CurTiaoZhanPanel>(CreateTabPanelsRoot().transform, Vector3.zero);
				(ret as CurTiaoZhanPanel).Init(SelectPanel, false);
				break;
			case TiaoZhanPanel.DailyRank:
                // The previous tab stays visible until the reply arrives, because the root is
                // replaced inside the callback.
                WebRequestHelper.DailyRank(msg =>
                {
                    DailyRankInfo dailyRankInfo = GameDataMng.JsonToObject<DailyRankInfo>(msg);
                    ret = CreatePanel<DailyRankPanel>(CreateTabPanelsRoot().transform, Vector3.zero);
                    (ret as DailyRankPanel).Init(dailyRankInfo, delegate
				    {
                        SelectPanel(TiaoZhanPanel.Home);
                    });
                });
				break;
            case TiaoZhanPanel.DailyRank_PVP:
                WebRequestHelper.DailyRank_PVP(msg =>
                {
                    DailyRankInfo dailyRankInfo = GameDataMng.JsonToObject<DailyRankInfo>(msg);
                    ret = CreatePanel<DailyRankPVPPanel>(CreateTabPanelsRoot().transform, Vector3.zero);
                    (ret as DailyRankPVPPanel).Init(dailyRankInfo, SelectPanel);
                });
                break;
			case TiaoZhanPanel.SeasonRank:
				ret = CreatePanel<BossRankPage>(CreateTabPanelsRoot().transform, Vector3.zero);
				(ret as BossRankPage).Init(delegate
				{
					SelectPanel(TiaoZhanPanel.Home);
				});
				break;
			case TiaoZhanPanel.ZhanYi:
                Action act_ZhanYi = delegate
                {
                    ret = CreatePanel<ZhanYiPage>(CreateTabPanelsRoot().transform, Vector3.zero);
                    (ret as ZhanYiPage).Init(SelectPanel);
                };
                if (GameDataMng.UserInfo.UserBossMap == null)
                {
                    new WebRequest("BossMap", "getBossMapData", (msg) =>
                    {
                        act_ZhanYi();
                    });
                }
                else
                {
                    act_ZhanYi();
                }
				break;
            case TiaoZhanPanel.ZhanYi_PVP:
                Action act_ZhanYi_PVP = delegate
                {
                    ret = CreatePanel<ZhanYiPage_PVP>(CreateTabPanelsRoot().transform, Vector3.zero);
                    (ret as ZhanYiPage_PVP).Init(SelectPanel);
                };
                if (GameDataMng.UserInfo.UserBossMap == null)
                {
                    new WebRequest("BossMap", "getBossMapData", (msg) =>
                    {
                        act_ZhanYi_PVP();
                    });
                }
                else
                {
                    act_ZhanYi_PVP();
                }
                break;
            case TiaoZhanPanel.PaiMingJiangLi:
                ret = CreatePanel<BossRankAwardPanel>(CreateTabPanelsRoot().transform, Vector3.zero);
                break;
			case TiaoZhanPanel.ZhanGongJiangLi:
                ret = CreatePanel<ZhanGongAwardPanel>(CreateTabPanelsRoot().transform, Vector3.zero);
                (ret as ZhanGongAwardPanel).Init(SelectPanel);
                break;
            case TiaoZhanPanel.JunXian:
                ret = CreatePanel<JunXianPanel>(CreateTabPanelsRoot().transform, Vector3.zero);
                break;
            case TiaoZhanPanel.PVP_Select:
                ret = CreatePanel<PVPAttackPage>(CreateTabPanelsRoot().transform, Vector3.zero);
                (ret as PVPAttackPage).BackAct = delegate
                {
                    SelectPanel(TiaoZhanPanel.ZhanYi);
                };
                break;
            case TiaoZhanPanel.StreakReward:
                ret = CreatePanel<StreakRewardPanel>(CreateTabPanelsRoot().transform, Vector3.zero);
                (ret as StreakRewardPanel).BackAct = SelectPanel;
                break;
            case TiaoZhanPanel.StreakResult:
                ret = CreatePanel<StreakSettlePanel>(CreateTabPanelsRoot().transform, Vector3.zero);
                break;
            case TiaoZhanPanel.JiFen:
                ret = CreatePanel<JiFenAwardPanel>(CreateTabPanelsRoot().transform, Vector3.zero);
                break;
            case TiaoZhanPanel.FloorReward:
                ret = CreatePanel<TiaoZhanRewardPage>(CreateTabPanelsRoot().transform, Vector3.zero);
                break;
            case TiaoZhanPanel.LiBao:
                ret = CreatePanel<LiBaoPanel>(CreateTabPanelsRoot().transform, Vector3.zero);
                break;
            case TiaoZhanPanel.GoblinFlag:
                ret = CreatePanel<GoblinFlagPanel>(CreateTabPanelsRoot().transform, Vector3.zero);
                break;
			default:
				// Any value without a case hits the assert and the method returns null.
				MyDebug.Assert(false,"Assert error!");
			break;
		}
		return ret;
	}

    /// <summary>
    /// Copies the boss's image into the shared card definition for bi.cardId. If that id is not in
    /// CardAllInfo, the KeyNotFoundException is swallowed and no card changes.
    /// </summary>
    void setBossImage()
    {
        try
        {
            BossInfo bi = GameDataMng.UserInfo.bossData;
            CardOrgAttr card = GameDataMng.GameInfo.CardAllInfo[bi.cardId];
            card.Image = bi.image;
        }
        catch (KeyNotFoundException)
        { 
            
        }
    }

}
