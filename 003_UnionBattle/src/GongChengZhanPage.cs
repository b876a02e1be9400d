/*
 * Shows one area of the siege campaign. The page has a title bar with tabs and area counters, a
 * panel of bonuses read from the Official table, and a map of the area's cities that the player
 * can step through with arrow buttons. Awake gives every area ID a preset array of positions.
 * Start builds the fixed UI, then RequestAreaInfoAndCreateMap builds the map either at once or
 * after a server reply. CreateAreaMap tears down and rebuilds everything under _cityPartObj for
 * the current _curAreaID, which the arrows, trap button and reward callback all read.
 */
using System;
using System.Collections.Generic;
using LitJson;
using UnityEngine;

public class GongChengZhanPage : PageBase
{
    /// <summary>
    /// Maps each area ID from the game data to one of the position arrays in CityPosList; it is
    /// filled in Awake, and areas whose ID is above 50 get no entry.
    /// </summary>
    public Dictionary<int, Vector3[]> CityPosArrDic = new Dictionary<int, Vector3[]>();

    /// <summary>
    /// Twenty-five arrays of six local positions each, added in Awake in a fixed order; Awake's
    /// index arithmetic relies on that order, so inserting or reordering entries shifts which areas
    /// receive which layout.
    /// </summary>
    public List<Vector3[]> CityPosList = new List<Vector3[]>();

    private Goblin _taofaLingBar;

    /// <summary>
    /// The area shown on the map. It is copied from MainMenuMeths.CurAreaID when the page object is
    /// created and afterwards changed only by the left and right arrow buttons, so later changes to
    /// MainMenuMeths.CurAreaID do not move this page.
    /// </summary>
    private int _curAreaID = MainMenuMeths.CurAreaID;

    /// <summary>
    /// Root of everything rebuilt per area: map image, frame, arrows, trap row and city items.
    /// Destroying it clears the previous area's map.
    /// </summary>
    private GameObject _cityPartObj;

    /// <summary>
    /// Kept so the arrow handlers can rewrite the area title without rebuilding the title bar.
    /// </summary>
    private SpriteText _areaName;

    private DJText _curCityName;

    private SpriteText _huiFuShiJian;

    private GameObject _cityObj;

    public override string BG_Name
    {
        get
        {
            return "QiangHua/bg";
        }
    }

