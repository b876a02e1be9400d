/*
 * Shows a box item with its icon, its name and two buttons, one to open it and one to put it in
 * the bag. SetData must run before Start, because Start reads _itemInfo. Opening first checks that
 * the user holds the matching key item, then asks the server to open one box and shows one
 * BaoXiang result panel per reward. Without a key, or when the box goes to the bag, a tip is shown
 * and the panel closes at once; every path ends by running _next and destroying the panel.
 */
using System.Collections.Generic;
using LitJson;
using UnityEngine;

internal class BaoXiangPanel : MyPanelBase
{
    /// <summary>
    /// Set by SetData from the game item table and read by Start, both button callbacks and the
    /// reward flow.
    /// </summary>
    private OneItemInfo _itemInfo;
    /// <summary>
    /// The continuation handed over by the caller and run when this panel closes.
    /// </summary>
    private System.Action _next;

    /// <summary>
    /// The frame that holds the icon, text and buttons; it is destroyed on its own when the server
    /// answers, so only the reward panels stay visible.
    /// </summary>
    private Goblin _kuang;

    /// <summary>
    /// An unknown id is only logged, and neither field is assigned.
    /// </summary>
    public void SetData(int id, System.Action next)
    {
        try
        {
            _itemInfo = GameDataMng.GameInfo.Item[id];
            _next = next;
        }
        catch (KeyNotFoundException)
        {
            MyDebug.LogError("Wrong item ID : " + id);
        }
    }

    public override void Start()
    {
        base.Start();

        _kuang = Goblin.Create(transform, "kuang", new Vector3(0f,3.587023f,-1f),gbd_RenWu.baoxiang);
        CreateTitle(_kuang);

        Goblin _item = Goblin.CreateSimple(_kuang.transform, new Vector3(0f, 11.30367f, -1f),
            "DaoJu/" + _itemInfo.Image, null, GBE_Anchor.MiddleCenter);
        _item.transform.localScale = new Vector3(1.417842f, 1.417842f, 1f);

        // text
        ComUICtrl.CreatText(_kuang.gameObject, new Vector3(0f, -6.485703f, -1f), "baoxiang", _itemInfo.Name + "x1",
            Color.white, FontSize.None, SpriteText.Anchor_Pos.Middle_Center, SpriteText.Alignment_Type.left, 100f, 0f);
        TexButton openButton = ComUICtrl.CreateTexButton(
            _kuang.gameObject, new Vector3(-25f, -30f, -1f),
            OpenCallback, MLString.KAI_QI, "CommonBtnUI/button_H",
            SpriteText.Anchor_Pos.Middle_Center, SpriteText.Alignment_Type.center, FontSize.None, 30, false, 1f, -1.5f);
        // Registers the open button with the guide system for the box-opening step.
        GuidePage.CheckGuide(null, GuidePage.GuideType.Upgrade_OpenBox, openButton.Btn, null);
        ComUICtrl.CreateTexButton(
            _kuang.gameObject, new Vector3(25f, -30f, -1f),
            ToBagCallBack, MLString.FANG_RU_BEI_BAO, "CommonBtnUI/button_H",
            SpriteText.Anchor_Pos.Middle_Center, SpriteText.Alignment_Type.center, FontSize.None, 30, false, 1f, -1.5f);
    }

