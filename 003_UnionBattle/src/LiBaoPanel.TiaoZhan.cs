/*
 * Shows a single gift for a reward. Clicking the blink button opens it in a BaoXiang panel, which
 * receives EndAct to run when it closes. With no reward, it calls EndAct directly, or
 * MainMenuMeths.Inst.SetBtnMainZhuYe when EndAct is also null. The public fields must be set
 * before Start runs.
 */
using System;
using UnityEngine;


class LiBaoPanel : MyPanelBase
{
    private const string mainPath = "TiaoZhan/";
    public string TexPath;
    public bagReward reward;
    public Action EndAct;

    public override void Start()
    {
        base.Start();
        if (reward != null)
        {
            ComUICtrl.CreatBlackBgFullScreen(this.gameObject, Vector3.zero, 0.4f);
            //本赛季图。不用就不建
            if (GoblinRes.Inst.CreateTexture(TexPath, false)!=0)
            {

                Goblin.CreateSimple(this.transform, new Vector3(0, 70, -15), TexPath);

                var top = Goblin.CreateSimple(this.transform, new Vector3(0, 39, -15), mainPath + "jiantou_libao");
                top.transform.Rotate(0, 0, 270);
            }
            ComUICtrl.CreateLiBao(this.gameObject, mainPath + "libao", new Vector3(0, 0, -10));

            var blinkBtn = ComUICtrl.CreateBlinkBase(this.gameObject, null, 1, 1, MLString.DIAN_JI_DA_KAI_LI_BAO, new Vector3(1, 1, 1), -100, -43);
            blinkBtn.ButtonCallBack = delegate
            {
                // The button is removed first, so the gift cannot be opened a second time.
                Destroy(blinkBtn.gameObject);
                var panel = CreatePanel<BaoXiang>(this.transform, new Vector3(0, 0, -30));
                panel.SetData(reward, EndAct);
            };
        }
        else if(EndAct!=null)
        {
            EndAct();
        }
        else
        {
            MainMenuMeths.Inst.SetBtnMainZhuYe();
        }
    }
}