    /// <summary>
    /// Runs before Start, so CityPosArrDic is complete before the map is built. Every array holds
    /// six positions with z of -5, and the last two positions are the same in all arrays.
    /// </summary>
    protected void Awake()
    {
        CityPosList.Add(new[]
        {
            new Vector3(53.7f, -5.5f, -5f),
            new Vector3(-12.6f, -9f, -5f),
            new Vector3(36.6f, -31.5f, -5f),
            new Vector3(26.5f, 4.2f, -5f),
            new Vector3(10f, -15f, -5f),
            new Vector3(31.6f, -15f, -5f)
        });
        CityPosList.Add(new[]
        {
            new Vector3(44.3f, -33.1f, -5f),
            new Vector3(22.6f, -5.7f, -5f),
            new Vector3(-22.5f, -2f, -5f),
            new Vector3(30f, -17f, -5f),
            new Vector3(10f, -15f, -5f),
            new Vector3(31.6f, -15f, -5f)
        });
        CityPosList.Add(new[]
        {
            new Vector3(46.4f, -3.5f, -5f),
            new Vector3(8.8f, -29.6f, -5f),
            new Vector3(-15f, -5f, -5f),
            new Vector3(30f, -17f, -5f),
            new Vector3(10f, -15f, -5f),
            new Vector3(31.6f, -15f, -5f)
        });
        CityPosList.Add(new[]
        {
            new Vector3(8.9f, 10.8f, -5f),
            new Vector3(-9.8f, -21.6f, -5f),
            new Vector3(53.5f, -18.2f, -5f),
            new Vector3(30f, -17f, -5f),
            new Vector3(10f, -15f, -5f),
            new Vector3(31.6f, -15f, -5f)
        });
        CityPosList.Add(new[]
        {
            new Vector3(7.6f, -26.6f, -5f),
            new Vector3(27.6f, 9.7f, -5f),
            new Vector3(48.9f, -17.4f, -5f),
            new Vector3(30f, -17f, -5f),
            new Vector3(10f, -15f, -5f),
            new Vector3(31.6f, -15f, -5f)
        });
        CityPosList.Add(new[]
        {
            new Vector3(-14.1f, -8.25f, -5f),
            new Vector3(55.3f, -6.3f, -5f),
            new Vector3(30.6f, -32f, -5f),
            new Vector3(30f, -17f, -5f),
            new Vector3(10f, -15f, -5f),
            new Vector3(31.6f, -15f, -5f)
        });
        CityPosList.Add(new[]
        {
            new Vector3(13.4f, 7f, -5f),
            new Vector3(-16.2f, -19.6f, -5f),
            new Vector3(60.6f, -8.3f, -5f),
            new Vector3(30f, -17f, -5f),
            new Vector3(10f, -15f, -5f),
            new Vector3(31.6f, -15f, -5f)
        });
        CityPosList.Add(new[]
        {
            new Vector3(67.8f, -27.8f, -5f),
            new Vector3(-24.6f, -15.4f, -5f),
            new Vector3(30f, -32.3f, -5f),
            new Vector3(30f, -17f, -5f),
            new Vector3(10f, -15f, -5f),
            new Vector3(31.6f, -15f, -5f)
        });
        CityPosList.Add(new[]
        {
            new Vector3(-27.7f, -14.3f, -5f),
            new Vector3(24.9f, 1.3f, -5f),
            new Vector3(45.8f, -21.7f, -5f),
            new Vector3(30f, -17f, -5f),
            new Vector3(10f, -15f, -5f),
            new Vector3(31.6f, -15f, -5f)
        });
        CityPosList.Add(new[]
        {
            new Vector3(54.5f, -7.2f, -5f),
            new Vector3(31.8f, -31f, -5f),
            new Vector3(-17f, -22f, -5f),
            new Vector3(30f, -17f, -5f),
            new Vector3(10f, -15f, -5f),
            new Vector3(31.6f, -15f, -5f)
        });
        // In arrays 1 to 9 the fourth position is the shared (30, -17, -5); from this array on,
        // the fourth position differs per array.
        CityPosList.Add(new[]
        {
            new Vector3(6.8f, -30.1f, -5f),
            new Vector3(45.8f, -20.6f, -5f),
            new Vector3(27.1f, 8f, -5f),
            new Vector3(-25.5f, -13.8f, -5f),
            new Vector3(10f, -15f, -5f),
            new Vector3(31.6f, -15f, -5f)
        });
        CityPosList.Add(new[]
        {
            new Vector3(-11.1f, -10.6f, -5f),
            new Vector3(35.8f, -12.7f, -5f),
            new Vector3(59.4f, -32f, -5f),
            new Vector3(-7.5f, 11.4f, -5f),
            new Vector3(10f, -15f, -5f),
            new Vector3(31.6f, -15f, -5f)
        });
        CityPosList.Add(new[]
        {
            new Vector3(-16.8f, -10.1f, -5f),
            new Vector3(10.4f, -31.4f, -5f),
            new Vector3(46.7f, -5.5f, -5f),
            new Vector3(14.6f, 3.8f, -5f),
            new Vector3(10f, -15f, -5f),
            new Vector3(31.6f, -15f, -5f)
        });
        CityPosList.Add(new[]
        {
            new Vector3(-24.4f, -18.8f, -5f),
            new Vector3(28.3f, -32.2f, -5f),
            new Vector3(67f, -29.8f, -5f),
            new Vector3(-12.1f, 4.2f, -5f),
            new Vector3(10f, -15f, -5f),
            new Vector3(31.6f, -15f, -5f)
        });
        CityPosList.Add(new[]
        {
            new Vector3(47.6f, 6.1f, -5f),
            new Vector3(-6.7f, -7.9f, -5f),
            new Vector3(42.3f, -31.9f, -5f),
            new Vector3(58.4f, -15.5f, -5f),
            new Vector3(10f, -15f, -5f),
            new Vector3(31.6f, -15f, -5f)
        });
        CityPosList.Add(new[]
        {
            new Vector3(-14.1f, -8.25f, -5f),
            new Vector3(55.3f, -6.3f, -5f),
            new Vector3(30.6f, -32f, -5f),
            new Vector3(24f, 4.3f, -5f),
            new Vector3(10f, -15f, -5f),
            new Vector3(31.6f, -15f, -5f)
        });
        CityPosList.Add(new[]
        {
            new Vector3(24.2f, 8.8f, -5f),
            new Vector3(-19.4f, -21.7f, -5f),
            new Vector3(60.6f, -8.3f, -5f),
            new Vector3(-4.9f, -1.3f, -5f),
            new Vector3(10f, -15f, -5f),
            new Vector3(31.6f, -15f, -5f)
        });
        CityPosList.Add(new[]
        {
            new Vector3(-26f, -10.9f, -5f),
            new Vector3(-12.7f, -27f, -5f),
            new Vector3(25.9f, 1.4f, -5f),
            new Vector3(45.1f, -22.8f, -5f),
            new Vector3(10f, -15f, -5f),
            new Vector3(31.6f, -15f, -5f)
        });
        CityPosList.Add(new[]
        {
            new Vector3(-28.1f, -15f, -5f),
            new Vector3(9.6f, -30.8f, -5f),
            new Vector3(-5.9f, 1.5f, -5f),
            new Vector3(51.5f, -22.4f, -5f),
            new Vector3(10f, -15f, -5f),
            new Vector3(31.6f, -15f, -5f)
        });
        CityPosList.Add(new[]
        {
            new Vector3(54.5f, -7.2f, -5f),
            new Vector3(31.8f, -31f, -5f),
            new Vector3(-17f, -22f, -5f),
            new Vector3(23.7f, 4.2f, -5f),
            new Vector3(10f, -15f, -5f),
            new Vector3(31.6f, -15f, -5f)
        });
        CityPosList.Add(new[]
        {
            new Vector3(-12.6f, -25.1f, -5f),
            new Vector3(1.2f, -5.2f, -5f),
            new Vector3(30f, -1.2f, -5f),
            new Vector3(46.9f, -25.7f, -5f),
            new Vector3(10f, -15f, -5f),
            new Vector3(31.6f, -15f, -5f)
        });
        CityPosList.Add(new[]
        {
            new Vector3(-26.5f, -19f, -5f),
            new Vector3(-4.4f, -1.4f, -5f),
            new Vector3(9.8f, -31.6f, -5f),
            new Vector3(57.4f, -6.1f, -5f),
            new Vector3(10f, -15f, -5f),
            new Vector3(31.6f, -15f, -5f)
        });
        CityPosList.Add(new[]
        {
            new Vector3(-25.3f, -19.6f, -5f),
            new Vector3(31.5f, -33.6f, -5f),
            new Vector3(65.4f, -28.4f, -5f),
            new Vector3(42.7f, -10.4f, -5f),
            new Vector3(10f, -15f, -5f),
            new Vector3(31.6f, -15f, -5f)
        });
        CityPosList.Add(new[]
        {
            new Vector3(-24.6f, -13.7f, -5f),
            new Vector3(46.2f, -5.5f, -5f),
            new Vector3(11.7f, -32.2f, -5f),
            new Vector3(66.9f, -24.3f, -5f),
            new Vector3(10f, -15f, -5f),
            new Vector3(31.6f, -15f, -5f)
        });
        CityPosList.Add(new[]
        {
            new Vector3(-27.2f, -14f, -5f),
            new Vector3(-8.2f, 5.7f, -5f),
            new Vector3(23.8f, -7.4f, -5f),
            new Vector3(29.9f, -30.6f, -5f),
            new Vector3(10f, -15f, -5f),
            new Vector3(31.6f, -15f, -5f)
        });
        // Each key from AreaInfo picks an array by the range it falls in.
        foreach (var item in GameDataMng.GameInfo.AreaInfo)
        {
            if (item.Key <= 20)
            {
                // IDs 1 to 20 reuse the first ten arrays: area 3 and area 13 both get index 2.
                CityPosArrDic.Add(item.Key, CityPosList[(item.Key - 1) % 10]);
            }
            else if (item.Key <= 40)
            {
                // IDs 21 to 40 use arrays 10 to 19; area 25 gives 10 + 24 % 10 = 14.
                CityPosArrDic.Add(item.Key, CityPosList[10 + ((item.Key - 1) % 10)]);
            }
            else if (item.Key <= 45)
            {
                // IDs 41 to 45 use arrays 20 to 24; area 43 gives 20 + 42 % 5 = 22.
                CityPosArrDic.Add(item.Key, CityPosList[20 + ((item.Key - 1) % 5)]);
            }
            else if (item.Key <= 50)
            {
                // IDs 46 to 50 map onto the same five arrays as 41 to 45; area 46 gives 20 + 45 %
                // 5 = 20, the same as area 41.
                CityPosArrDic.Add(item.Key, CityPosList[20 + ((item.Key - 1) % 5)]);
            }
        }
    }

