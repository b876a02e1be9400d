/*
 * Drives one row of the appoint page's member list, whose button gives or removes the page's
 * selected post. maskMember is the member holding that post, and fillUIs labels that member's row
 * as fire and every other row as select. btnCallback sends a dismiss or appoint request. A
 * successful reply keeps the returned members in newMembers and hands this row to
 * Parent.MemberPartDisabled. The reset overrides move the page between its member list and its
 * post part.
 */
using UnityEngine;
using System.Collections.Generic;
using System;
using LitJson;

class UnionPostMemberItem : UnionMemberBase
{
    protected UnionAppointPage parent;

    protected UnionAppointPage Parent
    {
        get
        {
            if (null == parent)
            {
                parent = PageBase.GetParent<UnionAppointPage>(gameObject);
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

    /// <summary>
    /// Null when the selected post has no holder; each use checks for that.
    /// </summary>
    protected UnionMember maskMember 
    {
        get
        {
            return Parent.SeletedPost.Member;
        }
    }

    protected override void fillUIs(UnionMember member)
	{
        base.fillUIs(member);
        
        if ((null != maskMember) && (maskMember.ID == member.ID))
        {
            btn.Text = MLString.UnionPost_Fire;
        }
        else
        {
            btn.Text = MLString.UnionPost_Selected;
        }


        btn.gameObject.SetActive(true);        
    }

    protected override void btnCallback()
    {        
        // When the post holder has PLevel 1, any row's button asks for confirmation and sends a
        // dismiss request for this row's member instead of an appoint.
        if ((null != maskMember) && (maskMember.PLevel == 1))
        {
            PopWindowRoot.instance.MsgBox(MLString.UnionDemiss_Tip, MLString.QUE_DING, () =>
        		{                   				                    
		            WebRequestHelper.UnionDemiss(member.ID, webManaged);
		        }, MLString.QU_XIAO, null, string.Empty);
        }
        else
        {
            // isDef means this row already holds the post, so it is set back to Normal; otherwise
            // it gets the selected post type. The holder's ID is sent, or 0 if none.
            bool isDef = (null != maskMember) && (maskMember.ID == member.ID);
            WebRequestHelper.UnionAppointMember(member.ID, isDef ? UnionMember.PostType.Normal : Parent.SeletedPost.PostType, null == maskMember ? 0 : maskMember.ID, webManaged);
        }        
    }

    class MsgFormat
    {
        public string result;
        public Dictionary<int, UnionMember> PlayerInfo;
    }

    protected void webManaged(JsonData msg)
    {
        try
        {
            MsgFormat data = GameDataMng.JsonToObject<MsgFormat>(msg);
            if ("Failure".Equals(data.result))
            {
                MyPanelBase.CreatePopTip<Tip>(new Vector3(0, 50, 0), null).SetData(MLString.UnionAppoint_Failure, 2.5f);
                return;
            }

            // The page reads newMembers back through SelectedMember.NewMembers in ToRightReset.
            newMembers = new List<UnionMember>(data.PlayerInfo.Values);
            Parent.MemberPartDisabled(this);
        }
        catch (InvalidCastException)
        {
        }
    }

    protected override void ToLeftReset(UIScrollEffectList list)
    {
        Parent.ResetMemberItems();
        list.ScrollListTo(0);
        list.MoveFromRight(0.1f, 0);
    }
    protected override void ToRightReset(UIScrollEffectList list)
    {
        // With a selected row, the post part is shown with that row's returned members; with none
        // and CurIndex below 0 it is shown with null; otherwise the member page is refilled and
        // slid in from the left.
        if(null != Parent.SelectedMember)
        {
            Parent.PostpartEnabled(Parent.SelectedMember.NewMembers);
        }
        else
        {            
            if (Parent.CurIndex < 0)
            {
                Parent.PostpartEnabled(null);
            }
            else
            {
                Parent.ResetMemberItems();
                list.ScrollListTo(0);
                list.MoveFromLeft(0.1f, 0);
            }
        }
    }
    protected override void Reset(UIScrollEffectList list)
    {
        list.MoveType = UIScrollEffectList.MOVE_TYPE.None;
        Parent.CheckBtnEnable();
    }
}
