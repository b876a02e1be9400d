/*
 * Represents one card slot in a formation grid. setCardIndex resolves the slot's card from the
 * user's main and vice card lists and draws it. moveTo together with Update slides the slot by an
 * offset, using sine easing measured in real time.
 */
using System;
using UnityEngine;

public class JiuGongGeCard : MyPanelBase
{
    public OneCardInfo CardInfo;
    public int CardIndex;
    public int CardID;

    private MoveInfo moveInfo;

    public override void Start()
    {
        base.Start();

    }

    public void setCardIndex(int cardIndex)
    {
        // Index 0 is the first main card, and an index n above 0 reads viceCards[n - 1]. A slot
        // holding NoCardID gets a null CardInfo, and the silhouette CardCommon is still created
        // with that null.
        this.CardIndex = cardIndex;

        this.CardID = getCardId(cardIndex);
        MyDebug.Log(string.Format("CardIndex: {0}, CardID: {1}", this.CardIndex,this.CardID));
        if (this.CardID == OneCardInfo.NoCardID)
        {
            this.CardInfo = null;
            MyDebug.Log("NoCardID");
        }
        else
        {
            this.CardInfo = GameDataMng.UserInfo.cards[this.CardID];
            MyDebug.Log(this.CardInfo.Name);
        }

        var tipBtn = ComUICtrl.CreateComponent<CardCommon>(this.transform, new Vector3(0, 0, -1));
        tipBtn.IsSilhouette = true;
        tipBtn.Init(this.CardInfo, true, false);
        tipBtn.transform.localScale = new Vector3(0.8f, 0.8f, 1f);
    }

    private static int getCardId(int cardIndex)
    {
        int outInfo = 0;
        if (cardIndex == 0)
        {
            outInfo = GameDataMng.UserInfo.mainCards[0];
        }
        else
        {
            outInfo = GameDataMng.UserInfo.viceCards[cardIndex-1];
        }
        return outInfo;
    }

    class MoveInfo
    {
        public Vector3 startPos;
        public Vector3 distance;
        public float startTime;
        public float allMoveTime;
    }

    internal void stopMove()
    {
        // Clears the move, leaving the card wherever the last Update placed it.
        moveInfo = null;
    }

    public void moveTo(Vector3 moveDistance, float moveTime)
    {
        // A move that is already running is first snapped to its end, so a new offset is measured
        // from where the earlier move would finish rather than from a midway point.
        if (moveInfo != null)
        {
            this.transform.localPosition = moveInfo.startPos + moveInfo.distance;
            moveInfo = null;
        }

        moveInfo = new MoveInfo();
        moveInfo.startPos = this.transform.localPosition;
        moveInfo.distance = moveDistance;
        // Real time since startup is used, so the move ignores Time.timeScale.
        moveInfo.startTime = Time.realtimeSinceStartup;
        moveInfo.allMoveTime = moveTime;
    }
    protected override void Update()
    {
        base.Update();
        if (moveInfo != null)
        {
            var realMoveTime = Time.realtimeSinceStartup - moveInfo.startTime;
            // Once the duration has passed, the card snaps exactly to start plus distance and the
            // move ends.
            if (realMoveTime > moveInfo.allMoveTime)
            {
               this.transform.localPosition =  moveInfo.startPos + moveInfo.distance;
               moveInfo = null;
            }
            else
            {
                var percent = realMoveTime/moveInfo.allMoveTime;
                // A fraction p between 0 and 1 becomes sin((p - 0.5) * 3.14), then (x + 1) / 2,
                // which eases in and out. Example: p = 0.25 gives sin(-0.785) ≈ -0.707 and moves
                // 0.146 of the distance.
                percent = (float)Math.Sin((percent-0.5f)*3.14f);//map to -pi/2 ~ pi/2;
                percent = (percent + 1) * 0.5f; //map to 0 ~ 1
                this.transform.localPosition = moveInfo.startPos + moveInfo.distance * percent;
            }
        }
    }

}