    /// <summary>
    /// Builds the fixed parts of the page once: the title bar with tabs and area counters, the
    /// occupation-bonus panel and the guide chain. The per-area map is built through
    /// RequestAreaInfoAndCreateMap, which may finish later in a server callback.
    /// </summary>
    public override void Start()
    {
        var titleBg = Goblin.CreateSimple(transform, new Vector3(0f, 53.8194f, -200f), "CommonBg/tiaotiao_bg");
        var panelTab = ComUICtrl.CreateObj(titleBg.gameObject, new Vector3(0f, 13f, -10f), "TabObj");
        // The first tab leaves for the personal battle page; the second tab is this page, so it
        // has no action.
        ComUICtrl.CreateTexButton(panelTab.gameObject, new Vector3(-49.6674f, 0f, -1f), () =>
        {
            MainMenuMeths.Inst.CreateGeRenZhanPage();
        }, MLString.Taofa_GeRenZhan, "CommonBtnUI/Tab_1");

        ComUICtrl.CreateTexButton(panelTab.gameObject, new Vector3(-16.4865f, 0f, -1f), null,
            MLString.GongChengZhan, "CommonBtnUI/Tab_2");
        var areaNum = UserInfoUtils.GetAreaNum();
        // 区域名称控件
        _areaName = ComUICtrl.CreatText(titleBg.gameObject, new Vector3(-63f, 0f, -1f), "AreaName",
            string.Format(MLString.CUR_AREA_NUM, GameDataMng.GameInfo.AreaInfo[_curAreaID].Name), Color.white, FontSize.SML);
        // Shows areaNum from UserInfoUtils against the total number of areas in the game data.
        ComUICtrl.CreatText(titleBg.gameObject, new Vector3(63f, 0f, -1f), "AreaNum",
            string.Format(MLString.Area_Num, areaNum, GameDataMng.GameInfo.AreaInfo.Count), Color.white, FontSize.SML,
            SpriteText.Anchor_Pos.Right_Middle);

        FightCityReward cityReward;
        // Picks which Official entry gives the bonus: the current area's entry when it is
        // occupied, otherwise the one before it, so an unoccupied area 5 reads entry 4. When no
        // entry exists, TryGetValue leaves cityReward null and every bonus below prints 0.
        if (UserInfoUtils.IsAreaOccupied(_curAreaID))
        {
            GameDataMng.GameInfo.Official.TryGetValue(MainMenuMeths.CurAreaID, out cityReward);
        }
        else
        {
            GameDataMng.GameInfo.Official.TryGetValue(MainMenuMeths.CurAreaID - 1, out cityReward);
        }
        // Called before the bonus panel is built; when the map comes from the server callback, it
        // is attached after Start returns.
        RequestAreaInfoAndCreateMap();

        var taoFaRingRightUp = Goblin.Create(gameObject.transform, "zhanlingxiaoguo", new Vector3(0f, -44f),
            gbd_CityFightUIInfo.effect_kunag);

        ComUICtrl.CreatText(taoFaRingRightUp.gameObject, new Vector3(-45f, 0f, -1f), "zhanlingxiaoguo_title",
            MLString.ZhanLing_XiaoGuo,
            Color.white, FontSize.SML, SpriteText.Anchor_Pos.Middle_Middle);
        ComUICtrl.CreatText(taoFaRingRightUp.gameObject, new Vector3(-22f, 6f, -1f), "att_up",
            string.Format(MLString.Taofa_QuanTiGongJi, cityReward == null ? 0 : cityReward.AddATN), Color.white,
            FontSize.None, SpriteText.Anchor_Pos.Left_Middle);
        ComUICtrl.CreatText(taoFaRingRightUp.gameObject, new Vector3(-22f, 0f, -1f), "def_up",
            string.Format(MLString.Taofa_QuanTiFangYu, cityReward == null ? 0 : cityReward.AddDEF), Color.white,
            FontSize.None, SpriteText.Anchor_Pos.Left_Middle);
        ComUICtrl.CreatText(
            taoFaRingRightUp.gameObject,
            new Vector3(-22f, -6f, -1f),
            "hp_up",
            string.Format(MLString.Taofa_QuanTiShengMing, cityReward == null ? 0 : cityReward.AddAHP),
            Color.white,
            FontSize.None,
            SpriteText.Anchor_Pos.Left_Middle);
        ComUICtrl.CreatText(
            taoFaRingRightUp.gameObject,
            new Vector3(20f, 6f, -1f),
            "equ_att_up",
            string.Format(MLString.Taofa_Equip_QuanTiGongJi, cityReward == null ? 0 : cityReward.EquipATN),
            Color.white,
            FontSize.None,
            SpriteText.Anchor_Pos.Left_Middle);
        ComUICtrl.CreatText(
            taoFaRingRightUp.gameObject,
            new Vector3(20f, 0f, -1f),
            "equ_def_up",
            string.Format(MLString.Taofa_Equip_QuanTiFangYu, cityReward == null ? 0 : cityReward.EquipDEF),
            Color.white,
            FontSize.None,
            SpriteText.Anchor_Pos.Left_Middle);
        ComUICtrl.CreatText(
            taoFaRingRightUp.gameObject,
            new Vector3(20f, -6f, -1f),
            "equ_hp_up",
            string.Format(MLString.Taofa_Equip_QuanTiShengMing, cityReward == null ? 0 : cityReward.EquipAHP),
            Color.white,
            FontSize.None,
            SpriteText.Anchor_Pos.Left_Middle);

        // The three guide steps are chained: step two is checked only from step one's callback,
        // and step three only from step two's.
        GuidePage.CheckGuide(this, GuidePage.GuideType.GongCheng_ChengChiInfo1, null, () =>
        {
            GuidePage.CheckGuide(
                this,
                GuidePage.GuideType.GongCheng_ChengChiInfo2,
                null,
                () =>
                {
                    GuidePage.CheckGuide(this, GuidePage.GuideType.GongCheng_ChengChiInfo3, null, null);
                });
        });
    }

