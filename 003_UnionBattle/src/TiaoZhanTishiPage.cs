/*
 * Shows a boss challenge prompt: a sound, a dimmed background, the boss card art, a number-sprite
 * title and three text lines with the boss level and name, total HP and a fixed message. init must
 * be called before Start, because Start reads bossInfo without a null check.
 */
using System;
using UnityEngine;

public class TiaoZhanTishiPage : PageBase
{
    private BossInfo bossInfo;
    private Action cacelCallback;

    public void init(BossInfo bossInfo, Action cacelCallback)
    {
        this.bossInfo = bossInfo;
        this.cacelCallback = cacelCallback;
    }

    public override void Start()
    {
        base.Start();
        SEManager.playSE("boss", false, false, null);
        ComUICtrl.CreatBlackBgFullScreen(this.gameObject, Vector3.forward * 1, 0.5f);

        // The card art is loaded from the "Cards/" folder using the boss's image name.
        Goblin cardImage = Goblin.CreateSimple(this.transform, new Vector3(0, 20.97692f, -5), "Cards/" + this.bossInfo.image);

        NumberSprite ns = ComUICtrl.CreateNumSprite(this.gameObject, new Vector3(15, 15, -10), "TiaoZhan", 90, NumberSprite.Align.Center);
        ns.SetNumber("mjcxl"); //挑战名称

        Goblin txt_bg = Goblin.CreateSimple(this.transform, gbd_CommonBg.txt_bg1, new Rect(-320, -60, 640, 120), "BlackCover");
        txt_bg.transform.localPosition = new Vector3(0, -20, -10);
        // The half-transparent black band sits behind the three text lines that follow.
        txt_bg.SetCellColor(new Color(0f, 0f, 0f, 0.5f), 0, 0);

		ComUICtrl.CreatText(this.gameObject, new Vector3(-50, -10, -15), "Name", MLString.DENG_JI + this.bossInfo.level + "        " + this.bossInfo.name, Color.white, FontSize.None, SpriteText.Anchor_Pos.Upper_Left, SpriteText.Alignment_Type.LEFT, 100, 0, true);
		ComUICtrl.CreatText(this.gameObject, new Vector3(-50, -18, -15), "hp", MLString.TIAOZHAN_ZONGXUELIANG + this.bossInfo.hpFull, Color.white, FontSize.None, SpriteText.Anchor_Pos.Upper_Left, SpriteText.Alignment_Type.LEFT, 100, 0, true);
		ComUICtrl.CreatText(this.gameObject, new Vector3(-50, -26, -15), "info", MLString.TIAOZHAN_JUEZHAN, Color.white, FontSize.None, SpriteText.Anchor_Pos.Upper_Left, SpriteText.Alignment_Type.LEFT, 100, 0, true);
    }
}
