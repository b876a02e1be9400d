/*
 * Builds a page showing a title, a description with a recharge amount, a recharge button and a
 * grid of reward icons taken from the FirstCZ activity config. Start calls ShouChongDesc for the
 * header, then BuildDetails on a wall background. BuildDetails walks the bag's cards, gold,
 * YuanBao, items and equipment in that order, and each entry's position comes from the XStart and
 * YStart properties, which share the _cnt counter. Each Create helper draws an icon with a label
 * background and caption, adjusting offsets and scales for Thai and English.
 */
using UnityEngine;

class ShouChongPage : PageBase
{
    public SpriteText TabTip;
    int _cnt = 0;

    public override int BG_Top_Y { get { return PageBase.MAIN_TOP; } }

    /// <summary>
    /// Returns 1 when activity 19 is open and ShouchongLibao equals 1, otherwise -1.
    /// </summary>
    public static int CheckClickNum()
    {
        if (UserInfoUtils.IsActivityOpen(19)
            && GameDataMng.UserInfo.ShouchongLibao == 1)
        {
            return 1;
        }
        return -1;
    }
    public override void Start()
    {
        base.Start();
        ShouChongDesc();

        GameObject wallobj = ComUICtrl.CreateWallBg(base.gameObject, new Vector3(0, -34.58344f, 0), false, 330f);
        bagReward bag = GameDataMng.UserInfo.Activity.Config.FirstCZ;
        BuildDetails(wallobj, bag);
    }

    void ShouChongDesc()
    {
        GameObject TitleObj = ComUICtrl.CreateObj(base.gameObject, new Vector3(0, 0, -200f), "Title", false);

        Goblin Tab = Goblin.CreateSimple(TitleObj.transform, new Vector3(16.7f, 50, -1f), "JiangLi/font", null, GBE_Anchor.BottomCenter);
        Goblin.CreateSimple(Tab.transform, new Vector3(0, -4, 1), "JiangLi/font_bg", null, GBE_Anchor.BottomCenter);

        GameObject DescrObj = ComUICtrl.CreateObj(base.gameObject, new Vector3(0, 20.05054f, -200f), "DescrObj", false);

        Goblin cardSp = Goblin.CreateSimple(DescrObj.transform, new Vector3(-40.7f, 11.4186f, -1f), "Cards/tianxiangxiaoqiao", null, GBE_Anchor.BottomCenter);
        cardSp.transform.localScale = new Vector3(1.2f, 1.2f, 1f);
        int chongzhi = 25000;
        if (GameConfig.ThirdParty == ThirdPartyType.FH)
        {
            chongzhi = 25000;
        }
        // ShouChong_Desc_Null is used only when chongzhi is 0; otherwise the amount is formatted
        // into ShouChong_Desc.
        ComUICtrl.CreatText(TitleObj.gameObject, new Vector3(-24f, 24.5f, -1f), "Descr", chongzhi == 0 ? MLString.ShouChong_Desc_Null : string.Format(MLString.ShouChong_Desc, chongzhi),
        Color.white, FontSize.SML, SpriteText.Anchor_Pos.Middle_Left, SpriteText.Alignment_Type.Left, 85f, -1f, true);

        TexButton btn = ComUICtrl.CreateTexButton(TitleObj.gameObject, new Vector3(43.13242f, 7f, -1f), MainMenuMeths.Inst.SetChongZhi,
            MLString.CHONG_ZHI, "CommonBtnUI/button_H", SpriteText.Anchor_Pos.Middle_Center,
            SpriteText.Alignment_Type.Center, FontSize.None, 30, false, 1f, -1.5f);
        btn.transform.localScale = new Vector3(0.8f, 0.8f, 1f);
        btn.spriteText.LocalScale = new Vector3(1.5f, 1.5f, 1);
        var cb = btn.gameObject.AddComponent<ChangeImageButton>();
        cb.SetFucUpdate(() => 1, 0.4f, 5);
    }

    float _xStart = -85f;
    float _xDis = 41.5f;
    /// <summary>
    /// Each read advances _cnt and returns the next slot's x; e.g. reads 1-3 give -43.5, -2, 39.5,
    /// then read 4 restarts at -43.5 and read 7 gives 81, so rows after the first are not capped at
    /// three.
    /// </summary>
    float XStart
    {
        get
        {
            _cnt ++;
            if (_cnt < 4)
                return _xStart += _xDis;
            else
                return _xStart = -85f + (_cnt - 3) * _xDis;
        }
    }

    float _yStart = 15f;
    float _yDis = -26f;

    /// <summary>
    /// Reads _cnt without changing it, giving 15 for the first three slots and -11 afterwards; it
    /// is correct only because XStart is evaluated first in each Vector3 argument list.
    /// </summary>
    float YStart
    {
        get
        {
            if (_cnt > 3) return _yStart + _yDis;
            return _yStart;
        }
    }