    /// <summary>
    /// Builds the map immediately when no city in the area has traps and the area is either
    /// occupied or has a PentAll total of zero; otherwise it asks the server for the area first.
    /// For example, an unoccupied area whose Ambush sum is 0 but whose PentAll sum is 3 goes to the
    /// server.
    /// </summary>
    private void RequestAreaInfoAndCreateMap()
    {
        if (GetXianJingNum() == 0 && (UserInfoUtils.IsAreaOccupied(_curAreaID) || GetZhanyouDu() == 0))
        {
            CreateAreaMap();
        }
        else
        {
            WebRequestHelper.GetAreaInfo(_curAreaID, RequestAreaInfoCallback);
        }
    }

    /// <summary>
    /// Sums PentAll over the user's records for the current area's cities. A city with no user
    /// record is logged and counts as 0, so the sum can be 0 even when the area lists cities.
    /// </summary>
    private int GetZhanyouDu()
    {
        var sum = 0;
        foreach (var i in GameDataMng.GameInfo.AreaInfo[_curAreaID].AreaCityID.Values)
        {
            try
            {
                sum = sum + GameDataMng.UserInfo.citys[i].PentAll;
            }
            catch (KeyNotFoundException)
            {
                MyDebug.LogError("Cannot find by key " + i);
            }
        }
        return sum;
    }

