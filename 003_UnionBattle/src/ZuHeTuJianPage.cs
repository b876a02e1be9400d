/*
 * Lists card combinations from game data, switching between claimed ones and ones that are partly
 * or fully collected but unclaimed. getThePhotoState classifies each combination from the user's
 * owned cards. CreatPhotoListInfo rebuilds the whole list for the current view and links the first
 * six proxy items. Each item's finish action requests the reward. On success, a tip built with
 * getPhotoCompleteTipStr is shown and the list is rebuilt with the same filter.
 */
using UnityEngine;
using System.Collections.Generic;


class ZuHeTuJianPage : PageBase
{
    /// <summary>
    /// How many of a combination's cards the user owns: none, some or all.
    /// </summary>
    public enum PhotoCompleteState
    {
        Zero = 0,
        Half = 1,
        Full = 2
    }

    string[] btnNames = new string[] { MLString.YiWanCheng, MLString.ZU_HE };
    ImageButton changeListBtn;
    /// <summary>
    /// 0 shows unclaimed combinations and 1 shows claimed ones. The value also indexes btnNames for
    /// the toggle label.
    /// </summary>
    int curState = 0;
    UIScrollList PhotoList;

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
        var title_y = -200;

        PhotoList = CreateScrollList(89.82191f, BG_Botton_Y / UIManager.ScreenPos2LocalPos, "PhotoList", 150, true);


        var title = ComUICtrl.CreateTitle2(gameObject, title_y, MLString.ZU_HE_TU_JIAN, string.Empty, null, MLString.FAN_HUI, DestroySelf);

        float desY = -0.3141f;


        // For Thai the toggle button gets a different vertical offset. For English, below, its
        // label moves and the button shrinks.
        if (GameConfig.Language == LanguageType.TH)
        {
            desY = 0.0572f;
        }


        var leftBtn = ComUICtrl.CreateTexButton(title.gameObject, new Vector3(-50.3135f, desY),
            null, MLString.YiWanCheng, "CommonBtnUI/half_button", SpriteText.Anchor_Pos.Middle_Center, SpriteText.Alignment_Type.Center, FontSize.SHI, 30, false, 1f, -1.5f);

