/*
 * Draws one union notice row: a background, the content, a title on a tip badge and the time as
 * year, month, day and hour. Start2 reads the data stored by setData, so setData must be called
 * first, or the empty default notice is drawn.
 */
using UnityEngine;
using System;

internal class UnionNoticeItem : UIListItemContainer
{

    UnionGongGaoItem data = new UnionGongGaoItem();
    public UnionNoticeItem()
        : base()
    {
    }
    public override void Start2()
    {
        base.Start2();
        
        Goblin back=   Goblin.Create(transform, "NodeBG", Vector3.zero, gbd_ZhuangBei.bg_Node);

        float mYOffset = 5f;
        // Content sits 5 units up by default and slightly lower for English; Korean uses a
        // top-centred, wider block instead.
        if (GameConfig.Language == LanguageType.EN)
        {
            mYOffset = -1.920746f;
        }
        if (GameConfig.Language == LanguageType.KR)
        {
            ComUICtrl.CreatText(back.gameObject, new Vector3(0, 10, -1), "Name", data.Content, Color.white, FontSize.None,
            SpriteText.Anchor_Pos.Upper_Center, SpriteText.Alignment_Type.Left,
            120f);
        }
        else
        {

            ComUICtrl.CreatText(back.gameObject, new Vector3(-58f, mYOffset, -1), "Name", data.Content, Color.white, FontSize.None,
                SpriteText.Anchor_Pos.Middle_Left, SpriteText.Alignment_Type.Left,
                100f);
        }
        Goblin bg1=  Goblin.Create(back.transform, "Msg/bg_tip", new Vector3(-32f, 15f, -1), gbd_Msg.bg_tip);

        ComUICtrl.CreatText(bg1.gameObject, new Vector3(0f, 0.5f, -1), "Title", data.Title, Color.white, FontSize.None,
          SpriteText.Anchor_Pos.Middle_Center, SpriteText.Alignment_Type.Left,
          100f);



        // Time is a Unix timestamp and minutes are dropped, so 14:45 shows hour 14.
        DateTime dt = MyTime.ConvertUnixTimeToDataTime(data.Time);
        ComUICtrl.CreatText(back.gameObject, new Vector3(24.65928f, 15f, -1), "Time",
            dt.Year + MLString.TIME_YEAR
            + dt.Month + MLString.TIME_MONTH
            + dt.Day + MLString.TIME_DAY
            + dt.Hour + MLString.TIME_HOUR,
            Color.green, FontSize.SHI,
            SpriteText.Anchor_Pos.Middle_Left, SpriteText.Alignment_Type.Left,
            100f);

    }

    public void setData(UnionGongGaoItem d)
    {
        data = d;
    }

}