    void BuildDetails(GameObject parent, bagReward bag)
    {
        // A null bag draws nothing.
        if (bag == null) return;
        if (bag.Card != null)
        {
            foreach(var pair in bag.Card)
            {
                CardOrgAttr cardInfo;
                // Ids missing from the config are skipped without reading XStart, so they use up
                // no slot.
                if (GameDataMng.GameInfo.CardAllInfo.TryGetValue(pair.Key, out cardInfo))
                {
                    CreateWuJiang(parent, cardInfo, pair.Value, new Vector3(XStart, YStart, -1f));
                }
            }
        }

        // Gold and YuanBao get a slot only when positive.
        if (bag.Gold > 0)
        {
            CreateGold(parent, bag.Gold, new Vector3(XStart, YStart, -1f));
        }

        if (bag.YuanBao > 0)
        {
            CreateYuanBao(parent, bag.YuanBao, new Vector3(XStart, YStart, -1f));
        }

        if (bag.Item != null)
        {
            foreach (var pair in bag.Item)
            {
                OneItemInfo info;
                if (GameDataMng.GameInfo.Item.TryGetValue(pair.Key, out info))
                {
                    CreateItem(parent, info, pair.Value, new Vector3(XStart, YStart, -1f));
                }
            }
        }

        if (bag.Equip != null)
        {
            foreach (var pair in bag.Equip)
            {
                EquipOrgAttr info;
                if (GameDataMng.GameInfo.Equip.TryGetValue(pair.Key, out info))
                {
                    CreateEquip(parent, info, pair.Value, new Vector3(XStart, YStart, -1f));
                }
            }
        }
    }

    /// <summary>
    /// Draws a frame, a scaled coin icon and a label background offset below it holding the
    /// formatted amount.
    /// </summary>
    void CreateGold(GameObject parent, int gold, Vector3 pos)
    {
        Goblin bg = Goblin.CreateSimple(parent.transform, pos, "HuoDong/xiaofange_1", null, GBE_Anchor.BottomCenter);

        Goblin p = Goblin.CreateSimple(bg.transform, new Vector3(0, 0, -1), "DaoJu/YinLiang", null, GBE_Anchor.BottomCenter);
        p.transform.localScale = new Vector3(0.6565357f, 0.6565357f, 1f);

        var offset = 12f;
        // Thai uses a smaller x offset for the label background.
        if (GameConfig.Language == LanguageType.TH)
        {
            offset = 6.3591f;
        }
        var ts = ComUICtrl.CreateAsyncTextureSprite(bg.gameObject, new Vector3(offset, -8, -1f), "JiangLi/txtbg", null);
        ts.transform.localScale = new Vector3(1, 0.8f, 1);
        SpriteText txt = ComUICtrl.CreatText(ts.gameObject, Vector3.back, "descr", string.Format(MLString.HUO_DE_TONG_QIAN_1, gold), Color.white, FontSize.None,
            SpriteText.Anchor_Pos.Middle_Center, SpriteText.Alignment_Type.Left, 100, 0, true);
        txt.transform.localScale = new Vector3(1, 1.25f, 1);
        if (GameConfig.Language == LanguageType.EN)
        {
            // English shrinks the caption to 0.8, turning (1, 1.25, 1) into (0.8, 1, 0.8).
            txt.transform.localScale *= 0.8f;
        }
    }

    /// <summary>
    /// Same layout as CreateGold with the YuanBao icon and format; the gold parameter carries the
    /// YuanBao amount.
    /// </summary>
    void CreateYuanBao(GameObject parent, int gold, Vector3 pos)
    {
        Goblin bg = Goblin.CreateSimple(parent.transform, pos, "HuoDong/xiaofange_1", null, GBE_Anchor.BottomCenter);

        Goblin p = Goblin.CreateSimple(bg.transform, new Vector3(0, 0, -1), "DaoJu/YuanBao", null, GBE_Anchor.BottomCenter);
        p.transform.localScale = new Vector3(0.6565357f, 0.6565357f, 1f);

        var offset = 12f;
        if (GameConfig.Language == LanguageType.TH)
        {
            offset = 6.3591f;
        }
        var ts = ComUICtrl.CreateAsyncTextureSprite(bg.gameObject, new Vector3(offset, -8, -1f), "JiangLi/txtbg", null);
        ts.transform.localScale = new Vector3(1, 0.8f, 1);
        SpriteText txt = ComUICtrl.CreatText(ts.gameObject, Vector3.back, "descr", string.Format(MLString.YuanBao_Num, gold), Color.white, FontSize.None,
            SpriteText.Anchor_Pos.Middle_Center, SpriteText.Alignment_Type.Left, 100, 0, true);
        txt.transform.localScale = new Vector3(1, 1.25f, 1);
        if (GameConfig.Language == LanguageType.EN)
        {
            txt.transform.localScale *= 0.8f;
        }
    }