        leftBtn.ButtonCallBack = () =>
        {
            // Flips between 0 and 1 and rebuilds the list with the matching filter.
            curState = curState == 0 ? 1 : 0;
            leftBtn.Text = btnNames[curState];
            CreatPhotoListInfo(curState == 1);
        };
        leftBtn.Btn.texture.transform.Rotate(0, 180, 0);
        if (GameConfig.Language == LanguageType.EN)
        {
            leftBtn.spriteText.transform.localPosition = new Vector3(-0.7531385f, 0.4150184f, -1);
            leftBtn.transform.localScale = new Vector3(0.91f, 0.91f, 1);
        }
        else
        {
            leftBtn.spriteText.transform.localPosition = new Vector3(-3.2827f, 0.4150184f, -1);
        }
        CreatPhotoListInfo(false);

    }
    void CreatPhotoListInfo(bool bComplete)
    {
        PhotoList.ClearList(true);
        clearInitAction();

        int max = 0;
        // Read after the clear, so it marks where this build's items start in the list.
        int sameCount = PhotoList.Count;
        // Six slots, reused in turn through max % 6 and passed by reference to each new item.
        IUIListObject[] itemSameArr = new IUIListObject[6];

        List<KeyValuePair<PhotoInfo_m, bool>> infoList = new List<KeyValuePair<PhotoInfo_m, bool>>();
        foreach (var info in GameDataMng.GameInfo.Iiiustrations)
        {
            infoList.Add(new KeyValuePair<PhotoInfo_m, bool>(
                info.Value, getThePhotoState(info.Value) == PhotoCompleteState.Full));
        }

        // Puts fully collected combinations first. List.Sort is not stable, so order within each
        // group is not kept.
        infoList.Sort((x, y) =>
        {
            if (x.Value == y.Value)
            {
                return 0;
            }
            if (x.Value)
            {
                return -1;
            }
            else
            {
                return 1;
            }
        });

        foreach (var item in infoList)
        {
            var photoInfo = item.Key;

            PhotoCompleteState state = getThePhotoState(photoInfo);
            bool canShow = false;
            // Zero-state combinations appear in neither view. A full combination moves to the
            // claimed view only once its ID is in illCompleted.
            if (bComplete)
            {
                // 完成的
                canShow = (state == PhotoCompleteState.Full) && GameDataMng.UserInfo.illCompleted.ContainsKey(photoInfo.ID);
            }
            else
            {
                // 未完成的
                canShow = state == PhotoCompleteState.Half ||
                    ((state == PhotoCompleteState.Full) && !GameDataMng.UserInfo.illCompleted.ContainsKey(photoInfo.ID));
            }

            if (canShow)
            {
                PhotoListItemWujiang listItem = PhotoListItemWujiang.CreateItem(photoInfo, ref itemSameArr[max % 6]);
                System.Action btn_afterFinish = () =>
                {
                    string tip = MLString.PHOTO_REWARD_FINISH +" :[#FF0000FF]" + photoInfo.Name + "[#FFFFFFFF]" + MLString.PHOTO_REWARD_GAIN;
                    Tip.CreatePopTip<Tip>(new Vector3(0, 50, 0)).SetData(tip + getPhotoCompleteTipStr(photoInfo), 2.5f);
                    CreatPhotoListInfo(bComplete);
                };
                listItem.finishAct = () =>
                {
                    // btn_afterFinish is passed directly. The reply-based callback also runs it
                    // when result is Succeed, and otherwise shows a not-enough tip.
                    WebRequestHelper.GetAwardForCollectCard(photoInfo.ID, btn_afterFinish, (msg) =>
                    {
                        FinishedPhotoCallBack(msg, btn_afterFinish);
                    });
                };

                PhotoList.AddProxyItem((UIListObjectProxy)listItem);
                max++;
            }
        }

        if (max != 0)
        {
            // Links at most six items, starting at sameCount. For example, if sameCount is 0 and
            // 10 items are shown, entries 0 to 5 are linked.
            max = sameCount;
            for (; max < sameCount + 6 && max < PhotoList.Count; max++)
            {
                UIListObjectProxy item = (UIListObjectProxy)PhotoList.GetItem(max);
                if (item != null)
                {
                    item.LinktoImp();
                }
            }

            PhotoList.ScrollListTo(0);
        }
        else
        {
            ComUICtrl.CreatListNoItemTip(MLString.MEI_YOU_WU_JIANG, PhotoList, 0, false);
        }
    }


    void FinishedPhotoCallBack(LitJson.JsonData msg, System.Action nextAction)
    {
        if ((string)msg["result"] == "Succeed")
        {
            nextAction();
        }
        else
        {
            Tip.CreatePopTip<Tip>(new Vector3(0, 50, 0)).SetData(MLString.PHOTO_CONDITION_NOTENOUGH, 2.5f);

        }
    }

    public static string getPhotoCompleteTipStr(PhotoInfo_m photoInfo)
    {
        string tip = string.Empty;
        // Returns an empty string when RewardID has no entry. Otherwise it appends one label and
        // amount for each positive reward field, in a fixed order.
        if (GameDataMng.GameInfo.BagReward.ContainsKey(photoInfo.RewardID))
        {
            var reward = GameDataMng.GameInfo.BagReward[photoInfo.RewardID];
            if (reward.AttackNumMax > 0)
            {
                tip += MLString.PHOTO_REWARD_JUNLING
                    + reward.AttackNumMax.ToString();
            }
            if (reward.EnergyMax > 0)
            {
                tip += MLString.PHOTO_REWARD_TILI +
                    reward.EnergyMax.ToString();
            }
            if (reward.MaxCardNum > 0)
            {
                tip += MLString.PHOTO_REWARD_KABAO + reward.MaxCardNum.ToString();
            }
            if (reward.Gold > 0)
            {
                tip += MLString.TONG_QIAN + "+" + reward.Gold;
            }
            if (reward.YuanBao > 0)
            {

                tip += MLString.YUAN_BAO + "+" + reward.YuanBao;
            }
        }
        return tip;
    }

    public static PhotoCompleteState getThePhotoState(PhotoInfo_m photoInfo)
    {
        List<int> idList = photoInfo.getPhotoIdList();
        // Both flags start true and are cleared by owned or missing cards. Owning cards 1 and 3 of
        // cards 1, 2 and 3 clears both and gives Half. An empty ID list leaves both true and
        // returns Zero, because hasZero is checked first.
        bool hasZero = true;
        bool hasFull = true;
        foreach (var id in idList)
        {
            if (GameDataMng.UserInfo.userHasBeenCards.ContainsKey(id))
            {
                hasZero = false;
            }
            else
            {
                hasFull = false;
            }
        }
        if (hasZero)
        {
            return PhotoCompleteState.Zero;
        }
        if (hasFull)
        {
            return PhotoCompleteState.Full;
        }
        return PhotoCompleteState.Half;
    }
}
