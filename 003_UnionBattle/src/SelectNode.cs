/*
 * A list item that shows one novice reward card for the player to choose. SetData stores the
 * reward and the selection callback. Start2 then looks the card up in
 * GameDataMng.GameInfo.CardAllInfo by CardID and builds the frame, the card background and image,
 * a select button wired to the callback, one star per grade and the name and stat text. SetData
 * must run before Start2, because Start2 dereferences _rewardInfo. Each stat grade letter is
 * coloured by the static GetDataSegment.
 */
using System;
using UnityEngine;

public class SelectNode : UIListItemContainer
{
    private NoviceReward _rewardInfo;
    private Action _selectCallBack;
    private CardOrgAttr _cardInfo;

    /// <summary>
    /// Colour tags placed before a grade letter; the B, A, S order matches the indexes
    /// GetDataSegment uses.
    /// </summary>
    private static readonly string[] Colors = new[]
    {
        "[#007bbb]", //B
        "[#be6ffb]", //A
        "[#ffb400]"  //S
    };

    public void SetData(NoviceReward info, Action selectCallBack)
    {
        _rewardInfo = info;
        _selectCallBack = selectCallBack;
    }

    public override void Start2()
    {
        base.Start2();
        _cardInfo = GameDataMng.GameInfo.CardAllInfo[_rewardInfo.CardID];

        Goblin goblin = Goblin.CreateSimple(transform, Vector3.back / 5, "NoviceTask/kuang");
        goblin.transform.localScale = new Vector3(0.98f, 0.98f, 1);

        //添加卡片
        float shape = 23.5f;
        // The source rect trims shape from the top and bottom of the background: y starts at 23.5
        // and the height is 256 - 2 * 23.5 = 209.
        Goblin card = Goblin.CreateSimple(goblin.transform, new Vector3(0, 28.18074f, 2), "CardBG/" + _cardInfo.ImageBg,
            new Rect(67, shape, 127, 256 - 2 * shape));
        card.transform.localScale = new Vector3(1.536213f, 1.536213f, 1);

        // Certain card IDs get their own crop of the card image; all others use x 67, y 0, 127 by
        // 209. Card 4003 takes a larger 143 by 232 crop and is scaled to 0.9 below.
        var rect = _cardInfo.ID == 2026 ? new Rect(94f, 27f, 127f, 209f) :
            _cardInfo.ID == 2025 ? new Rect(67f, 0f, 140f, 209f) :
            _cardInfo.ID == 2016 ? new Rect(67f, 23.5f, 127f, 209f) :
            _cardInfo.ID == 3013 ? new Rect(67f, 11f, 127f, 209f) :
            _cardInfo.ID == 3014 ? new Rect(67f, 9.4f, 127f, 209f) :
            _cardInfo.ID == 4003 ? new Rect(73f, 5.8f, 143f, 232f) :
            _cardInfo.ID == 4005 ? new Rect(67f, 18, 127f, 209f) :
            _cardInfo.ID == 4004 ? new Rect(67f, 11f, 127f, 209f) :
            new Rect(67, 0, 127, 209);

        Goblin cardicon = Goblin.CreateSimple(card.transform, Vector3.back, "Cards/" + _cardInfo.Image, rect);
        if (_cardInfo.ID == 4003)
        {
            cardicon.transform.localScale = new Vector3(0.9f, 0.9f, 1);
        }

        StateButton btn_select = ComUICtrl.CreateStateButton(gameObject,
            new Vector3(0f, -56.5f, -2f), "CommonBtnUI/botton",
            _selectCallBack, MLString.XUAN_ZE, FontSize.None, 100);
        var changeBtn = btn_select.gameObject.AddComponent<ChangeStateButton>();
        changeBtn.SetFucUpdate(() => 1, 0.4f, 3);
        //添加星标
        CreateStars(goblin.transform);

        // 创建文本
        CreateText(goblin.gameObject);
    }

    private void CreateStars(Transform parent)
    {
        float posX = -14.64669f;
        // Stars start at x -14.65 and are spaced 8 apart, so grade 3 places them at -14.65, -6.65
        // and 1.35; a grade of 0 or less draws none.
        for (int i = 0; i < _cardInfo.Grade; i++)
        {
            Goblin.CreateSimple(parent,
                new Vector3(posX, 0, -1), "CardGroupItem/Star2");

            posX += 8;
        }
    }

    private void CreateText(GameObject parent)
    {
        // up is the x offset of each value from its label: 20 for EN, 14.7 otherwise.
        float up;
        if (GameConfig.Language == LanguageType.EN)
        {
            up = 20;
        }
        else
        {
            up = 14.7f;
        }

        ComUICtrl.CreatText(parent, new Vector3(0, -11.65f, -1), "Name", _cardInfo.Name);

        // The attack, defense and HP rows sit 9 units apart, at y -20.65, -29.65 and -38.65, and
        // each value becomes a child of its label.
        var txt = ComUICtrl.CreatText(parent, new Vector3(-10f, -20.65f, -1), "Attack", MLString.GONG_JI,
            Color.white, FontSize.None, SpriteText.Anchor_Pos.Middle_Left);
        GetDataSegment(txt.gameObject, _rewardInfo.Attack, up);

        txt = ComUICtrl.CreatText(parent, new Vector3(-10f, -29.65f, -1), "Name", MLString.FANG_YU,
            Color.white, FontSize.None, SpriteText.Anchor_Pos.Middle_Left);
        GetDataSegment(txt.gameObject, _rewardInfo.Defense, up);

        txt = ComUICtrl.CreatText(parent, new Vector3(-10f, -38.65f, -1), "Name", MLString.SHENG_MING,
            Color.white, FontSize.None, SpriteText.Anchor_Pos.Middle_Left);
        GetDataSegment(txt.gameObject, _rewardInfo.HP, up);
    }

    public static SpriteText GetDataSegment(GameObject parent, string level, float xRight)
    {
        // The comparison ignores case: "b" takes Colors[0], "a" takes Colors[1], and anything
        // else, including "S", takes Colors[2]. The letter keeps its original case after the tag,
        // so "a" becomes "[#be6ffb]a". A null level throws.
        string color = level.ToUpper().Equals("B") ? Colors[0] : (level.ToUpper().Equals("A") ? Colors[1] : Colors[2]);
        var txt = ComUICtrl.CreatText(parent, new Vector3(xRight, 0.2510815f, 0), "Name", color + level,
            Color.white, FontSize.SML, SpriteText.Anchor_Pos.Middle_Left);
        return txt;
    }
}
