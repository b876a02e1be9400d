/*
 * Shows a rank-up result panel for a city by comparing the GameInfo.Official entry for mainCityId
 * with the entry one below it and listing the change as text rows. SetData must store the city id
 * before Start runs, because Start reads it to look up both entries and fill a cJinShengUp with
 * formatted strings. init then turns those strings into UpgradeData rows, and SetTextData draws
 * them. A tap anywhere closes the panel and opens the city battle page. When a social account is
 * bound, the tap also opens a share dialog through postWeibo.
 */
using UnityEngine;
using System.Collections.Generic;

public class FightJinShengPage : UpgradeBase
{
    /// <summary>
    /// Holds the formatted before and after strings built in Start. init reads it, so it must be
    /// assigned before init is called.
    /// </summary>
    private cJinShengUp jinShengUp;
    /// <summary>
    /// Key into GameInfo.Official for the new rank; the previous rank is looked up at this value
    /// minus one.
    /// </summary>
    private int mainCityId;

    public override void Start()
    {
        base.Start();
        SEManager.playSE("huanhu", false);
        //点击界面上任意地方，回到城战界面，并且发送微博
        ComUICtrl.CreateBlink(this.gameObject,
                              delegate
        {
            // The panel destroys itself before the city battle page is created, and the share
            // dialog is requested last, after the page switch.
            DestroySelf();
            MainMenuMeths.Inst.CreateGongChengZhanPage();
            postWeibo();
        }, -79.25f, -100f);

        //衣服的大框
        Goblin.Create(transform, "UpGrade/Kuang_BG",
                       new Vector3(0, 4.415939f, 2f),
                       gbd_TiaoZhan.bossJiFen);

        // This entry is read without a ContainsKey check, unlike the mainCityId - 1 entry below,
        // so Official must hold mainCityId.
        FightCityReward nextOfficial = GameDataMng.GameInfo.Official[mainCityId];
        string guzhiOld     = string.Empty;
        string guzhiNew     = string.Empty;
        string userOldAttack	= string.Empty;
        string userNewAttack 	= string.Empty;
        string userOldDefence   = string.Empty;
        string userNewDefence   = string.Empty;
        string userOldLife      = string.Empty;
        string userNewLife      = string.Empty;
        string equipOldAttack   = string.Empty;
        string equipNewAttack   = string.Empty;
        string equipOldDefence  = string.Empty;
        string equipNewDefence  = string.Empty;
        string equipOldLife     = string.Empty;
        string equipNewLife     = string.Empty;

        // With a lower rank present, each old value gets a percent sign and the JIAN_TOU suffix,
        // and each new value gets a color prefix. For example, AddATN 5 then 8 gives "5" + PERCENT
        // + JIAN_TOU and COMMON_GREEN + "8" + PERCENT. The rank name uses the yellow prefix and no
        // percent sign.
        if (GameDataMng.GameInfo.Official.ContainsKey(mainCityId - 1))
        {
            guzhiOld = GameDataMng.GameInfo.Official[mainCityId - 1].Name + MLString.JIAN_TOU;
            guzhiNew = MLString.COMMON_YELLOW + nextOfficial.Name;
            userOldAttack = GameDataMng.GameInfo.Official[mainCityId - 1].AddATN + MLString.PERCENT + MLString.JIAN_TOU;
            userNewAttack = MLString.COMMON_GREEN + nextOfficial.AddATN + MLString.PERCENT;
            userOldDefence = GameDataMng.GameInfo.Official[mainCityId - 1].AddDEF + MLString.PERCENT + MLString.JIAN_TOU;
            userNewDefence = MLString.COMMON_GREEN + nextOfficial.AddDEF + MLString.PERCENT;
            userOldLife = GameDataMng.GameInfo.Official[mainCityId - 1].AddAHP + MLString.PERCENT + MLString.JIAN_TOU;
            userNewLife = MLString.COMMON_GREEN + nextOfficial.AddAHP + MLString.PERCENT;
            equipOldAttack = GameDataMng.GameInfo.Official[mainCityId - 1].EquipATN + MLString.PERCENT + MLString.JIAN_TOU;
            equipNewAttack = MLString.COMMON_GREEN + nextOfficial.EquipATN + MLString.PERCENT;
            equipOldDefence = GameDataMng.GameInfo.Official[mainCityId - 1].EquipDEF + MLString.PERCENT + MLString.JIAN_TOU;
            equipNewDefence = MLString.COMMON_GREEN + nextOfficial.EquipDEF + MLString.PERCENT;
            equipOldLife = GameDataMng.GameInfo.Official[mainCityId - 1].EquipAHP + MLString.PERCENT + MLString.JIAN_TOU;
            equipNewLife = MLString.COMMON_GREEN + nextOfficial.EquipAHP + MLString.PERCENT;
        }
        else
        {
            // With no lower rank, every old string stays empty and the new values are plain
            // numbers, with no color prefix and no percent sign.
            guzhiOld = string.Empty;
            guzhiNew = nextOfficial.Name;
            userOldAttack = string.Empty;
            userNewAttack = nextOfficial.AddATN.ToString();
            userOldDefence = string.Empty;
            userNewDefence = nextOfficial.AddDEF.ToString();
            userOldLife = string.Empty;
            userNewLife = nextOfficial.AddAHP.ToString();
            equipOldAttack = string.Empty;
            equipNewAttack = nextOfficial.EquipATN.ToString();
            equipOldDefence = string.Empty;
            equipNewDefence = nextOfficial.EquipDEF.ToString();
            equipOldLife = string.Empty;
            equipNewLife = nextOfficial.EquipAHP.ToString();
        }

        // showUser is true only when all three equipment bonuses of the new rank are zero. In that
        // case init lists the player stat rows instead of the equipment rows.
        jinShengUp = new cJinShengUp()
        {
            guzhiOld = guzhiOld,
            guzhiNew = guzhiNew,
            userOldAttack = userOldAttack,
            userNewAttack = userNewAttack,
            userOldDefence = userOldDefence,
            userNewDefence = userNewDefence,
            userOldLife = userOldLife,
            userNewLife = userNewLife,
            equipOldAttack = equipOldAttack,
            equipNewAttack = equipNewAttack,
            equipOldDefence = equipOldDefence,
            equipNewDefence = equipNewDefence,
            equipOldLife = equipOldLife,
            equipNewLife = equipNewLife,
            showUser = (nextOfficial.EquipAHP == 0 && nextOfficial.EquipATN == 0 && nextOfficial.EquipDEF == 0),
        };

        // init reads jinShengUp, so it must run after the object above is built.
        init();
        SetLvUpObj("CityFightUIInfo/map/jinSheng");
    }