    /// <summary>
    /// Same walk as GetZhanyouDu, but summing Ambush instead; missing cities count as 0 after
    /// logging.
    /// </summary>
    private int GetXianJingNum()
    {
        var sum = 0;
        foreach (var i in GameDataMng.GameInfo.AreaInfo[_curAreaID].AreaCityID.Values)
        {
            try
            {
                sum = sum + GameDataMng.UserInfo.citys[i].Ambush;
            }
            catch (KeyNotFoundException)
            {
                MyDebug.LogError("Cannot find by key " + i);
            }
        }
        return sum;
    }

    /// <summary>
    /// The JSON reply is not read here; CreateAreaMap draws everything from GameDataMng.
    /// </summary>
    private void RequestAreaInfoCallback(JsonData data)
    {
        CreateAreaMap();
    }

    /// <summary>
    /// Returns the first area ID, in the order GetAllAreasWithReward gives them, that is greater
    /// than areaNum, plus that area's BagReward entry. With areaNum 7 and IDs 5, 10, 15 it returns
    /// 10. If no ID is greater, nextArea stays 0 and reward is a new empty bagReward.
    /// </summary>
    private static void GetAreaInfo(int areaNum, out int nextArea, out bagReward reward)
    {
        nextArea = 0;
        reward = new bagReward();
        var areaIDs = GameInfoHelp.GetAllAreasWithReward();

        foreach (var areaID in areaIDs)
        {
            if (areaNum < areaID)
            {
                nextArea = areaID;
                var rewardID = GameDataMng.GameInfo.AreaInfo[areaID].RewardID;
                reward = GameDataMng.GameInfo.BagReward[rewardID];
                break;
            }
        }
    }

