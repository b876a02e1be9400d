/*
 * Renders one row of a reward-exchange list: the first known item of a YunLiangRewardConfig, its
 * price, how many exchanges are left, and an exchange button. Start2 builds the background and
 * calls CreateUIs to make the widgets, so it must run before FillUIs, which writes to those
 * widgets. FillUIs stores the key and config and fills in the texts. The button callback checks
 * the same limits again and then sends the key to WebRequestHelper.UnionGetZiZhongReward. The
 * reply refreshes the parent TransRankPanel, and a success opens a BaoXiang.
 */
using UnityEngine;
using System.Collections.Generic;


class TransRewardItem : UIListItemContainer
{
    TransRankPanel _parent;
    Goblin _gbBg;
    TexButton _getBtn;
    SpriteText _needText;

    int _key;
    SpriteText _itemDescr;
    SpriteText _itemName;
    int _alreadyTime;
    SpriteText _leftTime;
    YunLiangRewardConfig _rewardConfig;

    /// <summary>
    /// Found on the first use by walking up from this object, then cached in _parent.
    /// </summary>
    TransRankPanel Parent => _parent ?? (_parent = PageBase.GetParent<TransRankPanel>(gameObject));

    public override void Start2()
    {
        base.Start2();
        _gbBg = Goblin.CreateSimple(transform, UnityEngine.Vector3.zero, "ListSource/liebiao_item", null, GBE_Anchor.TopLeft);
        CreateUIs(_gbBg.gameObject);
    }

    void CreateUIs(GameObject parent)
    {
        _needText = ComUICtrl.CreatText(parent,  new UnityEngine.Vector3(-32.5f, -11f, -1f), "Condition", string.Empty, UnityEngine.Color.white, FontSize.SML, SpriteText.Anchor_Pos.Middle_Left, SpriteText.Alignment_Type.Left, 100, 0);

        // In English the description text gets a -2.4 value as the last argument of CreatText, and
        // 0 otherwise.
        float yiPos = 0;
        if (GameConfig.Language == LanguageType.EN)
        {
            yiPos -= 2.4f;
        }
        _itemDescr = ComUICtrl.CreatText(parent, new UnityEngine.Vector3(-32.5f, 2.6f, -1f), "ItemDescr", string.Empty, UnityEngine.Color.white, FontSize.SML, SpriteText.Anchor_Pos.Middle_Left, SpriteText.Alignment_Type.Left, 90, yiPos);
        _itemName = ComUICtrl.CreatText(parent, new UnityEngine.Vector3(-28f, 14.2f, -1f), "ItemName", string.Empty, UnityEngine.Color.white, FontSize.SML, SpriteText.Anchor_Pos.Middle_Left, SpriteText.Alignment_Type.Left, 100, 0);
        _leftTime = ComUICtrl.CreatText(parent, new UnityEngine.Vector3(57.5f, 14.2f, -1f), "ItemName", string.Empty, UnityEngine.Color.white, FontSize.SML, SpriteText.Anchor_Pos.Middle_Right, SpriteText.Alignment_Type.Left, 100, 0);

        _getBtn = ComUICtrl.CreateTexButton(parent, new UnityEngine.Vector3(41f, -11.3f, 0) + new UnityEngine.Vector3(0, 0, -1.0f), null, MLString.DuiHuan, "CommonBtnUI/button_H", SpriteText.Anchor_Pos.Middle_Center, SpriteText.Alignment_Type.Center, FontSize.None, 30, false);
        _getBtn.ButtonCallBack = delegate ()
        {
            // These are the same two conditions FillUIs uses to gray the button, so a press on a
            // gray button shows the reason and sends no request.
            if (_alreadyTime >= _rewardConfig.Count)
            {
                ComUICtrl.CreatePopTip(MLString.UnionTransport_DuiHuanExhaust);
                return;

            }
            else if (GameDataMng.UserInfo.Union.UnionMember.BuyZiZhong < _rewardConfig.Price)
            {
                ComUICtrl.CreatePopTip(MLString.UnionTransport_LackOfZiZhong);
                return;
            }
            WebRequestHelper.UnionGetZiZhongReward((msg) =>
            {
                // Runs for every reply, before the result is checked.
                Parent.RefreshZiZhongInfo();

                string result = (string)msg["result"];
                if (result == "Succeed")
                {
                    var bx = ComUICtrl.CreateComponent<BaoXiang>(Parent.transform, new Vector3(0, 0, -220f));
                    // The chest gets the reward and Parent.SetRewardState as its callback.
                    bx.SetData(_rewardConfig.Reward, Parent.SetRewardState);
                }
                else
                {
                    // Any result other than "Succeed" only shows this tip.
                    ComUICtrl.CreatePopTip(MLString.UnionTransport_ZiZhong_Refreshed);
                }
            }, _key);
        };
    }

    /// <summary>
    /// Refills the row with the stored key and config, so FillUIs must have been called at least
    /// once before this.
    /// </summary>
    public void SetState()
    {
        FillUIs(_key, _rewardConfig);
    }

    public bool FillUIs(int key, YunLiangRewardConfig rewardConfig)
    {
        _key = key;
        _rewardConfig = rewardConfig;

        // Only the first reward item that exists in GameInfo.Item is shown, because of the break
        // below, and its count is drawn as "x" plus the amount.
        if (_rewardConfig != null && _rewardConfig.Reward.Item != null)
        {
            foreach (KeyValuePair<int, int> i in _rewardConfig.Reward.Item)
            {
                OneItemInfo one;
                if (GameDataMng.GameInfo.Item.TryGetValue(i.Key, out one))
                {
                    _itemDescr.Text = one.Descr;
                    _itemName.Text = one.Name;
                    var item = ComUICtrl.CreateItem(_gbBg.gameObject, one, new UnityEngine.Vector3(-49f, 0, -1f));

                    ComUICtrl.CreateNumSprite(item.gameObject, new Vector3(9.710551f, -8.323333f, -0.2f), "ImageNum/SignInNum", 14, NumberSprite.Align.Right).SetNumber("x" + i.Value);
                    break;
                }
            }
        }
        _needText.Text = string.Format(MLString.UnionTransport_ZiZhong_CommonNeeded, _rewardConfig.Price);

        // TryGetValue leaves _alreadyTime at 0 when the key is missing. For example, with Count 3
        // and _alreadyTime 1 the row shows 2 with the "available" colour tag; with _alreadyTime 3
        // it shows 0 with the other tag, then the colour goes back to white.
        GameDataMng.UserInfo.Union.ZiZhongGetCond.TryGetValue(key, out _alreadyTime);
        _leftTime.Text = string.Format(MLString.UnionTransport_KeDuiHuan, (_alreadyTime >= _rewardConfig.Count ? "[#ff0000]" : "[#00ff00]") + (_rewardConfig.Count - _alreadyTime) + "[#ffffff]");

        if (_alreadyTime >= _rewardConfig.Count || GameDataMng.UserInfo.Union.UnionMember.BuyZiZhong < _rewardConfig.Price) _getBtn.SetGray();
        else _getBtn.SetCommon();

        return true;
    }

}