    /// <summary>
    /// Uses a scaled card widget instead of the frame; the caption joins name, "X" and count, e.g.
    /// a count of 2 gives the name followed by "X2".
    /// </summary>
    void CreateWuJiang(GameObject parent, CardOrgAttr cardInfo, int num, Vector3 pos)
    {
        GameObject obj = ComUICtrl.CreateObj(parent, pos, "WuJiangObj", false);
        var item = ComUICtrl.CreateComponent<CardCommon>(obj.transform, Vector3.zero);
        item.Init(GameInfoHelp.getOneCardInfo(cardInfo), true, false);
        item.transform.localScale = new Vector3(0.7353f, 0.7353f, 1f);

        var offset = 12f;
        if (GameConfig.Language == LanguageType.TH)
        {
            offset = 6.3591f;
        }
        var ts = ComUICtrl.CreateAsyncTextureSprite(obj.gameObject, new Vector3(offset, -8, -1f), "JiangLi/txtbg", null);
        ts.transform.localScale = new Vector3(1, 0.8f, 1);
        SpriteText txt = ComUICtrl.CreatText(ts.gameObject, Vector3.back, "descr", cardInfo.Name + "X" + num, Color.white, FontSize.None,
            SpriteText.Anchor_Pos.Middle_Center, SpriteText.Alignment_Type.Left, 100, 0, true);
        txt.transform.localScale = new Vector3(1, 1.25f, 1);
        if (GameConfig.Language == LanguageType.EN)
        {
            txt.transform.localScale *= 0.8f;
        }
    }

    /// <summary>
    /// Same layout as CreateWuJiang but with an EquipBase panel built from the equipment's info.
    /// </summary>
    void CreateEquip(GameObject parent, EquipOrgAttr equipInfo, int num, Vector3 pos)
    {
        GameObject obj = ComUICtrl.CreateObj(parent, pos, "EquipObj", false);
        EquipBase item = MyPanelBase.CreatePanel<EquipBase>(obj.transform, Vector3.zero);
        item.Init(GameInfoHelp.GetOneEquipInfo(equipInfo));
        item.transform.localScale = new Vector3(0.7353f, 0.7353f, 1f);

        var offset = 12f;
        if (GameConfig.Language == LanguageType.TH)
        {
            offset = 6.3591f;
        }
        var ts = ComUICtrl.CreateAsyncTextureSprite(obj.gameObject, new Vector3(offset, -8, -1f), "JiangLi/txtbg", null);
        ts.transform.localScale = new Vector3(1, 0.8f, 1);
        SpriteText txt = ComUICtrl.CreatText(ts.gameObject, Vector3.back, "descr", equipInfo.Name + "X" + num, Color.white, FontSize.None,
            SpriteText.Anchor_Pos.Middle_Center, SpriteText.Alignment_Type.Left, 100, 0, true);
        txt.transform.localScale = new Vector3(1, 1.25f, 1);
        if (GameConfig.Language == LanguageType.EN)
        {
            txt.transform.localScale *= 0.8f;
        }
    }

    /// <summary>
    /// Builds the icon path from "DaoJu/" plus itemInfo.Image and uses a smaller icon scale and
    /// label offsets (8, or 4.70768 in Thai) than the other helpers.
    /// </summary>
    void CreateItem(GameObject parent, OneItemInfo itemInfo, int num, Vector3 pos)
    {
        Goblin bg = Goblin.CreateSimple(parent.transform, pos, "HuoDong/xiaofange_1", null, GBE_Anchor.BottomCenter);

        Goblin p = Goblin.CreateSimple(bg.transform, new Vector3(0, 0, -1), "DaoJu/" + itemInfo.Image, null, GBE_Anchor.BottomCenter);
        p.transform.localScale = new Vector3(0.5769898f, 0.5769898f, 1f);

        var offset = 8f;
        if (GameConfig.Language == LanguageType.TH)
        {
            offset = 4.70768f;
        }
        var ts = ComUICtrl.CreateAsyncTextureSprite(bg.gameObject, new Vector3(offset, -8, -1f), "JiangLi/txtbg", null);
        ts.transform.localScale = new Vector3(1, 0.8f, 1);
        SpriteText txt = ComUICtrl.CreatText(ts.gameObject, Vector3.back, "descr", itemInfo.Name + "X" + num, Color.white, FontSize.None,
            SpriteText.Anchor_Pos.Middle_Center, SpriteText.Alignment_Type.Left, 100, 0, true);
        if (GameConfig.Language == LanguageType.TH)
        {
            // Replaces the background scale set above, narrowing it to 0.9 wide in Thai only.
            ts.transform.localScale = new Vector3(0.9f, 0.8f, 1);
        }
        txt.transform.localScale = new Vector3(1, 1.25f, 1);
        if (GameConfig.Language == LanguageType.EN)
        {
            txt.transform.localScale *= 0.8f;
        }
    }
}