    /// <summary>
    /// Rebuilds the whole per-area part of the page from the current _curAreaID. It runs on first
    /// show and after every arrow press, so everything it creates must hang under _cityPartObj to
    /// be replaced the next time.
    /// </summary>
    private void CreateAreaMap()
    {
        if (_cityPartObj != null)
        {
            // Unity's Destroy takes effect at the end of the frame, so the old map still exists
            // briefly beside the new one created below.
            Destroy(_cityPartObj);
        }

        _cityPartObj = new GameObject("cityPartObj");
        _cityPartObj.transform.parent = transform;
        _cityPartObj.transform.localPosition = new Vector3(0, -7, -2);

        var posY = 13.1f;
        var areaInfoObj = Goblin.CreateSimple(_cityPartObj.transform, new Vector3(0, posY, 3), "CityFightUIInfo/" + GameDataMng.GameInfo.AreaInfo[_curAreaID].Image);
        areaInfoObj.transform.localScale = new Vector3(1.95f, 1.95f, 1);

        // 城池地图框体.
        Goblin.Create(_cityPartObj.transform, "map_kuang", new Vector3(0, posY, 2), gbd_CityFightUIInfo.map_kuang);

        // 创建向左的按钮
        if (_curAreaID > 1)
        {
            // Shown only from area 2 on, so the ID never drops below 1. The click decrements the
            // area, rebuilds the map (which destroys this button's parent) and then updates the
            // title.
            ComUICtrl.CreateImageButton(_cityPartObj, new Vector3(-60, 10, -15), "CityFightUIInfo/GoToLeft",
                () =>
                {
                    _curAreaID--;
                    RequestAreaInfoAndCreateMap();
                    _areaName.Text = string.Format(MLString.CUR_AREA_NUM,
                            GameDataMng.GameInfo.AreaInfo[_curAreaID].Name);
                }, string.Empty,
                SpriteText.Anchor_Pos.Middle_Middle, SpriteText.Alignment_Type.Center, 100, 1f);
        }
        // The trap info row is parented to _cityPartObj, so it is replaced with the city part on
        // each rebuild. Its local position offsets the city part's own position.
        var posX = -61;
        // The English layout shifts the row and its labels; Thai uses its own label offsets below.
        if (GameConfig.Language == LanguageType.EN)
        {
            posX = -63;
        }
        var mapInfoCo = ComUICtrl.CreateObj(_cityPartObj, new Vector3(posX, -63f + 7f, 2f), "xianjin");
        var posX1 = 5f;
        var posX2 = 28f;
        if (GameConfig.Language == LanguageType.TH)
        {
            posX1 = -3.8555f;
            posX2 = 25.2064f;
        }
        ComUICtrl.CreatText(mapInfoCo.gameObject, new Vector3(GameConfig.Language == LanguageType.EN ? 0f : posX1, 1f),
            "xianjinxiaoguo", MLString.XianJing_Xiaoguo, Color.white, FontSize.SML);
        var textCo = ComUICtrl.CreatText(mapInfoCo.gameObject, new Vector3(posX2, 1f),
            "xianjininfo", MLString.XIANJININFO, Color.white);
        if (GameConfig.Language == LanguageType.EN)
        {
            textCo.transform.localPosition = new Vector3(25f, 1f);
        }
        // 创建陷阱按钮
        var btn = CreateXianJingButton(mapInfoCo.gameObject);
        // Greys the trap button when the user holds none of this area's cities.
        SetXianJingBtn(btn);

        // 已经完成的区域显示“已完成”.
        if (UserInfoUtils.IsAreaOccupied(_curAreaID))
        {
            // The right arrow appears only for occupied areas that are not the last, so the player
            // cannot page past an unoccupied area or past AreaInfo.Count.
            if (_curAreaID < GameDataMng.GameInfo.AreaInfo.Count)
            {
                // 创建右键头按钮
                var rightBtn = ComUICtrl.CreateImageButton(_cityPartObj, new Vector3(60f, 10, -15), "CityFightUIInfo/GoToLeft",
                    () =>
                    {
                        _curAreaID = _curAreaID + 1;
                        _areaName.Text = string.Format(MLString.CUR_AREA_NUM,
                                GameDataMng.GameInfo.AreaInfo[_curAreaID].Name);
                        RequestAreaInfoAndCreateMap();
                    }, string.Empty,
                    SpriteText.Anchor_Pos.Middle_Middle, SpriteText.Alignment_Type.Center, 100, 1f);
                // Reuses the left-arrow image, mirrored by a negative x scale.
                rightBtn.transform.localScale = new Vector3(-1, 1, 1);
            }

            // 显示已完成
            ComUICtrl.CreateAsyncTextureSprite(_cityPartObj.gameObject, new Vector3(-54, 20, -10), "PhotoInfo/Finish");

            // Asks for the area reward only when UserInfo.areaReward has no entry for this ID yet.
            if (!GameDataMng.UserInfo.areaReward.ContainsKey(_curAreaID))
            {
                WebRequestHelper.getAreaReward(_curAreaID, getAreaRewardCallback);
            }
        }

        // 添加区域城池列表
        var i = 0;
        // Lays out the cities in a grid. Counter i runs 1, 2, 3 on the row at y 30 and 4, 5, 6 on
        // the row at y -6.8, with columns 40 apart starting at x -22, so i = 5 gives (18, -6.8). A
        // seventh or later city keeps the zero vector and sits at the origin of _cityPartObj.
        foreach (var cityId in GameDataMng.GameInfo.AreaInfo[_curAreaID].AreaCityID.Values)
        {
            // Per-iteration copy that the click handler and the server callback capture, so each
            // item reports its own city ID.
            var cityId1 = cityId;
            Action onClickShouLingBtn =
                delegate
                {
                    // With fights left, asks the server for candidate players for this city and
                    // opens the selection page with the parsed list. With none left, shows the
                    // shortage panel for fight count, whose callback opens a fresh GongChengZhan
                    // page.
                    if (GameDataMng.UserInfo.FightNum > 0)
                    {
                        const string grabType = "grabCity";
                        new WebRequest("userFighting", "showFightingUser"
                            , msg =>
                            {
                                var timeList = GameDataMng.JsonToObject<TaoFaPlayerList>(msg);
                                PagesRoot
                                    .CreatePage<XuanZeChengZhuPage>(false)
                                    .SetData(timeList, cityId1);
                            }
                            , new[] { "GrabType", grabType, "ID", cityId1.ToString() });
                    }
                    else
                    {
                        ComUICtrl
                            .createLackTipPanel(
                                gameObject,
                                DaoJuID.FightCount,
                                () =>
                                {
                                    MainMenuMeths.Inst.CreateGongChengZhanPage();
                                });
                    }
                };
            i++;
            var pos = new Vector3();
            if (i < 4)
            {
                var cityPosX = -22 + (i - 1) * 40f;
                pos = new Vector3(cityPosX, 30);
            }
            else if (i < 7)
            {
                var cityPosX = -22 + (i - 4) * 40f;
                pos = new Vector3(cityPosX, -6.8f);
            }

            var cityInfoObj = MyPanelBase.CreatePanel<CityPartItemControll>(_cityPartObj.transform, pos);
            Goblin.CreateSimple(cityInfoObj.transform, new Vector3(-17.5f, 0, 1), "CommonBg/chenchibeijin");
            // Reads the city's static data from AreaCityInfo by ID; the item's button runs
            // onClickShouLingBtn.
            cityInfoObj.SetBtnCityPartInfo(GameDataMng.GameInfo.AreaCityInfo[cityId], onClickShouLingBtn);
        }
    }

