/*
 * Plays a reward flow on a full-screen black backdrop. When BaoXaing is true, a chest with a
 * rotating glow is shown first, and its blink button destroys that root and then runs act.
 * Otherwise act runs at once. act builds a new root with a NineDotLocker, and once the lock
 * succeeds it sends the award/getGoblinFlagGold request. The reply becomes a bagReward shown in a
 * BaoXiang panel that receives EndAct.
 */
using UnityEngine;

class GoblinFlagPanel : PageBase
{
    /// <summary>
    /// Handed to BaoXiang only when the server reply arrives, so it has to be set before then.
    /// </summary>
    public System.Action EndAct;
    GameObject m_Root;
    public bool BaoXaing = true;

    public override void Start()
    {
        base.Start();

        ComUICtrl.CreatBlackBgFullScreen(gameObject);

        // Building the locker is deferred so that the chest view can run first. It reassigns
        // m_Root to the new root.
        System.Action act = () =>
        {
            m_Root = ComUICtrl.CreateObj(gameObject, Vector3.zero, "Root", false);
            Goblin.CreateSimple(m_Root.transform, new Vector3(0f, 81f, -1f), "CityFightUIInfo/BaoXiang");

            NineDotLocker locker = MyPanelBase.CreatePanel<NineDotLocker>(m_Root.transform, new Vector3(0f, 0f));
            locker.SucAction = () =>
                {
                    new WebRequest("award", "getGoblinFlagGold", (msg) =>
                    {
                        GetReward(msg);
                    });
                };
        };

        if (BaoXaing)
        {
            //宝箱
            m_Root = ComUICtrl.CreateObj(gameObject, Vector3.zero, "Root", false);
            Goblin.CreateSimple(m_Root.transform, new Vector3(0f, 73.33047f, -2f), "locker/huodebaowu");

            Goblin babxiang = Goblin.CreateSimple(m_Root.transform, new Vector3(-1.2865f, 23.58584f, -2f), "locker/baoxiang");
            babxiang.transform.localScale = new Vector3(0.678325f, 0.678325f, 1f);
            Goblin guangquan = Goblin.CreateSimple(babxiang.transform, new Vector3(0f, 0f, 1), "GainCardInfo/guang");
            guangquan.transform.localScale = new Vector3(4f, 4f, 1f);

            // Spins the glow a full 360° on z at a constant speed and repeats for as long as the
            // object lives.
            iTween.RotateAdd(guangquan.gameObject, iTween.Hash("z", 360, "speed", 10, "easeType", iTween.EaseType.linear, "looptype", iTween.LoopType.loop));

            ImageButton btnSee = ComUICtrl.CreateBlink(m_Root, null, -58.66599f, -100f);
            btnSee.ButtonCallBack = () =>
            {
                // The chest root is destroyed before act replaces m_Root, so the two views never
                // show together.
                Destroy(this.m_Root);
                act();
            };
        }
        else
        {
            act();
        }
    }

    void GetReward(LitJson.JsonData msg)
    {
        // The reply JSON is mapped onto bagReward, and this panel itself is the parent of the
        // result panel.
        bagReward info = GameDataMng.JsonToObject<bagReward>(msg);
        MyPanelBase.CreatePanel<BaoXiang>(transform, new Vector3(0f, 0, -40f)).SetData(info,
            EndAct);
    }

}
