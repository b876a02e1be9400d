/*
 * Slides a speech box and portrait in, waits for a tap, then slides them out and destroys the
 * panel. Tip is used when set, otherwise a built-in default text appears. iTween calls
 * CreateBGButton and then DestroySelf by name when each one-second move completes, so renaming
 * those methods breaks the sequence.
 */
using UnityEngine;

class BaoHuTipPanel : MyPanelBase
{
    public string Tip;
    GameObject obj;
    public override void Start()
    {
        base.Start();
        obj = ComUICtrl.CreateObj(gameObject,Vector3.zero);
        Goblin kuang = Goblin.Create(obj.transform, "Kuang", new Vector3(6.80209f, 0f, -1f), gbd_TiaoZhan.GuideKuang);
        ComUICtrl.CreatText(kuang.gameObject, new Vector3(-24.94534f, 10.77237f, -1f), "text",
            string.IsNullOrEmpty(Tip) ?"哈哈哈哈哈哈哈哈！\n吼吼吼吼吼吼吼吼吼！":Tip, Color.white
            , FontSize.None, SpriteText.Anchor_Pos.Upper_Left,
            SpriteText.Alignment_Type.Left, 71, 0).SetBlack();
        Goblin zhugeliang = Goblin.CreateSimple(obj.transform, new Vector3(-43.2966f, 17.65174f, -2f), "Cards/zhugeliang");
        zhugeliang.transform.localScale = new Vector3(1.444409f, 1.444409f, 1f);
        iTween.MoveFrom(obj, iTween.Hash("position", new Vector3(137.8167f,0),
                            "time", 1,
                            "OnCompleteTarget", gameObject,
                            "OnComplete", "CreateBGButton"));
    }
    /// <summary>
    /// The tap layer is created only after the slide-in finishes, so a tap cannot start the exit
    /// mid-animation.
    /// </summary>
    private void CreateBGButton()
    {
        ComUICtrl.CreateBlink(gameObject, ClickToDestroy);
    }
    void ClickToDestroy()
    {
        iTween.MoveTo(obj, iTween.Hash("position", new Vector3(-131.4941f, 0),
                            "time", 1,
                            "OnCompleteTarget", gameObject,
                            "OnComplete", "DestroySelf"));
    }
}