    /// <summary>
    /// Picks the heading by language: one image for Korean, another for English, and otherwise a
    /// four-cell sprite filled at cell indices 0 to 3.
    /// </summary>
    private static void CreateTitle(Goblin kuang)
    {
        if (GameConfig.Language == LanguageType.KR)
        {
            Goblin _gain = Goblin.CreateSimple(kuang.transform, new Vector3(0f, 36.28638f, -1f), "GainCardInfo/gong", null, GBE_Anchor.MiddleCenter);
            _gain.transform.localScale = new Vector3(0.8f, 0.8f, 1f);
        }
        else if (GameConfig.Language == LanguageType.EN)
        {
            Goblin _gain = Goblin.CreateSimple(kuang.transform, new Vector3(0f, 36.28638f, -1f), "GainCardInfo/Bao_bao", null, GBE_Anchor.MiddleCenter);
        }
        else
        {
            Goblin _gain = Goblin.Create(kuang.transform, "zi", new Vector3(0f, 36.28638f, -1f),gbd_GainCardInfo.HuoDe);
            _gain.SetCellTexture("GainCardInfo/gong", 0, 0, 0.5f);
            _gain.SetCellTexture("GainCardInfo/xi", 1, 0, 0.5f);
            _gain.SetCellTexture("GainCardInfo/txt_huo", 2, 0, 0.5f);
            _gain.SetCellTexture("GainCardInfo/txt_de", 3, 0, 0.5f);
        }
    }

    private void OpenCallback()
    {
        // Maps the box's item id to the id of the key item that opens it, so the box id needs an
        // entry in DaoJuMatchDic.
        DaoJuID id = DaoJuNode.DaoJuMatchDic[(DaoJuID) _itemInfo.ID];
        // The key counts only when the inventory has its id with a count above zero; ContainsKey
        // guards the indexer.
        if (GameDataMng.UserInfo.userItem.ContainsKey((int) id) && GameDataMng.UserInfo.userItem[(int) id] > 0)
        {
            // Asks for one box, count 1, to be opened for the current user; the reply arrives in
            // OnBaoXiangOpened.
            WebRequestHelper.OpenBaoXiang(GameDataMng.UserInfo.ID, _itemInfo.ID, 1, OnBaoXiangOpened);
        }
        else
        {
			// Two-line tip: the first line names the missing key item, and the second says the box
			// went to the bag.
			CreatePopTip<Tip>(new Vector3(0, 50f, 0)).SetData(string.Format(MLString.REN_WU_YAO_SHI_BU_ZU + "\n" + string.Format(MLString.TI_SHI_FANG_RU_BEI_BAO, _itemInfo.Name), GameDataMng.GameInfo.Item[(int) id].Name), 2.5f);
            _next();
            DestroySelf();
        }
    }

    /// <summary>
    /// Leaves the box unopened, shows the put-in-bag tip for 2.5 seconds, then hands control on and
    /// closes.
    /// </summary>
    private void ToBagCallBack()
    {
        CreatePopTip<Tip>(new Vector3(0, 50f, 0)).SetData(string.Format(MLString.TI_SHI_FANG_RU_BEI_BAO, _itemInfo.Name), 2.5f);
        _next();
        DestroySelf();
    }

    private void OnBaoXiangOpened(JsonData msg)
    {
        // One result panel is shown per reward entry, each after the previous one closes; after
        // the last (or at once when there are none) this panel is destroyed and _next runs once.
        Dictionary<int, bagReward> item = GameDataMng.JsonToObject<Dictionary<int, bagReward>>(msg["UpdateMsg"]);
        // Only the frame is removed, so this panel stays alive as the parent of the result panels.
        Destroy(_kuang.gameObject);
        ShowReward(new List<bagReward>(item.Values), 0);
    }

    /// <summary>
    /// Each BaoXiang panel gets a callback that shows index + 1. With two rewards: index 0 shows
    /// the first, its close shows index 1, and that close calls index 2, which is not below Count 2
    /// and so ends the chain.
    /// </summary>
    private void ShowReward(List<bagReward> rewards, int index)
    {
        if (index >= rewards.Count)
        {
            CloseAndNext();
            return;
        }
        var panel = CreatePanel<BaoXiang>(transform, new Vector3(0, 0, -365));
        panel.SetData(rewards[index], () => ShowReward(rewards, index + 1));
    }

    /// <summary>
    /// Destroys the panel before running _next, which is the reverse of the order in the other two
    /// exits.
    /// </summary>
    private void CloseAndNext()
    {
        DestroySelf();
        _next();
    }
}
