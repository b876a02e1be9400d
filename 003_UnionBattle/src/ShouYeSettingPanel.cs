/*
 * Builds a settings screen in Start with three on/off rows (sound effects, music and reminders), a
 * close button and a frame. createTitle must run first because it creates ParamSet, the parent of
 * every row. Each row reads its stored preference to set its button to state 1 for on or 4 for
 * off. A tap flips the state through ChangeStartBtn and then writes the new value out.
 */
using UnityEngine;
public class ShouYeSettingPanel : MyPanelBase
{
    private UIScrollList scrollList;
    private StateButton yinXiaoBtn;
    private StateButton yinYueBtn;
    private StateButton btnTixing;
    private GameObject ParamSet;


    /// <summary>
    /// Z for ParamSet and the reminder row, so that row sits 1 further along z than the two sound
    /// rows.
    /// </summary>
    private float pos_Z = -1;

    public override void Start()
    {
        createTitle();
        createSoundSettings();
        createTixingSetting();
        createCloseButton();

        Goblin kuang = Goblin.CreateSimple(base.transform, gbd_JiuGongGe.AccountKuang, new Rect(0, 0, 475, 300), "Kuang");
        // z 1 puts the frame on the other side of the rows, which use z 0 and below.
        kuang.transform.localPosition = new Vector3(0f, 20, 1f);
    }

    private void createTitle()
    {
        ParamSet = ComUICtrl.CreateObj(base.gameObject, new Vector3(-5.502497f, 28.31931f, pos_Z), "Settings");
    }

    private void createSoundSettings()
    {
        createSoundEffectSetting(ParamSet);
        createBgMusicSetting(ParamSet);
    }

    private void createBgMusicSetting(GameObject goSetting)
    {
        //音乐
        GameObject yinyueObj = ComUICtrl.CreateObj(goSetting, new Vector3(0f, 9f, 0), "bgMusic");
        SpriteText text = ComUICtrl.CreatText(yinyueObj.gameObject, new Vector3(-37f, 0f, -1f), "yinYue", MLString.YIN_YUE, Color.white);
        yinYueBtn = ComUICtrl.CreateStateButton(yinyueObj, new Vector3(27f, 0f, 0f), "CommonBtnUI/Settingbotton", this.YinYueSetting);
        if (UserPrefsSetting.EnableBGM)
            yinYueBtn.SetButtonState(1);
        else
            yinYueBtn.SetButtonState(4);
        ComUICtrl.CreatText(yinyueObj, new Vector3(6f, 0f, -1f), "kaiQi", MLString.KAI_QI, Color.white);
        ComUICtrl.CreatText(yinyueObj, new Vector3(48f, 0f, -1f), "guanBi", MLString.GUAN_BI, Color.white);
    }

    private void createSoundEffectSetting(GameObject goSetting)
    {
        //音效
        GameObject yinXiaoObj = ComUICtrl.CreateObj(goSetting, new Vector3(0f, 0f, 0), "SoundEffect");
        SpriteText text = ComUICtrl.CreatText(yinXiaoObj.gameObject, new Vector3(-37f, 0f, -1f), "yinXiao", MLString.YING_XIAO, Color.white);
        yinXiaoBtn = ComUICtrl.CreateStateButton(yinXiaoObj, new Vector3(27f, 0f, 0f), "CommonBtnUI/Settingbotton", this.YinXiaoSetting);
        if (UserPrefsSetting.EnableSE)
            yinXiaoBtn.SetButtonState(1);
        else
            yinXiaoBtn.SetButtonState(4);
        ComUICtrl.CreatText(yinXiaoObj, new Vector3(6f, 0f, -1f), "kaiQi", MLString.KAI_QI, Color.white);
        ComUICtrl.CreatText(yinXiaoObj, new Vector3(48f, 0f, -1f), "guanBi", MLString.GUAN_BI, Color.white);
    }

    private void YinXiaoSetting()
    {
        ChangeStartBtn(yinXiaoBtn);
        // The flip runs before getState, so the stored value matches the state just shown: going
        // from 4 to 1 enables sound effects.
        UserPrefsSetting.EnableSE = yinXiaoBtn.getState() == 1;
    }

    private void YinYueSetting()
    {
        ChangeStartBtn(yinYueBtn);
        // Music goes through BgmManager.SetEnable, though the row's initial state is read from
        // UserPrefsSetting.EnableBGM.
        BgmManager.SetEnable(yinYueBtn.getState() == 1);
    }

    private void TixingSetting()
    {
        ChangeStartBtn(btnTixing);
        // The alarm flag is set first and then copied into the stored preference, so both hold the
        // same value.
        GameDataMng.Alarmer.Enable = (btnTixing.getState() == 1);
        UserPrefsSetting.EnableAlarm = GameDataMng.Alarmer.Enable;
    }

    /// <summary>
    /// 改变开关按钮
    /// </summary>
    private void ChangeStartBtn(StateButton stateBtn)
    {
        // State 1 becomes 4; any other state becomes 1.
        stateBtn.SetButtonState((stateBtn.getState() == 1) ? 4 : 1);
    }


    private void createTixingSetting()
    {
        //提醒
        GameObject tixingObj = ComUICtrl.CreateObj(ParamSet.gameObject, new Vector3(0f, -9f, pos_Z), "TixingSetting");
        SpriteText text = ComUICtrl.CreatText(tixingObj.gameObject, new Vector3(-37f, 0f, -1f), "tixing", MLString.TI_XING, Color.white);
        btnTixing = ComUICtrl.CreateStateButton(tixingObj, new Vector3(27f, 0f, 0f), "CommonBtnUI/Settingbotton", this.TixingSetting);
        if (UserPrefsSetting.EnableAlarm)
            btnTixing.SetButtonState(1);
        else
            btnTixing.SetButtonState(4);
        ComUICtrl.CreatText(tixingObj, new Vector3(6f, 0f, -1f), "kaiQi", MLString.KAI_QI, Color.white);
        ComUICtrl.CreatText(tixingObj, new Vector3(48f, 0f, -1f), "guanBi", MLString.GUAN_BI, Color.white);
    }

    private void createCloseButton()
    {
        TexButton closeBtn = ComUICtrl.CreateTexButton(base.gameObject, new Vector3(0, -1.41687f, -45), this.DestroySelf, MLString.GUAN_BI, "CommonBtnUI/button_H", SpriteText.Anchor_Pos.Middle_Center, SpriteText.Alignment_Type.Center, FontSize.None, 30, false, 1f, -1.5f);
    }
}
