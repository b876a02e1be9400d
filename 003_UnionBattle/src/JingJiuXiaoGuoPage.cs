/*
 * Lists the buffs from GameDataMng.GameInfo.ToastBuff, one JingJiuBuffItem per entry, under a
 * counter showing UserInfo.ToastAdd. Each row receives RefreshPage, so any purchase or
 * cancellation reloads the counter and rebuilds every row. Closing the page runs BackCallback and
 * then destroys the object.
 */
using UnityEngine;

public class JingJiuXiaoGuoPage : PageBase
{
    NumberSprite numZuijiudu;
    SpriteText txtMan;

    UIScrollList scrollList;

    public override int BG_Top_Y
    {
        get
        {
            return MAIN_TOP;
        }
    }

    public override void Start()
    {
        ComUICtrl.CreateTitle2(gameObject, -200f, MLString.TITAL_ZUI_JIU_EFFECT_TEXT, string.Empty,
            null, MLString.FAN_HUI, back, FontSize.TITLE);

        //添加背景
        Goblin.CreateSimple(this.transform, new Vector3(0, 71.5f, 10), "JingJiu/bg");

        Goblin yun = Goblin.CreateSimple(transform, new Vector3(120f, 66f, 9f), "JingJiu/yun");

        // The cloud slides from x 120 to -120 over 30 seconds at constant speed, and the loop type
        // restarts it from the start each time.
        iTween.MoveTo(yun.gameObject, iTween.Hash("x", -120, "time", 30,
            "looptype", iTween.LoopType.loop, "easetype", iTween.EaseType.linear));

        // 提示
        GameObject tishi = new GameObject("tishi");
        tishi.transform.parent = this.transform;
        tishi.transform.localPosition = new Vector3(-41, 0, 0);

        float width = 105;
        float txtbgScal = 1;

        if (GameConfig.Language == LanguageType.TH)
        {
            width = 104;
            // Thai uses a negative x scale, which mirrors the text background horizontally as well
            // as widening it by 1.1.
            txtbgScal = -1.1f;
        }

        SpriteText st = ComUICtrl.CreatText(tishi.gameObject, new Vector3(-22.8806f, 89.78592f, -201f), "tipText",
            MLString.JING_JIU_XIAO_GUO_TIP, Color.white, FontSize.None, SpriteText.Anchor_Pos.Upper_Left, SpriteText.Alignment_Type.Left, width);

        // The background size comes from the text boundary converted to local units, plus 28 in
        // width and 18 in height as padding, so it follows the length of the translated text.
        Goblin txtbg = Goblin.CreateSimple(st.transform, gbd_JingJiu.txtbg,
            new Rect(-st.boundary.x * UIManager.ScreenPos2LocalPos, -st.boundary.y * UIManager.ScreenPos2LocalPos, st.boundary.x * UIManager.ScreenPos2LocalPos + 28f, st.boundary.y * UIManager.ScreenPos2LocalPos + 18),
            "JingJiu/txtbg");

        txtbg.transform.localPosition = new Vector3(4, -3, 1);
        txtbg.transform.localScale = new Vector3(txtbgScal, 1, 1);
        txtbg.SetCellColor(new Color(0, 0, 0, 0.5019608f), 0, 0);

        //最酒度
        GameObject zuijiudu = new GameObject("zuijiudu");
        zuijiudu.transform.parent = this.transform;
        zuijiudu.transform.localPosition = new Vector3(-35f, 64f, 0);

        Goblin.CreateSimple(zuijiudu.transform, new Vector3(0, 0, 0), "JingJiu/zuijiudu");

        numZuijiudu = ComUICtrl.CreateNumSprite(zuijiudu, new Vector3(6, 0, 0), "ImageNum/LevelNum", 40, NumberSprite.Align.Left);
        txtMan = ComUICtrl.CreatText(zuijiudu, new Vector3(32, -2.5f, 0), "man", MLString.ZUI_JIU_DU_MAN, Color.white);
        updateZuijiudu();

        //BUFF列表
        scrollList = CreateScrollList(56.08638f, BG_Botton_Y / UIManager.ScreenPos2LocalPos, "MeiRiRenWuList", 133.33f, false, 3f);
        CreateList();
    }
    void updateZuijiudu()
    {
        int jingjiudu = GameDataMng.UserInfo.ToastAdd;
        numZuijiudu.SetNumber(jingjiudu.ToString());

        // The ZUI_JIU_DU_MAN label shows only when ToastAdd equals exactly 100.
        if (jingjiudu == 100) txtMan.gameObject.SetActive(true);
        else txtMan.gameObject.SetActive(false);
    }

    void CreateList()
    {
        // Clearing first lets RefreshPage rerun this without duplicating rows.
        scrollList.ClearList(true);

        foreach (System.Collections.Generic.KeyValuePair<int, ToastBuffItem> item in GameDataMng.GameInfo.ToastBuff)
        {
            JingJiuBuffItem obj = ComUICtrl.CreateComponent<JingJiuBuffItem>(transform, new Vector3(0, 0, -2f));
            obj.SetData(item.Value, RefreshPage);
            scrollList.AddItem(obj);
        }
    }

    void RefreshPage()
    {
        updateZuijiudu();
        CreateList();
    }

    void back()
    {
        // The callback runs before the destroy, so the opener, such as HaoYouPage, can refresh its
        // texts while this page still exists.
        if (BackCallback != null) BackCallback();

        GameObject.Destroy(this.gameObject);
    }

    public System.Action BackCallback;
}