    public void SetData(int mainCityId)
    {
        this.mainCityId = mainCityId;
    }

    //初始化
    private void init()
    {
        // Always produces four rows: the rank-name row with an empty label, then attack, defense
        // and life rows taken from either the player set or the equipment set.
        List<UpgradeData> upgradeDataList = new List<UpgradeData>();

        // Old values are called with ToString directly, so they must not be null; Start leaves
        // them as empty strings at worst. New values fall back to an empty string when null.
        UpgradeData upgrade_0 = new UpgradeData(string.Empty,
                                                jinShengUp.guzhiOld.ToString(),
                                                jinShengUp.guzhiNew == null ? string.Empty : jinShengUp.guzhiNew.ToString());
        upgradeDataList.Add(upgrade_0);

        if (jinShengUp.showUser)
        {
            // The three leading spaces separate the old value from the label, since SetTextData
            // joins the parts with no separator.
            UpgradeData upgrade_1 = new UpgradeData(MLString.Taofa_QuanTiGongJi_2,
                                                    "   " + jinShengUp.userOldAttack.ToString(),
                                                    jinShengUp.userNewAttack == null ? "" : jinShengUp.userNewAttack.ToString());
            UpgradeData upgrade_2 = new UpgradeData(MLString.Taofa_QuanTiFangYu_2,
                                                    "   " + jinShengUp.userOldDefence.ToString(),
                                                    jinShengUp.userNewDefence == null ? "" : jinShengUp.userNewDefence.ToString());
            UpgradeData upgrade_3 = new UpgradeData(MLString.Taofa_QuanTiShengMing_2,
                                                    "   " + jinShengUp.userOldLife.ToString(),
                                                    jinShengUp.userNewLife == null ? "" : jinShengUp.userNewLife.ToString());
            upgradeDataList.Add(upgrade_1);
            upgradeDataList.Add(upgrade_2);
            upgradeDataList.Add(upgrade_3);
        }
        else
        {
            UpgradeData upgrade_1 = new UpgradeData(MLString.Taofa_Equip_QuanTiGongJi_2,
                                                   "   " + jinShengUp.equipOldAttack.ToString(),
                                                   jinShengUp.equipNewAttack == null ? "" : jinShengUp.equipNewAttack.ToString());
            UpgradeData upgrade_2 = new UpgradeData(MLString.Taofa_Equip_QuanTiFangYu_2,
                                                    "   " + jinShengUp.equipOldDefence.ToString(),
                                                    jinShengUp.equipNewDefence == null ? "" : jinShengUp.equipNewDefence.ToString());
            UpgradeData upgrade_3 = new UpgradeData(MLString.Taofa_Equip_QuanTiShengMing_2,
                                                    "   " + jinShengUp.equipOldLife.ToString(),
                                                    jinShengUp.equipNewLife == null ? "" : jinShengUp.equipNewLife.ToString());
            upgradeDataList.Add(upgrade_1);
            upgradeDataList.Add(upgrade_2);
            upgradeDataList.Add(upgrade_3);
        }
        //文本初始化
        SetTextData(upgradeDataList);
    }