    /// <summary>
    /// Handles the area reward reply. CardID arrives as a string, and int.Parse throws if it is not
    /// numeric. A value of 0 means no card, so FightJinShengPage opens at once; otherwise the card
    /// page opens first and FightJinShengPage follows when it returns.
    /// </summary>
    private void getAreaRewardCallback(JsonData msg)
    {
        var lastCard = int.Parse((string)msg["CardID"]);
        if (lastCard != 0)
        {
            var gainPage = PagesRoot.CreatePage<GainCardPage>(false);
            // The lambda reads _curAreaID when it runs, not when it is created, so it reflects any
            // arrow press made while the card page was open.
            Action onReturnAction = () => MyPanelBase.CreatePanel<FightJinShengPage>(transform, new Vector3(0, 0, -348))
                                                          .SetData(_curAreaID);
            // At or over the card limit, for example 50 cards owned of 50 allowed, the user is
            // warned and the card goes through AddOrgCard instead of AddOneCard.
            if (GameDataMng.UserInfo.ownCards.Count >= GameDataMng.UserInfo.MaxCardNum)
            {
                ComUICtrl.CreatePopTip(MLString.CARDGROUP_MAX);
                gainPage.AddOrgCard(lastCard);
            }
            else
            {
                gainPage.AddOneCard(lastCard);
            }
            gainPage.ReturnAct = onReturnAction;
        }
        else
        {
            MyPanelBase.CreatePanel<FightJinShengPage>(transform, new Vector3(0, 0, -348)).SetData(_curAreaID);
        }
    }

