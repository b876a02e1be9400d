/*
 * Pops up a reward entry and then cleans it up. It shows an image if the texture name is accepted,
 * otherwise the name as text, next to a count label. The entry scales up from zero over `time`
 * seconds. iTween then calls NextStageMethod by name on this object, which destroys this component
 * and the created object before invoking endAct.
 */
using UnityEngine;
using System;

public class ShowReward : MonoBehaviour
{
    public float time = 1;	//显示物体的时间
    System.Action endAct;
    GameObject rewardObj;
    public void ShowRewardEffect(string texture, string text,Vector3 pos,Vector3 scale, Vector3 pos2,System.Action endAct=null)
    {
        this.endAct = endAct;
        rewardObj = ComUICtrl.CreateObj(gameObject, pos, "RewardObj");
        // A nonzero result takes the image branch. Zero falls back to showing the texture name as
        // text.
        if (GoblinRes.Inst.CreateTexture(texture) != 0)
        {
            Goblin.CreateSimple(rewardObj.transform, pos2, texture, null, GBE_Anchor.MiddleCenter).transform.localScale = scale;
        }
        else
        {
            // Right-anchored name and left-anchored count share one point, so they sit on either
            // side of it.
            ComUICtrl.CreatText(rewardObj, Vector3.zero, "Type", texture, Color.white, FontSize.SML, SpriteText.Anchor_Pos.Middle_Right);
        }
        ComUICtrl.CreatText(rewardObj, Vector3.zero, "Count", text, Color.white, FontSize.SML, SpriteText.Anchor_Pos.Middle_Left);
        iTween.ScaleFrom(rewardObj, iTween.Hash("x", 0, "y", 0, "time", time, "onComplete", "NextStageMethod", "onCompleteTarget", this.gameObject));
    }
    void NextStageMethod()
    {
        Destroy(this);
        Destroy(rewardObj);
        if (endAct != null)
        {
            endAct();
        }
    }
}
