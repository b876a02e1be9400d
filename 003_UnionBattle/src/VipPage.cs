/*
 * Builds the VIP page: a title bar whose back button returns to the main page, a top bar with the
 * player's VIP level and recharge progress, a panel with recharge and daily-welfare buttons, and a
 * pager through each VIP level's privilege text. Start reads the current level and builds one
 * description per level from MLString.VipList, filled with that level's Rmb threshold. That must
 * happen before createVIPPrivilege_All, which reads the descriptions and the current level. The
 * arrow buttons move mPrivilegeIndex by one and call updatePrivilegeList_All to refresh the text
 * and arrows.
 */
using UnityEngine;
using System.Collections.Generic;
using System;

public class VipPage : PageBase
{
    private UIScrollList mPrivilegeList_Cur;

    private UIScrollList mPrivilegeList_All;

    private SpriteText mVIPPrivilegeTitle;

    private SpriteText mPrivilegeDesc;

    /// <summary>
    /// Description for each VIP level, keyed by level minus one: key 0 holds level 1, so the keys
    /// run 0 to mVIPMaxLevel - 1.
    /// </summary>
    private Dictionary<int, string> mVipPrivilegeDescList = new Dictionary<int, string>();

    private int mCurVipLevel;

    private int mVIPMaxLevel;

    /// <summary>
    /// Zero-based key into mVipPrivilegeDescList for the page shown; page n shows level n + 1.
    /// </summary>
    private int mPrivilegeIndex;

    private TexButton mPrivilegeLeftBtn;

    private TexButton mPrivilegeRightBtn;

    public override int BG_Top_Y
    {
        get
        {
            return MAIN_TOP;
        }
    }

    public override void Start()
    {
        ComUICtrl.CreateTitle2(base.gameObject, -10f, MLString.VIP_TEQUAN, string.Empty, null, MLString.FAN_HUI, delegate
        {
            MainMenuMeths.Inst.SetBtnMainZhuYe();
        }, FontSize.TITLE);
        this.mCurVipLevel = GameDataMng.UserInfo.getVipInfo(false).Level;
        // VipList entry 0 is skipped for descriptions, so a VipList of length 11 gives max level
        // 10 and keys 0 to 9.
        this.mVIPMaxLevel = MLString.VipList.Length - 1;
        for (int i = 1; i <= this.mVIPMaxLevel; i++)
        {
            // Each entry is a format string filled with that level's Rmb threshold, so VipInfoList
            // needs an entry for every level up to mVIPMaxLevel.
            this.mVipPrivilegeDescList[i - 1] = string.Format(MLString.VipList[i], GameDataMng.GameInfo.VipInfoList[i].Rmb);
        }
        this.createTopInfo();
        this.createVipPrivilege_Cur();
        this.createVIPPrivilege_All();
    }

    private void createTopInfo()
    {
        GameObject topInfoObj = ComUICtrl.CreateObj(base.gameObject, new Vector3(0f, 84.74f, -1f), "TopInfo", true);

        Goblin.CreateSimple(topInfoObj.transform, Vector3.zero, "CommonBg/tiaotiao_bg", null, GBE_Anchor.MiddleCenter);

        Goblin.CreateSimple(topInfoObj.transform, new Vector3(-51.58f, 0f, -1f), "MainPageInfo/vip_ico", null, GBE_Anchor.MiddleCenter);
        

        ComUICtrl.CreatText(topInfoObj, new Vector3(-51.58f, 0f, -1f), "VIP Level", "VIP " + GameDataMng.UserInfo.Vip, Color.white);

        GameObject probar = ComUICtrl.CreateObj(topInfoObj.gameObject, new Vector3(-7.61f, 0f, -10f), "ProgressObj", false);
        probar.transform.localScale = new Vector3(0.657f, 0.76f, 1f);

        var probarBtn = ComUICtrl.CreatUIProgressBarBtn(probar, new Vector3(0, 0), "RenWu/bar_long", 0, ProgressBarType.blue);

        float startValue;
        string content;

        int value = mCurVipLevel + 1;

        // At the top level there is no next threshold, so the bar is drawn at .999 and the text
        // falls back to the current level's threshold.
        if (mCurVipLevel == this.mVIPMaxLevel)
        {
            startValue = .999f;
            value--;

        }
        else
        {
            // Share of the next level's threshold already recharged. For example, 300 toward a
            // threshold of 500 gives 0.6; the float cast keeps this from truncating to 0.
            startValue = GameDataMng.UserInfo.AccRecharge / (float)GameDataMng.GameInfo.VipInfoList[mCurVipLevel + 1].Rmb;
        }

        // Shows recharged over threshold, e.g. "300/500".
        content = string.Format("{0}/{1}", GameDataMng.UserInfo.AccRecharge, GameDataMng.GameInfo.VipInfoList[value].Rmb);
        ProChanged2 pc;
        var progressValue = ComUICtrl.CreatText(topInfoObj.gameObject, new Vector3(63, 0f, -2f), "ProgressValue", content, Color.white, FontSize.None, SpriteText.Anchor_Pos.Right);
        pc = ComUICtrl.CreateComponent<ProChanged2>(probar.transform, Vector3.zero);
        pc.Init(probarBtn, startValue, startValue);
    }

