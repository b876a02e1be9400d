/*
 * A chapter banner for the guide. Init sets the chapter number. Start either shows the banner at
 * once for chapter 1 or first runs a guide step chosen from the number and shows the banner when
 * that step ends. The banner darkens the screen, slides a chapter graphic in from the left and a
 * caption in from the right, then after a pause slides both out the opposite way. The end of the
 * chapter slide calls DestroySelf, which starts the map guide for chapter 1 and otherwise clears
 * GuidePage.isGuiding.
 */
using UnityEngine;

/// <summary>
/// 指引章节
/// </summary>
public class GuideZhangJie : MyPanelBase {

    private int num;
    private GameObject zhang;
    private GameObject info;
 
    public GuideZhangJie() { }

    /// <summary>
    /// Call this before Start, because Start branches on num.
    /// </summary>
    public void Init(int num) {
        this.num = num;
    }   

    public override void Start() {
        base.Start();
        if (num == 1) {
            ZhangJieWenZi();
        } else {
            // An empty child object hosts the guide step. The step's completion callback destroys
            // it before showing the banner.
            GameObject kongkong = new GameObject("kong");
            kongkong.transform.parent = transform;

            // The guide type is num minus 101, so num 102 selects GuideType value 1.
            bool InitRes = GuidePage.GuideZhangJie(null, (GuidePage.GuideType)(num - 101), kongkong.transform, null, () => {
                GameObject.Destroy(kongkong);
                ZhangJieWenZi();
            });
            // If the guide step cannot start, the panel removes itself without showing any banner.
            if (!InitRes) {
                DestroySelf();
                return;
            }
        }

    }

    private void ZhangJieWenZi() {
        ComUICtrl.CreatBlackBgFullScreen(gameObject, new Vector3(0, 0, -320f), 0.3f);

        ZhangJie();
        ZhangJieInfo();
    }

    //章节文字
    private void ZhangJieInfo() {
        info = new GameObject("info");
        info.transform.parent = transform;
        info.transform.localPosition = new Vector3(0, -10, -320.5f);
        // Caption art is looked up by chapter number; for example, num 12 loads ZhangJie/txt_12.
        Goblin.CreateSimple(info.transform, new Vector3(0, 0, 0), "ZhangJie/txt_" + num, null, GBE_Anchor.MiddleCenter);


        // MoveFrom starts the caption at x 320 and eases it into place over 1.5 seconds. The
        // chapter graphic's tween names strComplete as well, so strComplete is reached from both.
        iTween.MoveFrom(info.gameObject, iTween.Hash("position", new Vector3(320, 0, -320.5f), "time", 1.5f, "EaseType", iTween.EaseType.easeInOutSine,
                "onComplete", "strComplete", "onCompleteTarget", gameObject, "delay", 0));

    }

