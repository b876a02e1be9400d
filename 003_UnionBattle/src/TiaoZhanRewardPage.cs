/*
 * Shows a reward overlay for a cleared challenge: a title picked by reward type, a gift image, and
 * a blinking prompt that opens a BaoXiang panel holding the reward. Init must be called before
 * Start so the type, reward and end action are set.
 */
using System;
using UnityEngine;

public class TiaoZhanRewardPage : PageBase {

    public override int BG_Top_Y
    {
        get
        {
            return MAIN_TOP;
        }
    }

    public override string BGM_Name
    {
        get
        {
            return String.Empty;
        }
    }

    TiaoZhanRewardType _rewardType;
    bagReward _reward;
    Action _endAction;

    public void Init(TiaoZhanRewardType rewardType, bagReward reward, Action endAction = null)
    {
        _rewardType = rewardType;
        
        _reward = reward;
        // The combined delegate invokes the caller's action first and then DestroySelf. A null
        // endAction leaves only DestroySelf.
        _endAction = endAction + DestroySelf;
    }

	public override void Start () {
        base.Start();
        // Pulled forward to z -350, above the page behind it, with a black backdrop at 0.4.
        transform.localPosition = new Vector3(0, 0, -350);
        ComUICtrl.CreatBlackBgFullScreen(gameObject, Vector3.zero, 0.4f);
        // FloorReward, TowerReward and LeiTaiReward each get a title image; any other type shows
        // no title.
        if (_rewardType == TiaoZhanRewardType.FloorReward)
        {
            Goblin.CreateSimple(
                transform, 
                new Vector3(0, 70, -10), 
                "TiaoZhan/tongceng", 
                anchor: GBE_Anchor.MiddleCenter);
        }
        else if (_rewardType == TiaoZhanRewardType.TowerReward)
        {
            Goblin.CreateSimple(
                transform, 
                new Vector3(0, 70, -10), 
                "TiaoZhan/tongta", 
                anchor: GBE_Anchor.MiddleCenter);
        }
        else if (_rewardType == TiaoZhanRewardType.LeiTaiReward)
        {
            Goblin.CreateSimple(
                transform,
                new Vector3(0, 70, -10),
                "TiaoZhan/tongguan",
                anchor: GBE_Anchor.MiddleCenter);
        }
        CreateLibao();
	}

    void CreateLibao()
    {
        ComUICtrl.CreateLiBao(
            gameObject, 
            "TiaoZhan/libao", 
            new Vector3(0, 0, -10),
            null);
        // Clicking the blinking prompt builds the BaoXiang panel at z -30 and passes it the reward
        // and the combined end action.
        ComUICtrl.CreateBlinkBase(
            gameObject, 
            () =>
            {
                MyPanelBase baoxiang = MyPanelBase.CreatePanel<BaoXiang>(transform, new Vector3(0, 0, -30));//创建宝箱
                (baoxiang as BaoXiang).SetData(_reward, _endAction);
            }, 
            1f, 
            1f, 
            MLString.DIAN_JI_DA_KAI_LI_BAO, 
            new Vector3(1, 1, 1),
            -20,
            -43);
    }

    /// <summary>
    /// Builds the same BaoXiang panel as the click callback in CreateLibao.
    /// </summary>
    private void createBaoxiang()
    {
        MyPanelBase baoxiang = MyPanelBase.CreatePanel<BaoXiang>(transform, new Vector3(0, 0, -30));//创建宝箱
        (baoxiang as BaoXiang).SetData(_reward, _endAction);
    }
}
