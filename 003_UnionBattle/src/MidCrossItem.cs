/*
 * Builds one entry of a scrolling list of mid maps. Each entry has a name button, six stage
 * circles, a movable flag and, once the boss stage is cleared, an icon for claiming energy.
 * CurMidStage must be set before Start2, because its setter fixes EnableCount and Start2 relies on
 * it. Start2 reads it while building the circles and in Perfect. Clicks on the circles go to
 * CircleBtnCallback, and a successful energy claim calls ResetEnergy so that the owner can refresh
 * its energy display.
 */
using LitJson;
using System;
using System.Collections.Generic;
using UnityEngine;

internal class MidCrossItem : UIListItemContainer
{
    private const string MainPath = "RenWu/";
    private Goblin flag;

    public Action ResetEnergy;

    private Dictionary<int, OneStageInfo> curMidStage;
    public Dictionary<int, OneStageInfo> CurMidStage
    {
        get
        {
            return curMidStage;
        }
        set
        {
            // Setting the dictionary also counts the stages the player can currently enter. That
            // count decides how many circles are enabled, so assigning it after Start2 does not
            // change circles that already exist.
            curMidStage = value;
            int temp = 0;
            foreach (KeyValuePair<int, OneStageInfo> pair in curMidStage)
            {
                if (UserInfoUtils.isStageCrossingEnable(pair.Value.ID))
                {
                    ++temp;
                }
            }
            EnableCount = temp;
        }
    }

    public int HasItemDiscovered = 0;
    /// <summary>
    /// Stays 1 until CurMidStage is assigned.
    /// </summary>
    public int EnableCount = 1;
    public int ID;

    StateButton[] circleBtns = new StateButton[6];
    Goblin[] lines = new Goblin[6];
    public string CurName;
    public Action ResetParentList;

    TexButton leftBtn;
    TexButton rightBtn;
    private Action<int> circleBtnCallback;
    /// <summary>
    /// The getter swaps a null callback for a no-op, so SetCircleBtnState can always invoke it.
    /// </summary>
    public Action<int> CircleBtnCallback {
        get {
            if (circleBtnCallback == null) {
                circleBtnCallback = (int x) => {};
            }
            return circleBtnCallback;
        }
        set {
            circleBtnCallback = value;
        }
    }
    private int curIndex;
    /// <summary>
    /// Behaves as a click on the name button.
    /// </summary>
    public void OnClick()
    {
        leftBtn.ButtonCallBack();
    }

    public override void Start2()
    {
        base.Start2();
        leftBtn = ComUICtrl.CreateTexButton(gameObject, new Vector3(-50, 0, -1),
          () =>
          {
              UIScrollList scrollList = GetScrollList();
              if (scrollList.touchScroll)
              {
                  // This only works while the list allows touch scrolling. If this item is already
                  // snapped, or the snapped item is not a mid map, it scrolls to the previous
                  // index, for example from 3 to 2; otherwise it scrolls to this item's index.
                  if ((!(scrollList.SnappedItem is MidCrossItem)) || index == scrollList.SnappedItem.Index)
                  {
                      scrollList.ScrollToItem(index - 1);
                  }
                  else
                  {
                      scrollList.ScrollToItem(index);
                  }
              }

          },
          CurName, "CityFightUIInfo/cheng_3");

        leftBtn.spriteText.LocalScale = Vector3.one;
        leftBtn.spriteText.LocalPosition = new Vector3(0, -5.248032f, -1);

        // Perfect attaches its icon to leftBtn, so it must run after the button is created.
        Perfect();

        CreateCircles();
    }

    private void CreateCircles()
    {
        // The circles start at x -32.8071 and step by 13.12284, so the sixth lands at +32.8071 and
        // the row is centred.
        Vector3 pos = new Vector3(-32.8071f, -1.274933f, -1);
        for (int i = 0; i < 6; i++)
        {
            // The copy gives each lambda its own index; capturing i directly would hand every
            // lambda the final loop value.
            int temp = i;
            circleBtns[i] = ComUICtrl.CreateStateButton(gameObject, pos, GetCirclePath(i),
                () =>
                {
                    SetCircleBtnState(temp);
                }, string.Empty);

            // Only the first EnableCount circles are clickable and get a connecting line anchored
            // at their right edge.
            if (i < EnableCount)
            {
                lines[i] = Goblin.CreateSimple(circleBtns[i].transform, new Vector3(0, 0, 1), "RenWu/xian", null, GBE_Anchor.MiddleRight);
                circleBtns[i].controlIsEnabled = true;
            }
            else
            {
                circleBtns[i].controlIsEnabled = false;
            }
            pos.x += 13.12284f;

        }

    }
    /// <summary>
    /// Stores the index and notifies the owner first. It then sets every enabled circle to state 1
    /// and every disabled one to state 2, including the circle just clicked.
    /// </summary>
    public void SetCircleBtnState(int index)
    {
        curIndex = index;
        CircleBtnCallback(index);
        for (int i = 0; i < circleBtns.Length; i++)
        {
            StateButton cir = circleBtns[i];

            if (!cir.controlIsEnabled)
            {
                circleBtns[i].SetButtonState(2);
                continue;
            }
            cir.SetButtonState(1);

        }
    }
    private string GetCirclePath(int index)
    {
        // Only index / 5 enters the path, so indices 0 to 4 give "RenWu/state_0" and index 5 gives
        // "RenWu/state_1".
        return string.Format("RenWu/state_{0}", index / 5, GetState(index));
    }

