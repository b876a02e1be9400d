/*
 * Builds the Facebook sharing page: a titled frame with the share text, one reward box per
 * ShareData entry and a share button. Start reads the config given through FaceBookInfo, so that
 * property must be set first. The button posts ShareTest when an account is bound, and otherwise
 * opens the settings page.
 */
using System.Collections.Generic;
using UnityEngine;

public class FaceBook : PageBase
{
    /// <summary>
    /// Only set through the write-only FaceBookInfo property. Start and the button callback both
    /// dereference it.
    /// </summary>
    private FaceBookShareConfig faceBookInfo;

    public override int BG_Top_Y => MAIN_TOP;

    public FaceBookShareConfig FaceBookInfo
    {
        set { this.faceBookInfo = value; }
    }

    public override void Start()
    {
        base.Start();

        ComUICtrl.CreateTitle2(base.gameObject,
                               -10,
                               MLString.FACEBOOK_FEN_XIANG,
                               string.Empty,
                               null,
                               MLString.FAN_HUI,
                               MainMenuMeths.Inst.SetBtnMainZhuYe); //创建标题

        Goblin mainEmpty = Goblin.CreateSimple(base.transform, new Vector3(1, 12, -1), "FenXiang/kuangBG", null, GBE_Anchor.MiddleCenter);
        //背景
        ComUICtrl.CreatText(mainEmpty.gameObject,
            new Vector3(0, 42.58898f, -5),
            "Title",
            MLString.COMMON_TIP_COLOR + MLString.FACEBOOK_FEN_XIANG,
            theColor: Color.white,
            theSize: FontSize.None,
            anchor: SpriteText.Anchor_Pos.Middle_Center,
            alignment: SpriteText.Alignment_Type.Left,
            textMaxLength: 100f); //标题  分享FACEBOOK

        ComUICtrl.CreatText(mainEmpty.gameObject,
            new Vector3(0, -2, -5),
            "Desc",
            MLString.MEI_TIAN_FEN_XIANG,
            theColor: Color.white,
            theSize: FontSize.None,
            anchor: SpriteText.Anchor_Pos.Middle_Center,
            alignment: SpriteText.Alignment_Type.Left,
            textMaxLength: 100f); //每天分享FACEBOOK可获得元宝(不限次数)
        ComUICtrl.CreatText(mainEmpty.gameObject,
            new Vector3(0, 30.31526f, -5),
            "Context",
            this.faceBookInfo.ShareTest,
            theColor: Color.white,
            theSize: FontSize.None,
            anchor: SpriteText.Anchor_Pos.Up_Center,
            alignment: SpriteText.Alignment_Type.Left,
            textMaxLength: 100f);

        float xStart = -52.45597f;
        float xInterval = 17.14638f;
        float y = -31.69056f;
        float xScale = 100f;
        // Each box's x position comes from its dictionary key, not from loop order. Key 1 gives
        // -52.45597 + 17.14638 = -35.30959, and key 0 sits at xStart.
        foreach (KeyValuePair<int, ShareData> item in this.faceBookInfo.ShareData)
        {
            string str = "FenXiang/kuang_";
            // Days already reached use the "kuang_2" box. For example, with ShareNum 3, entries
            // for days 1 to 3 get kuang_2 and day 4 gets kuang_1.
            if (item.Value.Day <= GameDataMng.UserInfo.ShareNum)
            {
                str += 2;
            }
            else
            {
                str += 1;
            }

            Goblin simpleRequest = Goblin.CreateSimple(
                mainEmpty.transform, new Vector3(xStart + item.Key * xInterval, y, -1), str); //前背景
            Vector3 reSize = new Vector3(0.8f, 0.8f, 1);
            // Per-language text scale. Vietnamese also narrows the text width to 18, and Korean
            // switches to centred alignment.
            if (GameConfig.Language == LanguageType.EN)
            {
                reSize = new Vector3(0.7f, 0.7f, 1);
            }
            if (GameConfig.Language == LanguageType.TH)
            {
                reSize = new Vector3(0.75f, 0.8f, 1);
            }
            if (GameConfig.Language == LanguageType.VN)
            {
                reSize = new Vector3(0.7f, 0.7f, 1);
                xScale = 18f;
            }
            SpriteText.Alignment_Type alignmentType = SpriteText.Alignment_Type.Left;
            
            if (GameConfig.Language == LanguageType.KR)
            {
                alignmentType = SpriteText.Alignment_Type.Middle;
            }
            // The reward label is the entry name, then a newline, then the bag reward text looked
            // up by RewardID.
            SpriteText spriteText3 = ComUICtrl.CreatText(
                simpleRequest.gameObject, Vector3.back, "Reward", item.Value.Name + '\n' + bagRewardExt.GetStr(GameDataMng.GameInfo.BagReward[item.Value.RewardID]), theColor: Color.white,
                theSize: FontSize.SHI, anchor: SpriteText.Anchor_Pos.Middle_Center,
                alignment: alignmentType, textMaxLength: xScale); //奖励
            spriteText3.transform.localScale = reSize;
        }
        this.CreateBtn();
    }
    
    void CreateBtn()
    {
        ComUICtrl.CreateImageButton(
            base.gameObject, new Vector3(46.62295f, 0.26478958f, -10), "FenXiang/btn", this.FenXiangBtnCallBack); //分享按钮
    }

    void FenXiangBtnCallBack()
    {
        // Bonus is set before Post so the helper can tell that this post is the Facebook share.
        if (SocialNetworkFactory.getSocialNetworkHelper().IsBind())
        {
            SocialNetworkHelper.Bonus = SocialNetworkHelper.EBonus.FacebookShare;
            SocialNetworkFactory.getSocialNetworkHelper().Post(this.faceBookInfo.ShareTest);
        }
        else
        {
            // With no bound account, the settings page opens instead of posting.
            PagesRoot.CreatePage<SettingPage>(true);
        }
    }

    public class ShareData
    {
        /// <summary>
        /// Compared with the player's ShareNum to pick the box graphic.
        /// </summary>
        public int Day;
        
        public string Name;
        
        public int RewardID;
    }

    public class FaceBookShareConfig
    {
        /// <summary>
        /// Used both as the text shown on the page and as the body posted by the share button.
        /// </summary>
        public string ShareTest;
        
        public Dictionary<int, ShareData> ShareData;
    }
}
