/*
 * Shows four total-value labels for card groups, in one of two layouts chosen before Start runs.
 * SetCompList or SetPlayerInfo stores the chosen layout as a closure together with the id lists,
 * and Start runs it once the component starts. The comparison layout adds a top background, moves
 * the panel and adds titled columns; the player layout places the values in a two-by-two grid
 * without titles.
 */
using System;
using UnityEngine;
using System.Collections.Generic;

public class cCardGroupListText : cCardGroupListTextBase
{
    /// <summary>
    /// Start invokes this unconditionally, so SetCompList or SetPlayerInfo must be called first; a
    /// later call replaces an earlier one.
    /// </summary>
    private Action initAction;

    private Vector3 scale = new Vector3(1.25f,1.25f,1);

    public void Start()
    {
        // Runs the deferred layout after the component exists, so its text and sprites attach to
        // this object.
        initAction();
    }

    public void SetCompList(List<int> orgList, List<int> curList)
    {
        // The lists are captured now but copied into the base fields only when Start runs the
        // closure.
        initAction = () =>
        {
            this.curList = curList;
            this.orgList = orgList; 

            this.CreatTopBg();
            this.transform.localPosition = new Vector3(0, 93.11189f, -200);

            float fix_value = 1.043442f;
           
            // The four column titles share a baseline and sit at the same x positions as the
            // values placed by ShowTotalValue.
            ComUICtrl.CreatText(this.gameObject, new Vector3(-47.5f, fix_value, -2), "zongGongJi", MLString.ZONG_GONG_JI, Color.white, FontSize.SML);
            ComUICtrl.CreatText(this.gameObject, new Vector3(-11.80455f, fix_value, -2), "zongFangYu", MLString.ZONG_FANG_YU, Color.white, FontSize.SML);
            ComUICtrl.CreatText(this.gameObject, new Vector3(21.71717f, fix_value, -2), "zongShengMing", MLString.ZONG_SHENG_MING, Color.white, FontSize.SML);
            ComUICtrl.CreatText(this.gameObject, new Vector3(52.19545f, fix_value, -2), "zongWeiWang", MLString.ZONG_WEI_WANG, Color.white, FontSize.SML);
            this.ShowTotalValue(); 
        };
    }

    public void SetPlayerInfo(List<int> orgList,List<int> curList)
    {
        initAction = () =>
        {
            this.orgList = orgList;
            this.curList = curList;

            // Uses the grid layout: attack and defence at the top, health and soul about 8 units
            // below.
            ShowPlayerValueWithSkill();
        };
    }

    private void CreatTopBg()
    {
        ComUICtrl.CreateAsyncTextureSprite(this.gameObject, new Vector3(0, -3.058693f, 0), "CardGroupItem/topbg");
    }

    private void ShowTotalValue()
    {
        float fixvalue = - 6.321716f;

        TotalValue("AttackAndAdd", new Vector3(-48.26086f, fixvalue, -2));
        TotalValue("DefenceAndAdd", new Vector3(-12.48712f, fixvalue, -2));
        TotalValue("HPAndAdd", new Vector3(21.74323f, fixvalue, -2));
        TotalValue("Soul", new Vector3(52.2606f, fixvalue, -2));
    }


    private void ShowTotalValue_PlayerInfo()
    {
        TotalValue("AttackAndAdd", new Vector3(-20, -35, -5));
        TotalValue("DefenceAndAdd", new Vector3(22f, -35, -5));
        TotalValue("HPAndAdd", new Vector3(-20f, -43f, -5));
        TotalValue("Soul", new Vector3(22f, -43f, -5));
    }


    private void ShowPlayerValue_PlayerInfo()
    {
        TotalValue("AttackAndAdd", new Vector3(-20f, 0, -5));
        TotalValue("DefenceAndAdd", new Vector3(22f, 0, -5));
        TotalValue("HPAndAdd", new Vector3(-20f, -8, -5));
        TotalValue("Soul", new Vector3(22f, -8, -5));

    }

    private void ShowPlayerValueWithSkill()
    {
        float value = -8.329166f;
        TotalValue("AttackAndAdd", new Vector3(-21, -0.3291893f, -5));
        TotalValue("DefenceAndAdd", new Vector3(21f, -0.3291893f, -5));
        TotalValue("HPAndAdd", new Vector3(-21f, value, -5));
        TotalValue("Soul", new Vector3(21, value, -5));
    }
}
