/*
 * Drives one row of the union member list and the action its button offers. fillUIs chooses the
 * button: dissolve or quit on the viewer's own row, banish on rows ranked below a viewer who may
 * dismiss, hidden otherwise. btnCallback confirms the action and sends the matching web request,
 * and a banish reply replaces the page's members through Parent.Members. The reset overrides
 * refill the page's rows and slide the list back in, and the head button opens a player info page.
 */
using UnityEngine;
using System.Collections.Generic;
using System;
using LitJson;

class UnionMemberItem : UnionMemberBase
{
    protected UnionMemberPage parent;

    /// <summary>
    /// Looked up once from the game object's parents and cached in parent.
    /// </summary>
    protected UnionMemberPage Parent
    {
        get
        {
            if (null == parent)
            {
                parent = PageBase.GetParent<UnionMemberPage>(gameObject);
            }
            return parent;
        }
    }

    private List<UnionMember> newMembers;
    public List<UnionMember> NewMembers
    {
        get
        {
            return newMembers;
        }
    }

    protected override void fillUIs(UnionMember member)
    {
        base.fillUIs(member);
        // myInfo is the viewer's own member record, used for the dismiss right and the rank check.
        UnionMember myInfo = GameDataMng.UserInfo.Union.UnionMember;

        if (member.ID == GameDataMng.UserInfo.ID) //自己
        {
            btn.gameObject.SetActive(true);
            if (member.PLevel == 1) // 会长
            {
                btn.Text = MLString.UnionDissolve;
            }
            else
            {
                btn.Text = MLString.UnionQuit;
            }
        }
        else if (myInfo.CanDismiss && myInfo.PLevel < member.PLevel)
        {
            // Reached only when the viewer may dismiss and has a smaller PLevel than this row.
            // Example: a level 2 viewer with CanDismiss sees it on level 3 rows, not on level 2
            // rows.
            btn.gameObject.SetActive(true);
            btn.Text = MLString.UnionBanish;
        }
        else
        {
            btn.gameObject.SetActive(false);
        }
    }

    protected override void btnCallback()
    {
        // Branches on the row's own level, so a PLevel 1 row always takes the dissolve path.
        if(member.PLevel == 1) //会长
        {
            // Dissolving is refused while MemberNum is above 1.
            if (GameDataMng.UserInfo.Union.MemberNum > 1)
            {
                ComUICtrl.CreatePopTip(MLString.UnionDissolve_Failure);
            }
            else
            {
                ComUICtrl.CreateDialog(gameObject, MLString.Union_DissolveTip, MLString.QUE_DING,
                    delegate()
                    {
                        WebRequestHelper.UnionDissolve((msg) =>
                        {
                            MainMenuMeths.Inst.SetBtnMainZhuYe();
                            ComUICtrl.CreatePopTip(MLString.UnionDissolve_Success);
                        });
                    }
                    , MLString.QU_XIAO, null, -501, false, MLString.Union_Dissolve);
            }
        }
        else
        {
            UnionMember myInfo = GameDataMng.UserInfo.Union.UnionMember;
            if (GameDataMng.UserInfo.ID == member.ID) //退帮
            {
                // A positive QuitCD blocks quitting with a tip and sends no request.
                if (myInfo.QuitCD > 0)
                {
                    ComUICtrl.CreatePopTip(MLString.UnionQuitCD);
                }
                else
                {
                    ComUICtrl.CreateDialog(gameObject, MLString.UnionQuit_Admit, MLString.QUE_DING,
                        delegate()
                        {
                            WebRequestHelper.QuitUnion(myInfo.ID, (msg) =>
                            {
                                MainMenuMeths.Inst.SetBtnMainZhuYe();
                                ComUICtrl.CreatePopTip(MLString.UnionQuit_Success);
                            });
                        }
                        , MLString.QU_XIAO, null, -501, false, MLString.Union_Quit);
                }
            }
            else //踢人
            {
                ComUICtrl.CreateDialog(gameObject, MLString.UnionBanish_Admit, MLString.QUE_DING,
                    delegate()
                    {
                        // The reply goes to WebManaged.
                        WebRequestHelper.UnionKickMember(member.ID, WebManaged);
                    }
                    , MLString.QU_XIAO, null, -501, false, MLString.Union_Banish);
            }
        }
    }
        
    class MsgFormat
    {
        public string result;
        public Dictionary<int, UnionMember> PlayerInfo;
    }
    /// <summary>
    /// Expel reply: a "Failure" result shows a tip and leaves the list as it is; otherwise the list
    /// is rebuilt from the PlayerInfo that came back.
    /// </summary>
    private void WebManaged(JsonData msg)
    {
        // Only InvalidCastException is caught; the list then stays as it was.
        try
        {
            MsgFormat data = GameDataMng.JsonToObject<MsgFormat>(msg);
            if ("Failure".Equals(data.result))
            {
                ComUICtrl.CreatePopTip(MLString.UnionBanish_Failure);
                return;
            }            
            // The setter resets the page to 0, sorts and slides the list out to the left.
            Parent.Members = new List<UnionMember>(data.PlayerInfo.Values);
        }
        catch (InvalidCastException)
        {
        }
    }

    /// <summary>
    /// Refills rows for the page's curIndex, scrolls to the top and slides in from the right; the
    /// page's forward arrow and Members setter start with MoveToLeft.
    /// </summary>
    protected override void ToLeftReset(UIScrollEffectList list)
    {
        
        Parent.ResetItems();
        list.ScrollListTo(0);
        list.MoveFromRight(0.1f, 0);
    }
    /// <summary>
    /// Mirror of ToLeftReset: the page's back arrow starts with MoveToRight, and the list returns
    /// from the left.
    /// </summary>
    protected override void ToRightReset(UIScrollEffectList list)
    {
        
        Parent.ResetItems();
        list.ScrollListTo(0);
        list.MoveFromLeft(0.1f, 0);
    }
    protected override void Reset(UIScrollEffectList list)
    {
        // Clears MoveType, then rechecks the page's arrows against curIndex.
        list.MoveType = UIScrollEffectList.MOVE_TYPE.None;
        Parent.CheckBtnEnable();
    }

    # region 查看成员信息

    protected override void OnButtonHeadCallback()
    {
        // The reply goes to LookPlayerInfo.
        WebRequestHelper.GetPlayerInfo(member.ID, LookPlayerInfo);
    }

    void LookPlayerInfo(JsonData msg)
    {
        LookPlayerInfoMsg lookPlayerInfoMsg = GameDataMng.JsonToObject<LookPlayerInfoMsg>(msg);
        // The info page is made on the page that owns this row and given the reply's result.
        LookPlayerInfoPage lookPlayerInfoPage = PageBase.getParentPage(gameObject).CreatePage<LookPlayerInfoPage>(false);
        lookPlayerInfoPage.lookPlayerInfoMsg = lookPlayerInfoMsg.result;
    }

    #endregion
}