    private void createVipPrivilege_Cur()
    {
        GameObject privilege = ComUICtrl.CreateObj(base.gameObject, new Vector3(0f, 45f, -1f), "PrivilegeObj", true);

        Goblin zz = Goblin.CreateSimple(privilege.transform, new Vector3(-51f, -5.64f, -1f), "Cards/zhugeke4", null, GBE_Anchor.MiddleCenter);
        // A 180-degree turn about y mirrors the card image left to right.
        zz.transform.Rotate(new Vector3(0f, 180f, 0f));
        zz.transform.localScale = new Vector3(1.3f, 1.3f, 1f);

        // The particle prefab is loaded from Resources and parented under the panel, so it moves
        // and is destroyed with it.
        GameObject go = UnityEngine.Object.Instantiate(Resources.Load("Particles/star_shine", typeof(GameObject))) as GameObject;
        go.transform.parent = privilege.transform;
        go.transform.localPosition = new Vector3(-12f, 6.68f, -5f);


        Goblin.CreateSimple(privilege.transform, new Vector3(21.66f, 10.84f, -1f), "vip/vip_privilege_bg", null, GBE_Anchor.MiddleCenter);

        // The description is filled with the level 1 threshold, VipInfoList[1].
        ComUICtrl.CreatText(privilege.gameObject, new Vector3(-11.47f, 25.16f, -2f), "VIPPrivilegeDesc", string.Format(MLString.VIPPrivilegeDesc, GameDataMng.GameInfo.VipInfoList[1].Rmb), Color.white, FontSize.None, SpriteText.Anchor_Pos.Upper_Left, SpriteText.Alignment_Type.Left, 67f, 0f);


        ComUICtrl.CreateTexButton(privilege, new Vector3(0, -20.84f, -1f), delegate
        {
            MainMenuMeths.CreateRechargePanel(false, PageFromType.Nothing);
        }, MLString.CHONG_ZHI, "CommonBtnUI/botton_m", SpriteText.Anchor_Pos.Middle, SpriteText.Alignment_Type.Middle, FontSize.None, 30, false, 1f, -1.5f);


        ComUICtrl.CreateTexButton(privilege, new Vector3(43.32f, -20.84f, -1f), delegate
        {
            MainMenuMeths.Inst.GotoNovice(RewardType.VIPWelfareType);
        }, MLString.DailyWelfare, "CommonBtnUI/botton_m", SpriteText.Anchor_Pos.Middle, SpriteText.Alignment_Type.Middle, FontSize.None, 30, false, 1f, -1.5f);


    }

    private void updatePrivilegeList_All()
    {
        // The left arrow is hidden on the first page and the right arrow on the last (key Count -
        // 1), which keeps mPrivilegeIndex within the dictionary's keys.
        if (this.mPrivilegeIndex == 0)
        {
            this.mPrivilegeLeftBtn.gameObject.SetActive(false);
        }
        else
        {
            this.mPrivilegeLeftBtn.gameObject.SetActive(true);
        }
        if (this.mPrivilegeIndex == this.mVipPrivilegeDescList.Count - 1)
        {
            this.mPrivilegeRightBtn.gameObject.SetActive(false);
        }
        else
        {
            this.mPrivilegeRightBtn.gameObject.SetActive(true);
        }
        this.mPrivilegeDesc.Text = this.mVipPrivilegeDescList[this.mPrivilegeIndex];
        string text = string.Format(MLString.VIPPrivilege, this.mPrivilegeIndex + 1);
        // The page for the player's own level gets a yellow tag and the MLString.DANG_QIAN prefix;
        // at level 3, index 2 is marked.
        if (this.mPrivilegeIndex + 1 == this.mCurVipLevel)
        {
            text = "[#ffff00]" + MLString.DANG_QIAN + text;
        }
        this.mVIPPrivilegeTitle.Text = text;
        // The arrow labels name the neighbouring levels: at index 2 (level 3), left reads level 2
        // and right reads level 4.
        this.mPrivilegeLeftBtn.Text = string.Format(MLString.VIPPrivilege, this.mPrivilegeIndex);
        this.mPrivilegeRightBtn.Text = string.Format(MLString.VIPPrivilege, this.mPrivilegeIndex + 2);
    }