    private int GetState(int index)
    {
        if (EnableCount <= 0)
        {
            return 1;
        }
        // With an EnableCount of 3, indices 0 to 2 give 0 and indices 3 to 5 give 1.
        return Math.Min(1, index / EnableCount);
    }

    public void SetFlagPos(int index)
    {
        // The flag is created on first use, one unit toward the camera from the chosen circle;
        // later calls only show it and move it.
        Vector3 v = circleBtns[index].transform.localPosition + Vector3.back;
        if (flag == null)
        {
            flag = Goblin.CreateSimple(transform, v, "TextureAnimations/RenWu/StageSelectIco/flag_1");
        }
        else
        {
            if (!flag.gameObject.activeSelf)
            {
                flag.gameObject.SetActive(true);
            }
            flag.transform.localPosition = v;
        }
    }

    public void DisableFlag()
    {
        if (flag == null)
        {
            return;
        }

        if (flag.gameObject.activeSelf)
        {
            flag.gameObject.SetActive(false);
        }
    }

    private void ShrinkEffect()
    {
    }

    /// <summary>
    /// Shows the perfect icon when the boss stage is complete and no other played stage is missing
    /// any of its three finds or its full completion. Stages never played are skipped. The first
    /// incomplete stage ends the scan, and bossInfo keeps the last completed boss seen before that
    /// point.
    /// </summary>
    private void Perfect()
    {
        bool midMap = false;
        bool find = false;
        OneStageCrossingInfo info = null;
        OneStageCrossingInfo bossInfo = null;
        foreach (KeyValuePair<int, OneStageInfo> pair in CurMidStage)
        {
            OneStageInfo stageInfo = pair.Value;
            if (GameDataMng.UserInfo.userCrossing.TryGetValue(stageInfo.ID, out info))
            {
                if (stageInfo.IsBossStage != 0 && info.Complete >= 100)
                {
                    midMap = true;
                    bossInfo = info;
                }
                else
                {
                    if (!(info.Find1 > 0 && info.Find2 > 0 && info.Find3 > 0 && info.Complete >= 100))
                    {
                        find = true;
                        break;
                    }
                }
            }
        }

        if (midMap && !find)
        {
            StateButton perfectIcon = ComUICtrl.CreateStateButton(leftBtn.gameObject, new Vector3(0, 0, -5), "RenWu/ok", null, string.Empty, FontSize.SML, 100, 1.67f, 2.26f);
            // IsRecovery 0 means the energy has not been claimed yet, so the icon pulses and
            // claims it when clicked.
            if (bossInfo.IsRecovery == 0)
            {
                perfectIcon.gameObject.AddComponent<ChangeStateButton>().SetFucUpdate(() => { return 1; }, 0.4f);

                perfectIcon.ButtonCallBack = () =>
                {
                    // The claim is refused when it would exceed the cap; for example, a recovery
                    // of 20 with energy at 90 and a maximum of 100 gives 110, which is over 100,
                    // so only a tip is shown.
                    if (GameDataMng.GameInfo.PerfectCrossRecovery + GameDataMng.UserInfo.Energy > GameDataMng.UserInfo.EnergyMax)
                    {
                        MyPanelBase.CreatePopTip<Tip>(new Vector3(0, 50, 0), null).SetData(MLString.TI_LI_CHONG_PEI, 2.5f);
                        return;
                    }
                    // After the server replies, the pulsing component is removed, the owner
                    // refreshes its energy and the icon is left in state 1 with no callback, so
                    // later clicks do nothing.
                    WebRequestHelper.PerfectCrossReward(bossInfo.ID, (JsonData msg) =>
                    {
                        MyPanelBase.CreatePopTip<Tip>(new Vector3(0, 50, 0), null).SetData(string.Format(MLString.HUI_FU_N_TI_LI, GameDataMng.GameInfo.PerfectCrossRecovery), 2.5f);
                        ChangeStateButton cs = perfectIcon.gameObject.GetComponent<ChangeStateButton>();
                        if (cs != null)
                        {
                            UnityEngine.Object.Destroy(cs);
                        }
                        if (ResetEnergy != null)
                        {
                            ResetEnergy();
                        }
                        perfectIcon.SetButtonState(1);
                        perfectIcon.ButtonCallBack = null;
                    });
                };
            }
            else
            {
                perfectIcon.ButtonCallBack = null;
            }

            // An icon whose reward was already claimed forwards its clicks to the name button's
            // current callback.
            if (perfectIcon.ButtonCallBack == null)
            {
                perfectIcon.ButtonCallBack = leftBtn.ButtonCallBack;
            }
        }
    }
}
