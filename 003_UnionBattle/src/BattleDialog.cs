/*
 * Builds a battle popup with a background, a card image and a message. Init must run before Start,
 * because Start reads those fields to build the children and push the panel off to one side.
 * Update then slides the panel back to x = 0 each frame.
 */
using UnityEngine;

public class BattleDialog : MyPanelBase
{
    string image;
    string message;

    bool up;

    public BattleDialog()
    { }

    public void Init(string image, string message, bool up)
    {
        this.image = image;
        this.message = message;
        this.up = up;
    }

    public override void Start()
    {
        base.Start();

        Goblin.CreateSimple(this.transform, new Vector3(0, 0, 0), "BattlePage/skill_bg", null, GBE_Anchor.MiddleCenter);

        // The up flag mirrors the layout: when true the image sits right (x 35) and the text left
        // (x -60), otherwise the image is at -35 and the text at 0.
        var img = Goblin.CreateSimple(this.transform, new Vector3(up ? 35 : -35, 12, -1), "Cards/" + image, null, GBE_Anchor.MiddleCenter);
        img.transform.localScale = new Vector3(1.4f, 1.4f, 1);

        ComUICtrl.CreatText(this.gameObject, new Vector3(up ? -60 : 0, 5, -1), "message", message, Color.white, FontSize.None, SpriteText.Anchor_Pos.Upper_Left, SpriteText.Alignment_Type.Left, 65, 0, true);

        //set init position
        this.transform.localPosition = new Vector3(up ? -100 : 100, up ? 50 : -50, -20);
    }

    protected override void Update()
    {
        base.Update();

        // This eases x toward zero: starting at 100 it goes 80, 64, 51.2 and so on, then snaps to
        // 0 once below 1, so the slide stops. y and z keep the values set in Start.
        if (this.transform.localPosition.x != 0)
        {
            var v = this.transform.localPosition;
            v.x *= 0.8f;
            if (Mathf.Abs(v.x) < 1)
            {
                v.x = 0;
            }

            this.transform.localPosition = v;
        }
    }
}