    private void ZhangJie() {
        zhang = new GameObject("zhang");
        zhang.transform.parent = transform;
        zhang.transform.localPosition = new Vector3(0, 20, -320.5f);

        // Chapters 1 to 9 use a single digit image. Chapters 10 to 99 split the number into tens
        // and units images; for example, 23 gives shi 2 and fen 3. Any other num builds no chapter
        // graphic and starts no tween from this method.
        if (num < 10 && num > 0) {
            // 第1-9章
            if (GameConfig.Language != LanguageType.EN) {
                // In this layout each piece is parented to the previous one, so every offset of 20
                // is relative and the pieces chain from left to right.
                Goblin zhangBg = Goblin.CreateSimple(zhang.transform, new Vector3(-20, 0, 0), "ZhangJie/di", null, GBE_Anchor.MiddleCenter);
                Goblin zhangNum = Goblin.CreateSimple(zhangBg.transform, new Vector3(20, 0, 0), "ZhangJie/" + num, null, GBE_Anchor.MiddleCenter);
                Goblin zhangText = Goblin.CreateSimple(zhangNum.transform, new Vector3(20, 0, 0), "ZhangJie/zhang", null, GBE_Anchor.MiddleCenter);
            } else {
                // The English one-digit layout places the number and the chapter word side by
                // side, directly under zhang.
                Goblin zhangNum = Goblin.CreateSimple(zhang.transform, new Vector3(25, 0, 0), "ZhangJie/" + num, null, GBE_Anchor.MiddleCenter);
                Goblin zhangText = Goblin.CreateSimple(zhang.transform, new Vector3(-8, 0, 0), "ZhangJie/zhang", null, GBE_Anchor.MiddleCenter);
            }

            iTween.MoveFrom(zhang.gameObject, iTween.Hash("position", new Vector3(-320, 0, -310.5f),"time", 1.5f, "EaseType", iTween.EaseType.easeInOutSine,
                "onComplete", "strComplete", "onCompleteTarget", gameObject, "delay", 0));
        } else if (num < 100 && num > 0) {
            int shi = num / 10;
            int fen = num % 10;
            if (GameConfig.Language == LanguageType.EN) {
                // The English two-digit chain starts further left at -38.78, uses a 15 step
                // between digits, and sets the chapter word 34.5 right and 3 down from the units
                // digit.
                Goblin zhangBg = Goblin.CreateSimple(zhang.transform, new Vector3(-38.77728f, 0, 0), "ZhangJie/di", null, GBE_Anchor.MiddleCenter);
                Goblin zhangShi = Goblin.CreateSimple(zhangBg.transform, new Vector3(20, 0, 0), "ZhangJie/" + shi, null, GBE_Anchor.MiddleCenter);
                Goblin zhangFen = Goblin.CreateSimple(zhangShi.transform, new Vector3(15, 0, 0), "ZhangJie/" + fen, null, GBE_Anchor.MiddleCenter);
                Goblin zhangText = Goblin.CreateSimple(zhangFen.transform, new Vector3(34.5f, -3, 0), "ZhangJie/zhang", null, GBE_Anchor.MiddleCenter);
            } else {
                Goblin zhangBg = Goblin.CreateSimple(zhang.transform, new Vector3(-20, 0, 0), "ZhangJie/di", null, GBE_Anchor.MiddleCenter);
                Goblin zhangShi = Goblin.CreateSimple(zhangBg.transform, new Vector3(20, 0, 0), "ZhangJie/" + shi, null, GBE_Anchor.MiddleCenter);
                Goblin zhangFen = Goblin.CreateSimple(zhangShi.transform, new Vector3(20, 0, 0), "ZhangJie/" + fen, null, GBE_Anchor.MiddleCenter);
                Goblin zhangText = Goblin.CreateSimple(zhangFen.transform, new Vector3(20, 0, 0), "ZhangJie/zhang", null, GBE_Anchor.MiddleCenter);
            }

            iTween.MoveFrom(zhang.gameObject, iTween.Hash("position", new Vector3(-320, 0, -310.5f), "time", 1.5f, "EaseType", iTween.EaseType.easeInOutSine,
                "onComplete", "strComplete", "onCompleteTarget", gameObject, "delay", 0));
        }
    }

    private void strComplete() {
        // After a 2-second delay the chapter graphic slides right to x 320 and the caption slides
        // left to x -320. Only the chapter tween ends in DestroySelf.
        iTween.MoveTo(zhang.gameObject, iTween.Hash("position", new Vector3(320, 0, -310.5f), "time", 1.5f, "EaseType", iTween.EaseType.easeInOutSine,
                "onComplete", "DestroySelf", "onCompleteTarget", gameObject, "delay", 2));
        iTween.MoveTo(info.gameObject, iTween.Hash("position", new Vector3(-320, 0, -320.5f), "time", 1.5f, "EaseType", iTween.EaseType.easeInOutSine,
             "delay", 2));
    }

    public override void DestroySelf() {
        if (num == 1) {
            // The cast yields null when the current page is not the map UI, and then no follow-up
            // guide starts.
            if (PagesRoot.instance.CurPage as cMapMainUI != null) {
                GuidePage.CheckGuide(null, GuidePage.GuideType.ZhuYe_DiTu, (PagesRoot.instance.CurPage as cMapMainUI).BtnGo.Btn, null);
            }
        } else {
            GuidePage.isGuiding = false;
        }
        GameObject.Destroy(gameObject);
    }

}