    /// <summary>
    /// Creates the trap icon button with a shrunk icon and a doubled yellow label. It adds a
    /// background button over the same spot that also calls SheXianJing, giving a larger click
    /// target. Only the icon button is returned to SetXianJingBtn.
    /// </summary>
    private TexButton CreateXianJingButton(GameObject parent)
    {
        var btn = ComUICtrl.CreateTexButton(parent, new Vector3(
            GameConfig.Language == LanguageType.EN ? 105 : 100, 1.5f, -15),
            SheXianJing,
            MLString.SETFUBING_PROTECT_CITY, "DaoJu/xianjing");
        btn.Btn.transform.localScale = new Vector3(0.5f, 0.5f, 1);
        btn.spriteText.transform.localPosition = new Vector3(19f, -7f, -1);
        btn.spriteText.transform.localScale = new Vector3(2f, 2f, 1);
        btn.spriteText.SetColor(Color.yellow);

        var bgBtn = ComUICtrl.CreateBGButton(parent.gameObject, new Rect(0, 10, 32, 14), SheXianJing, 0);
        bgBtn.transform.localPosition = new Vector3(107.269f, 1.617142f);

        return btn;
    }

    /// <summary>
    /// Opens the trap-setting page and passes it the current area ID through CurSelectCityID.
    /// </summary>
    private void SheXianJing()
    {
        var page = CreatePage<SetFuBingUIMeths>(false);
        page.CurSelectCityID = _curAreaID;
    }

    /// <summary>
    /// Counts the area's cities that have no entry in UserInfo.citys; the button is disabled and
    /// greyed only when that count equals the area's city total. With 6 cities and 2 held, 4 ≠ 6
    /// keeps it enabled. An area listing no cities gives 0 = 0 and is disabled.
    /// </summary>
    private void SetXianJingBtn(TexButton btn)
    {
        var cantUseCount = 0;
        foreach (var info in GameDataMng.GameInfo.AreaInfo[_curAreaID].AreaCityID)
        {
            if (!GameDataMng.UserInfo.citys.ContainsKey(info.Value))
            {
                cantUseCount++;
            }
        }
        if (cantUseCount == GameDataMng.GameInfo.AreaInfo[_curAreaID].AreaCityID.Count)
        {
            btn.controlIsEnabled = false;
            btn.SetGray();
        }
        else
        {
            btn.controlIsEnabled = true;
            btn.SetCommon();
        }
    }
}