    private void SetTextData(List<UpgradeData> upgradeDataList)
    {
        // Header line, drawn above the rows at y 30.3.
        ComUICtrl.CreatText(this.gameObject, new Vector3(0f, 30.3f, -2f),
                            "jinShengText", MLString.GONG_XI_ZHU_GONG_JIN_SHENG, Color.white,
                            FontSize.None, SpriteText.Anchor_Pos.Middle_Centre,
                            SpriteText.Alignment_Type.Left, 100f, 0f, true);
        // Rows start at y 17 and move down 9.5 each time, so the four rows from init land at 17,
        // 7.5, -2 and -11.5.
        float x = -19.7f;
        float y = 17f;
        float yy = -4.5f;
        int index = 0;
        foreach (UpgradeData uu in upgradeDataList)
        {
            // A row is label, old value and new value joined directly. The old value already
            // carries its leading spaces and its suffix.
            string Text = uu.upTypeStr + uu.upOrgValue + uu.upCurValue;
            SpriteText tt = ComUICtrl.CreatText(this.gameObject, new Vector3((float)x, (float)y, -2f),
                                                "upgradeDataListDataItem", Text, Color.white, FontSize.None,
                                                SpriteText.Anchor_Pos.Middle_Left, SpriteText.Alignment_Type.Left, 100f, 0f, true);

            // A divider sprite is parented to each row text at offset (20.3, -4.5) from it and
            // squeezed to 0.424 of its width.
            Goblin.CreateSimple(tt.transform, new Vector3(20.3f, yy), "CommonBtnUI/BaiXian")
                  .transform.localScale = new Vector3(0.424f, 1);
            y += -9.5f;
            index++;
        }
    }

    private static void postWeibo()
    {
        //如果没有绑定什么都不做
        if (SocialNetworkFactory.getSocialNetworkHelper().IsBind())
        {
            // Both the area name and the title are read at index CurAreaID - 1, so they follow the
            // current area rather than mainCityId.
            string uAreaName = GameDataMng.GameInfo.AreaInfo[MainMenuMeths.CurAreaID - 1].Name;
            FightCityReward userTitle = GameDataMng.GameInfo.Official[MainMenuMeths.CurAreaID - 1];

            string updateName = userTitle.Name;
            // The bonus kind is set on the static field before the dialog is created. The content
            // is filled in afterwards from the area name, the rank name and the app name.
            SocialNetworkHelper.Bonus = SocialNetworkHelper.EBonus.JinShengJiangLi;
            SocialNetworkDialog sndialog = MyPanelBase.CreatePanel<SocialNetworkDialog>(PagesRoot.instance.transform, Vector3.zero);
            sndialog.Content = string.Format(MLString.WEI_BO_CONTENT_JIN_SHENG, uAreaName, updateName, MLString.GetAppName());
        }
    }
}