    private void createVIPPrivilege_All()
    {
        // Level 0 opens on the level 1 page; any other level opens on its own page (index = level
        // - 1).
        if (this.mCurVipLevel == 0)
        {
            this.mPrivilegeIndex = 0;
        }
        else
        {
            this.mPrivilegeIndex = this.mCurVipLevel - 1;
        }
        GameObject page = ComUICtrl.CreateObj(base.gameObject, new Vector3(0f, -29.32f, -5f), "AllPrivilegeObj", true);

        Goblin.Create(page.transform, "AllPrivilegeBox", default(Vector3), gbd_comm.MessageBox);

        // The title's first text uses UserInfo.Vip + 1, and updatePrivilegeList_All at the end of
        // this method overwrites it.
        this.mVIPPrivilegeTitle = ComUICtrl.CreatText(page.gameObject, new Vector3(0f, 35f, -1f), "VIPPrivilegeTitle", string.Format(MLString.VIPPrivilege, GameDataMng.UserInfo.Vip + 1), Color.white, FontSize.None, SpriteText.Anchor_Pos.Middle, SpriteText.Alignment_Type.Left);
        this.mPrivilegeLeftBtn = ComUICtrl.CreateTexButton(page, new Vector3(-57.89f, -26.5f, -1f), new Action(this.privilegeLeftBtnAction), string.Empty, "CommonBtnUI/jiantou_small", SpriteText.Anchor_Pos.Left, SpriteText.Alignment_Type.Middle, FontSize.None, 30, false, 1f, -1.5f);
        // The left arrow uses the same texture as the right one, turned 180 degrees about y to
        // mirror it.
        this.mPrivilegeLeftBtn.Btn.texture.transform.Rotate(0f, 180f, 0f);

        this.mPrivilegeLeftBtn.spriteText.transform.localPosition = new Vector3(4f, 0f, -1f);
        this.mPrivilegeLeftBtn.Btn.setBtnAreaOfTexScale(2f, 1f);

        this.mPrivilegeRightBtn = ComUICtrl.CreateTexButton(page, new Vector3(57.89f, -26.5f, -1f), new Action(this.privilegeRightBtnAction), string.Empty, "CommonBtnUI/jiantou_small", SpriteText.Anchor_Pos.Right, SpriteText.Alignment_Type.Middle, FontSize.None, 30, false, 1f, -1.5f);
        this.mPrivilegeRightBtn.spriteText.transform.localPosition = new Vector3(-4f, 0f, -1f);

        this.mPrivilegeRightBtn.Btn.setBtnAreaOfTexScale(2f, 1f);

        this.mPrivilegeList_All = ComUICtrl.CreateScrollList(page.gameObject, new Vector3(0f, 4.31f, -1f), "PrivilegeList_All", new Vector2(112f, 45f), true, UIScrollList.ORIENTATION.HORIZONTA);
        // One container holding the description text is the list's only item; paging swaps its
        // text rather than adding items.
        UIListItemContainer item = ComUICtrl.CreateComponent<UIListItemContainer>(null, Vector3.zero);
        this.mPrivilegeDesc = ComUICtrl.CreatText(item.gameObject, new Vector3(-56f, -0.41f, -1f), "PrivilegeDesc", string.Empty, Color.white, FontSize.None, SpriteText.Anchor_Pos.Upper_Left, SpriteText.Alignment_Type.Left, 120, 0);

        this.mPrivilegeList_All.AddItem(item);

        // Sets arrows, title and description for the starting index.
        this.updatePrivilegeList_All();
    }

    private void privilegeLeftBtnAction()
    {
        // No bound check is needed here, because the left arrow is hidden at index 0.
        this.mPrivilegeIndex--;
        this.updatePrivilegeList_All();
    }

    private void privilegeRightBtnAction()
    {
        // The right arrow is hidden at the last key, so this never steps past it.
        this.mPrivilegeIndex++;
        this.updatePrivilegeList_All();
    }
}
