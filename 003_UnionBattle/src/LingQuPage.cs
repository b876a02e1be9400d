/*
 * Builds a page for one activity notice: a header with the notice title, a help image with the
 * notice description, and a scroll list with one reward row per entry in configs. Start finds the
 * notice by ID through the lazily cached NoticeInfo, sets the countdown from its end time, then
 * calls CreateOneNode for each config. CreateOneNode resets the x cursor and calls BuildDetails.
 * BuildDetails places each reward icon from left to right, and SetPos adds a "+" in front of every
 * icon after the first. The fields x_Start and isFirst are shared between rows, so rows must be
 * built one at a time.
 */
using UnityEngine;
using System.Collections.Generic;

internal class LingQuPage : PageBase
{

    /// <summary>
    /// Must be filled before Start runs. Rows follow the dictionary's enumeration order, and
    /// entries rejected by CreateOneNode are simply left out of the list.
    /// </summary>
    public Dictionary<int, DuiHuanConfig> configs;
    public SpriteText tabTip;
    /// <summary>
    /// Matched against each notice's ID to pick the title, description and end time shown here.
    /// </summary>
    public int ID;
    /// <summary>
    /// Gets the seconds left until the notice's ETime, counted from the user's current time.
    /// </summary>
    CountdownTimer timer = new CountdownTimer(); 

    private Activity.NoticeInfo noticeInfo;
    /// <summary>
    /// Looked up lazily by ID and cached. It stays null if no notice matches, and Start
    /// checks for that before using it.
    /// </summary>
    private Activity.NoticeInfo NoticeInfo
    {
        get
        {
            if (noticeInfo == null)
            {
                foreach (var a in GameDataMng.UserInfo.Activity.Notice)
                {
                    if (a.Value.ID == this.ID)
                    {
                        noticeInfo = a.Value;
                        break;
                    }
                }
            }
            return noticeInfo;
        }
    }

    public override int BG_Top_Y
    {
        get
        {
            return MAIN_TOP;
        }
    }

    public override void Start()
    {
        base.Start();
        if (NoticeInfo != null)
            timer.Seconds = NoticeInfo.ETime - GameDataMng.UserInfo.CurrentTime;

        Goblin gbd_TopBg = Goblin.CreateSimple(transform,new Vector3(0,50.15107f,-200),"DuiHuan/top_bg",null,GBE_Anchor.TopCenter);

        // Falls back to an empty title when no notice matches this ID.
        SpriteText sp = ComUICtrl.CreatText(gbd_TopBg.gameObject, new Vector3(1.38853f, 2.662579f, -1), "Title", NoticeInfo != null ? NoticeInfo.Title : string.Empty, Color.red, FontSize.BIG, SpriteText.Anchor_Pos.Middle, SpriteText.Alignment_Type.Left,100);

        // Reading .material gives this renderer its own material instance, so setting _OLColor to
        // white changes only this title.
        var mat = sp.GetComponent<MeshRenderer>().material;
        mat.SetColor("_OLColor", Color.white);



        GameObject DescrObj = ComUICtrl.CreateObj(this.gameObject, new Vector3(0, 20.05054f, -200), "DescrObj");

        Goblin help = Goblin.CreateSimple(DescrObj.transform, new Vector3(-44.96158f, 1.123214f, -1), "Help/newPlayerGuide1", new Rect(46, 0, 222, 250));
        help.transform.localScale = new Vector3(0.8564152f,0.8564152f,1);

        

        Goblin descrBg = Goblin.CreateSimple(DescrObj.transform, gbd_comm.DuiHuangKuang, new Rect(0, 0, 550, 140),"DescrBg",GBE_Anchor.TopCenter);
        descrBg.transform.localPosition = new Vector3( 6.166137f, -2.05544f); ;


        ComUICtrl.CreatText(descrBg.gameObject, new Vector3(-33.39991f, 0, -1), "Descr", NoticeInfo != null ? NoticeInfo.Descr : string.Empty, Color.white, FontSize.SML, SpriteText.Anchor_Pos.MidLeft, SpriteText.Alignment_Type.Left, 70,-1);

        // The list's position comes from BG_Botton_Y, converted from screen units by dividing by
        // UIManager.ScreenPos2LocalPos.
        UIScrollList theUiScrollList = CreateScrollList(-1.022093f, BG_Botton_Y / UIManager.ScreenPos2LocalPos, "ScrollList",130,true);
            theUiScrollList.spacingAtEnds = false;
            int index = 0;
            foreach (var data in configs)
            {
                var node = CreateOneNode(data.Value, index++);
                if (node != null)
                    theUiScrollList.AddItem(node.gameObject);
            }
    }

