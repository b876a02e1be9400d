/*
 * Plays a short full-screen banner for a JunXian change. Over a dark overlay, it shows one image
 * chosen by PanelType that slides in, gets a MipBigToNone effect, slides out, and then destroys
 * the whole panel. PanelType must be set before Start, which reads it once; it defaults to STABLE.
 */
using UnityEngine;

class JunXianChangePanel : MyPanelBase
{
    public ChangeType PanelType = ChangeType.STABLE;

    public enum ChangeType
    {
        UP = 0,
        DOWN = 1,
        STABLE = 2,
    };
    public override void Start()
    {
        base.Start();

        ComUICtrl.CreatBlackBgFullScreen(gameObject, Vector3.forward, 0);

        // A white sprite tinted black at 0.8 alpha and scaled up to cover the view behind the
        // banner.
        Goblin goblinBg = Goblin.CreateSimple(transform, new Vector3(0, 0, 0), "blackwhite/white", anchor: GBE_Anchor.MiddleCenter);
        goblinBg.SetCellColor(new Color(0, 0, 0, 0.8f));
        goblinBg.SetFadeInTime(1);

        goblinBg.transform.localScale = new Vector3(100, 150, 1f);

            // The default case runs only for a value outside the three named members, such as a
            // cast int; the panel then removes itself.
            switch (PanelType)
            {
                case ChangeType.UP:
                    junXianUp();
                    break;

                case ChangeType.DOWN:
                    junXianDown();
                    break;

                case ChangeType.STABLE:
                    junXianStable();
                    break;

                default:
                    DestroySelf();
                    break;
            }
    }

    private void junXianUp()
    {
        Goblin goblinBg = Goblin.CreateSimple(transform, new Vector3(0, 20, -1), "TiaoZhan/PVP/junxiantishen", anchor: GBE_Anchor.MiddleCenter);
        // iTween calls addEffect and destroyObj by name on this gameObject, so renaming those
        // private methods breaks the sequence. The image moves from y -130 into place in 0.5 s
        // after a 0.5 s delay, then moves to y 130 after a 2 s delay.
        iTween.MoveFrom(goblinBg.gameObject, iTween.Hash("y", -130, "time", 0.5f, "delay", 0.5f, "easetype", iTween.EaseType.easeInCirc, "oncomplete", "addEffect", "oncompletetarget", gameObject, "oncompleteparams", goblinBg.gameObject));
        iTween.MoveTo(goblinBg.gameObject, iTween.Hash("y", 130, "time", 0.5f, "delay", 2f, "easetype", iTween.EaseType.easeOutCirc, "oncomplete", "destroyObj", "oncompletetarget", gameObject));
    }

    private void junXianDown()
    {
        Goblin goblinBg = Goblin.CreateSimple(transform, new Vector3(0, 20, -1), "TiaoZhan/PVP/junxianxiajiang", anchor: GBE_Anchor.MiddleCenter);
        // Mirror of junXianUp: the image enters from y 130 and leaves toward y -130.
        iTween.MoveFrom(goblinBg.gameObject, iTween.Hash("y", 130, "time", 0.5f, "delay", 0.5f, "easetype", iTween.EaseType.easeInCirc, "oncomplete", "addEffect", "oncompletetarget", gameObject, "oncompleteparams", goblinBg.gameObject));
        iTween.MoveTo(goblinBg.gameObject, iTween.Hash("y", -130, "time", 0.5f, "delay", 2f, "easetype", iTween.EaseType.easeOutCirc, "oncomplete", "destroyObj", "oncompletetarget", gameObject));
    }

    private void junXianStable()
    {
        Goblin goblinBg = Goblin.CreateSimple(transform, new Vector3(0, 20, -1), "TiaoZhan/PVP/junxianbaochi", anchor: GBE_Anchor.MiddleCenter);
        // Horizontal variant: the image enters from x 150 and leaves toward x -150.
        iTween.MoveFrom(goblinBg.gameObject, iTween.Hash("x", 150, "time", 0.5f, "delay", 0.5f, "easetype", iTween.EaseType.easeInCirc, "oncomplete", "addEffect", "oncompletetarget", gameObject, "oncompleteparams", goblinBg.gameObject));
        iTween.MoveTo(goblinBg.gameObject, iTween.Hash("x", -150, "time", 0.5f, "delay", 2f, "easetype", iTween.EaseType.easeOutCirc, "oncomplete", "destroyObj", "oncompletetarget", gameObject));
    }

    /// <summary>
    /// Receives the banner image through oncompleteparams when its entry tween ends.
    /// </summary>
    private void addEffect(GameObject obj)
    {
        MipBigToNone mipBig = obj.AddComponent<MipBigToNone>();
        mipBig.ort = -1.0f;
    }

    private void destroyObj()
    {
        // Destroys the whole panel, overlay included, not only the banner image.
        Destroy(gameObject);
    }
}
