/*
 * Shows a result page for a city whose occupancy has gone up. Init stores the return callback,
 * looks the city up in the game data and, when it is found, builds the text, buttons and a
 * spinning glow. Start separately adds the title graphic, which slides in, and a half-transparent
 * full-screen black background, whether or not the city was found. The "continue" button runs the
 * supplied callback and also destroys the page.
 */
using UnityEngine;

class GetCityPage : PageBase
{

    Goblin title;
    Goblin huoDeWenZi;

    System.Action returnAction;

    public override int BG_Top_Y
    {
        get
        {
            return (int)MAIN_TOP;
        }
    }
    public void Init(int cityID,  System.Action Return)
    {
        OneAreaCityInfo cityinfo=null;
        returnAction = Return;
        // On an unknown ID only an error is logged, so the page still opens with its title but
        // with no city content.
        if ( GameDataMng.GameInfo.AreaCityInfo.TryGetValue(cityID, out cityinfo) )
        {
            CreateCityInfo(cityinfo);
            CreateEffect();
        }
        else
        {
            MyDebug.LogError("Wrong city ID : " + cityID);
        }
    }

    void CreateCityInfo(OneAreaCityInfo cityInfo)
    {
        #region Get Data

        // Both values stay 0 when the city is missing from the user data or the game data, so the
        // text then shows 0 for the current occupancy.
        int cityControl = 0;
        int cityCanFind = 0;

        smallCityInfo cityAll = null;
        int currAttr = 0;
        // 得到占领度
        if (GameDataMng.UserInfo.citys.ContainsKey(cityInfo.ID))
        {
            cityAll = GameDataMng.UserInfo.citys[cityInfo.ID];
            cityControl = cityAll.PentAll;
        }

        // cityInfo was itself taken from AreaCityInfo in Init, so this lookup reads the same entry
        // again to get Occupancy and CrossOwn.
        if (GameDataMng.GameInfo.AreaCityInfo.ContainsKey(cityInfo.ID))
        {
            OneAreaCityInfo oneCityInfo = GameDataMng.GameInfo.AreaCityInfo[cityInfo.ID];
            cityCanFind = oneCityInfo.Occupancy;
            currAttr = oneCityInfo.CrossOwn;
        }

        #endregion

        Goblin.CreateSimple(transform, new Vector3(0, 40.9404f, -5), "CityFightUIInfo/cheng_" + 5);

        OneAreaInfo areaInfo;
        if (GameDataMng.GameInfo.AreaInfo.TryGetValue(cityInfo.AreaID, out areaInfo))
        {
            ComUICtrl.CreatText(gameObject, new Vector3(0, 7.764252f, -5), "CityName", string.Format( MLString.XX_ZhanYouDu_TiGao,areaInfo.Name), Color.white, FontSize.None, SpriteText.Anchor_Pos.Middle_Center, SpriteText.Alignment_Type.Left, 100);
        }
        int index = Random.Range(0, MLString.ZhanYouDuList.Length - 1);
        // The line names the city with the previous occupancy (control - 1) and the new one. The
        // extra tip is appended only when CrossOwn <= control < Occupancy; for example, with
        // CrossOwn 2, control 3 and Occupancy 5, the tip is added.
        ComUICtrl.CreatText(gameObject, new Vector3(0, -23.19336f, -1), "descr", string.Format(MLString.ZhanYouDuList[index], cityInfo.Name, GetColor(cityControl - 1), GetColor(cityControl)) + MLString.COMMON_TIP_COLOR
            + ( currAttr <= cityControl && cityControl < cityCanFind ? MLString.TAO_FA_TI_SHENG:string.Empty )
            , Color.white, FontSize.None, SpriteText.Anchor_Pos.Middle_Center, SpriteText.Alignment_Type.Center, 120);
        


        // 创建线
        Goblin.Create(transform, "HuaBian", new Vector3(0, -18.26122f, -5), gbd_GainCardInfo.MidBG_Treasure);

        // 旁边按钮
        ComUICtrl.CreateTexButton(gameObject, new Vector3(-30, -56.13522f, -5), new System.Action(MainMenuMeths.Inst.CreateGongChengZhanPage), MLString.TAO_FA_CHENG_CHI, "CommonBtnUI/button_H", SpriteText.Anchor_Pos.Middle_Center, SpriteText.Alignment_Type.Center);
        // The left button opens the siege page, and this right button continues the current task.
        TexButton texButton = ComUICtrl.CreateTexButton(gameObject, new Vector3(30, -56.13522f, -5), returnAction, MLString.JI_XU_REN_WU, "CommonBtnUI/button_H", SpriteText.Anchor_Pos.Middle_Center, SpriteText.Alignment_Type.Center);
        // Adding DestroySelf to the callback makes the continue button close this page as well as
        // running returnAction.
        texButton.ButtonCallBack += DestroySelf;
    }

    /// <summary>
    /// Only exactly 0 is shown in red; every other value, including -1 when control is 0, is shown
    /// in green.
    /// </summary>
    string GetColor(int num)
    {
        if (num == 0)
            return MLString.COMMON_RED + num;
        else
            return MLString.COMMON_GREEN + num;
    }

    void CreateEffect()
    {
        Goblin up = Goblin.CreateSimple(transform, new Vector3(0, 38.15884f, -1), "GainCardInfo/guang");
        up.transform.localScale = Vector3.one * 2;
        // The glow is enlarged to double size, given a 3-second punch and spun a full turn every 3
        // s in an endless linear loop.
        iTween.PunchScale(up.gameObject, new Vector3(10, 10, 0), 3);
        iTween.RotateAdd(up.gameObject, iTween.Hash("z", 360, "time", 3, "easeType", iTween.EaseType.linear, "loopType", iTween.LoopType.loop));
    }

    public override void Start()
    {
        base.Start();

        title = Goblin.Create(transform, "GainCardInfo/Title", new Vector3(0, 85.68652f, 0), gbd_GainCardInfo.Title_GainCard);

        // English and Korean use a single texture; other languages build the caption from four
        // texture cells laid side by side.
        if (GameConfig.Language != LanguageType.EN && GameConfig.Language != LanguageType.KR)
        {
            huoDeWenZi = Goblin.Create(title.transform, "GainCardInfo/txt", new Vector3(2.5f, -2.974091f, -1), gbd_GainCardInfo.HuoDe);
            huoDeWenZi.SetCellTexture("GainCardInfo/tao", 0, 0, .5f);
            huoDeWenZi.SetCellTexture("GainCardInfo/fa", 1, 0, .5f);
            huoDeWenZi.SetCellTexture("GainCardInfo/shi", 2, 0, .5f);
            huoDeWenZi.SetCellTexture("GainCardInfo/jian", 3, 0, .5f);
        }
        else
        {
            huoDeWenZi = Goblin.CreateSimple(title.transform, new Vector3(0, -2.974091f, -1), "GainCardInfo/tao");
        }
        // The caption slides in over 0.5 s from the given position to where it was placed.
        iTween.MoveFrom(huoDeWenZi.gameObject, new Vector3(2.5f, 90, 1), 0.5f);


        ComUICtrl.CreatBlackBgFullScreen(gameObject, Vector3.forward, 0.5f);
    }
}