    /// <summary>
    /// Running x position of the next reward icon in the current row.
    /// </summary>
    float x_Start;
    float x_Dis = 22.3f;
    /// <summary>
    /// Every read advances the cursor by x_Dis before returning it. After the reset in
    /// CreateOneNode, reads give -46.49387, then -24.19387, then -1.89387.
    /// </summary>
    float X_Start { get { return x_Start += x_Dis; } }
    UIListItemContainer CreateOneNode(DuiHuanConfig config, int index)
    {
        // Configs with no source produce no row. Start skips the null result.
        if (config == null || config.source == null)
            return null;

        // Starts one step to the left, so the first X_Start read lands exactly on -46.49387.
        x_Start = -46.49387f - x_Dis;

        UIListItemContainer container = ComUICtrl.CreateComponent<UIListItemContainer>();

        Goblin nodeBg = Goblin.CreateSimple(container.transform, gbd_comm.DuiHuangKuang, new Rect(0, 0, 632, 156), "NodeBg", GBE_Anchor.TopCenter);
        nodeBg.transform.localPosition = Vector3.zero;

        BuildDetails(nodeBg.gameObject, config.reward);

        ImageButton btn = ComUICtrl.CreateImageButton(nodeBg.gameObject, new Vector3( 48.56673f,0,-2), "JiangLi/ling", null, string.Empty, SpriteText.Anchor_Pos.Middle, SpriteText.Alignment_Type.Right);
        btn.transform.localScale = new Vector3(0.7871585f, 0.7871585f,1);
        Goblin lingBg = Goblin.CreateSimple(btn.transform, new Vector3( 1.642807f, 0, 1), "JiangLi/ling_bg", null, GBE_Anchor.TopCenter);
       lingBg.transform.localScale = new Vector3(0.910072f,0.910072f,1);

        return container;
    }

    bool isFirst = true;
    /// <summary>
    /// Draws gold, then YuanBao, then items, equips and cards. Ids missing from the game tables are
    /// skipped and take no x position, because X_Start is only read inside each successful lookup.
    /// </summary>
    void BuildDetails(GameObject parent, bagReward bag, bool equalSign = false)
    {
        if (bag == null)
            return;

        if (bag.Gold > 0)
        {
            GameObject gold = ComUICtrl.CreateGold(parent, new Vector3(X_Start, 0), bag.Gold, FontSize.None);
                SetPos(gold, equalSign);
        }

        if (bag.YuanBao > 0)
        {
            GameObject YuanBao = ComUICtrl.CreateYuanBao(parent, new Vector3(X_Start, 0), bag.YuanBao, FontSize.None);
                SetPos(YuanBao, equalSign);
        }

        if (bag.Item != null)
        {
            foreach (var a in bag.Item)
            {
                OneItemInfo itemInfo;
                if (GameDataMng.GameInfo.Item.TryGetValue(a.Key, out itemInfo))
                {
                    var obj = ComUICtrl.CreateItem(parent, itemInfo, new Vector3(X_Start, 0), 0, FontSize.None);
                    SetPos(obj, equalSign);
                }
            }
        }

        if (bag.Equip != null)
        {
            foreach (var a in bag.Equip)
            {
                EquipOrgAttr ic;
                if (GameDataMng.GameInfo.Equip.TryGetValue(a.Key, out ic))
                {
                    var obj = ComUICtrl.CreateEquip(parent, ic, new Vector3(X_Start, 0), 0, FontSize.None);
                    SetPos(obj, equalSign);
                }
            }
        }

        if (bag.Card != null)
        {
            foreach (var a in bag.Card)
            {
                CardOrgAttr ic;
                if (GameDataMng.GameInfo.CardAllInfo.TryGetValue(a.Key, out ic))
                {
                    var obj = ComUICtrl.CreateWuJiang(parent, ic, new Vector3(X_Start, 0), 0, FontSize.None);
                    SetPos(obj, equalSign);
                }
            }
        }
        // Resets the flag so the next row's first icon again gets no "+".
        isFirst = true;
    }
    /// <summary>
    /// Shrinks each icon to 0.9. The first icon in a row gets an "=" only when equalSign is set,
    /// and each later icon gets a "+" placed 12.4 units to its left.
    /// </summary>
    void SetPos(GameObject obj, bool equalSign = false)
    {
        obj.transform.localScale = new Vector3(.9f, 0.9f, 1);
        if (isFirst)
        {
            if (equalSign)
                Goblin.CreateSimple(obj.transform, new Vector3(-12.4f,0,-5),"DuiHuan/=");
            isFirst = false;
        }
        else
        {
            Goblin.CreateSimple(obj.transform, new Vector3(-12.4f, 0, -5), "DuiHuan/+");
        }
    }
}
