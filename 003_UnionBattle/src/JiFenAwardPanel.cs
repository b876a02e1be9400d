/*
 * Shows the reward carousel after a boss fight, in which the player opens each points-tier gift
 * earned in this result one by one. ConfirmNextAndLast first sorts the player's BossGroup tiers
 * into three sets: the earned ones from the given points up to the player's total, the highest
 * tier below them, and the lowest tier above them. Start then builds one hidden object per slot in
 * _objList in that order. SetObjPosAndScale shows a window of three neighbouring objects and a
 * blink button that opens the middle gift. Closing the gift either tweens the window one step
 * through MoveAction, which calls SetGray and then SetObjPosAndScale again, or destroys the panel
 * and runs _endAction.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class JiFenAwardPanel : MyPanelBase
{
    private const float Z = -5f;
    /// <summary>
    /// Lower bound of the earned range, set by either Init overload before Start reads it.
    /// </summary>
    private int _suchIntergral;
    /// <summary>
    /// Highest tier below _suchIntergral, shown greyed as already claimed in the left slot at
    /// start; null when no such tier exists.
    /// </summary>
    private BossSeasionReward _lowerMax;
    /// <summary>
    /// Lowest tier above the player's total, shown greyed and locked as the last carousel entry;
    /// null when no such tier exists.
    /// </summary>
    private BossSeasionReward _upperMin;
    private ImageButton _blinkBtn;
    /// <summary>
    /// Starts as an empty delegate, so the Init overloads can use += and the final invocation never
    /// meets null.
    /// </summary>
    private Action _endAction = delegate { };
    /// <summary>
    /// Earned tiers in ascending Intergral order. _awardList[k] is displayed by _objList[k + 1].
    /// </summary>
    private List<BossSeasionReward> _awardList = new List<BossSeasionReward>();
    /// <summary>
    /// Carousel entries: slot 0 is the lower placeholder, then one per earned award, then the
    /// optional upper entry.
    /// </summary>
    private List<GameObject> _objList = new List<GameObject>();

    // 左中右
    private Vector3[] _pos =
    {
       new Vector3(-45.5f, 21.33436f, -5),
       new Vector3(0,0,-1),
       new Vector3(45.5f, 21.33436f, -5)
    };

    /// <summary>
    /// Scales matching _pos by index, so the side slots appear at about 61% of the middle gift's
    /// size.
    /// </summary>
    private Vector3[] _scale =
    {
        new Vector3(0.607499f, 0.607499f, 1),
        new Vector3(1, 1, 1),
        new Vector3(0.607499f, 0.607499f, 1),
    };

    private string _mainPath = "TiaoZhan/";

    public void Init(BattleInfo attackBossResult, Action endAction)
    {
        // The caller's handler is appended after the empty default delegate.
        this._suchIntergral = attackBossResult.IntergralReward;
        this._endAction += endAction;
    }

    public void Init(int suchIntergral, Action endAction)
    {
        this._suchIntergral = suchIntergral;
        this._endAction += endAction;
    }

    public override void Start()
    {
        base.Start();
        SEManager.playSE("huanhu", true, false, null);
        ComUICtrl.CreatBlackBgFullScreen(this.gameObject, Vector3.zero, 0.4f);

        // Must run before the objects are built, because it fills _lowerMax, _awardList and
        // _upperMin.
        this.ConfirmNextAndLast(this._suchIntergral);

        if (this._lowerMax != null)
        {
            var obj = ComUICtrl.CreateObj(this.gameObject, Vector3.zero, "Obj_AlreadyGet", false);

            var danshou = Goblin.CreateSimple(obj.transform, new Vector3(3.5f, 1.7f, -1), this._mainPath + "libao");
            danshou.SetGray();

            ComUICtrl.CreatText(obj, new Vector3(5.159809f, -0.03460548f, -2), "AlreadyGet", MLString.YI_LING_QU, Color.white, FontSize.BIG, SpriteText.Anchor_Pos.Middle_Center, SpriteText.Alignment_Type.LEFT, 100, 0, true);
            ComUICtrl.CreatText(obj, new Vector3(5.989713f, -18, -1), "Award", this._lowerMax.Intergral + MLString.JI_FEN, Color.white, FontSize.BIG, SpriteText.Anchor_Pos.Upper_Center, SpriteText.Alignment_Type.LEFT, 100, 0, true);

            obj.SetActive(false);
            this._objList.Add(obj);
        }
        else
        {
            // An empty placeholder is still added, so _objList[0] is always the left slot and the
            // index offset of one to _awardList holds.
            var obj = ComUICtrl.CreateObj(this.gameObject, Vector3.zero, "Obj_AlreadyGet", false);
            obj.SetActive(false);
            this._objList.Add(obj);
        }

        for (int i = 0; i < this._awardList.Count; i++)
        {
            var obj = ComUICtrl.CreateObj(this.gameObject, Vector3.zero, "Obj_" + (i + 1), false);
            var libaoObj = ComUICtrl.CreateLiBao(obj, this._mainPath + "libao", new Vector3(0, 0, -1));
            ComUICtrl.CreatText(libaoObj, new Vector3(0.8980848f, -20.01292f, -1), "Award_" + (i + 1), this._awardList[i].Intergral + MLString.JI_FEN, Color.white, FontSize.BIG, SpriteText.Anchor_Pos.Upper_Center, SpriteText.Alignment_Type.LEFT, 100, 0, true);
            obj.SetActive(false);
            this._objList.Add(obj);
        }

        if (this._upperMin != null)
        {
            var obj = ComUICtrl.CreateObj(this.gameObject, Vector3.zero, "Obj_NotGet", false);

            var danshou = Goblin.CreateSimple(obj.transform, new Vector3(3.5f, 1.7f, -1), this._mainPath + "libao");
            danshou.SetGray();

            // The lock sprite is parented to the greyed gift, so it is positioned relative to that
            // gift.
            Goblin suo = Goblin.CreateSimple(danshou.transform, new Vector3(3.5f, 0.6952085f, -1), this._mainPath + "lock");
            suo.SetGray();

            ComUICtrl.CreatText(danshou.gameObject, new Vector3(5.989713f, -20.01292f, -1), "NotGet", this._upperMin.Intergral + MLString.JI_FEN, Color.white, FontSize.BIG, SpriteText.Anchor_Pos.Upper_Center, SpriteText.Alignment_Type.LEFT, 100, 0, true);

            obj.SetActive(false);
            this._objList.Add(obj);
        }

        var top = Goblin.CreateSimple(this.transform, new Vector3(0, 39, -5), this._mainPath + "jiantou_libao");
        top.transform.Rotate(0, 0, -90);

        Goblin.CreateSimple(this.transform, new Vector3(0, 70, -5), this._mainPath + "zi_zhangongjiangli");

        // Start 0 puts the placeholder on the left, the first earned gift in the middle and the
        // next entry on the right.
        this.SetObjPosAndScale(0);
    }

    /// <param name="start">从哪里获取GameObject</param>
    private void SetObjPosAndScale(int start)
    {
        // Collects _objList[start], [start+1] and [start+2] into left, middle and right. Indices
        // past the end are skipped by the empty catch, so near the end fewer than three slots are
        // filled.
        List<GameObject> objs = new List<GameObject>();

        int i;
        for (i = 0; i < 3; i++)
        {
            try
            {
                objs.Add(this._objList[start + i]);
            }
            catch (ArgumentOutOfRangeException)
            {
                
            }
        }

        for (i = 0; i < objs.Count; i++)
        {
            if (objs[i] != null)
            {
                objs[i].SetActive(true);
                objs[i].transform.localPosition = this._pos[i];
                objs[i].transform.localScale = this._scale[i];
            }
        }


        // A new blink button is created on every call. The callback below destroys it before the
        // next shift.
        this._blinkBtn = ComUICtrl.CreateBlinkBase(this.gameObject, null, 1, 1, string.Empty, -100, -43);
        this._blinkBtn.ButtonCallBack = delegate
        {
            var panel = CreatePanel<BaoXiang>(this.transform, new Vector3(0, 0, -37));
            // The middle slot holds _objList[start + 1], which displays _awardList[start], so this
            // opens the gift that is on screen.
            panel.SetData(this._awardList[start].Reward, delegate
                {
                    // More chests remain while an earned award exists past the one just opened. For
                    // example, with two earned awards and start 0, 1 < 2, so the carousel shifts
                    // once. At start 1, 2 < 2 is false, so the panel closes and _endAction runs.
                    if (start + 1 < this._awardList.Count)
                    {
                        Destroy(this._blinkBtn.gameObject);
                        // When this branch runs, _awardList.Count is at least start + 2, so
                        // _objList has at least start + 3 entries and all three objs exist.
                        this.MoveAction(objs[0], objs[1], objs[2], start + 1);
                    }
                    else
                    {
                        Destroy(this.gameObject);
                        this._endAction();
                    }
            });
        };
    }

    /// <summary>
    /// Shifts the carousel one step left over 0.5 seconds. The left entry moves off screen, the
    /// middle entry moves and shrinks into the left slot, and the right entry grows into the
    /// middle. When their tweens finish, iTween calls SetGray and SetObjPosAndScale(start) by name
    /// on this panel's GameObject.
    /// </summary>
    private void MoveAction(GameObject leftObj, GameObject middleObj, GameObject rightObj, int start)
    {
        var time = 0.5f;
        if (leftObj != null)
        {
            iTween.MoveTo(leftObj, iTween.Hash(
                                               "x", -115.1992f,
                                               "y", 34.36799f,
                                               "time", time));
        }

        // 改变中间的秩序
        iTween.MoveTo(middleObj, iTween.Hash(
                                          "x", this._pos[0].x,
                                          "y", this._pos[0].y,
                                          "time", time,
                                          "onComplete", "SetGray",
                                          "onCompleteTarget", this.gameObject,
                                          "onCompleteParams", middleObj));
        iTween.ScaleTo(middleObj, iTween.Hash(
                                          "x", this._scale[0].x,
                                          "y", this._scale[0].y,
                                          "time", time,
                                          "easeType", iTween.EaseType.easeInOutSine));

        // 移动右边
        iTween.MoveTo(rightObj, iTween.Hash(
                                          "x", this._pos[1].x,
                                          "y", this._pos[1].y,
                                          "time", time,
                                          "onComplete", "SetObjPosAndScale",
                                          "onCompleteTarget", this.gameObject,
                                          "onCompleteParams", start));
        iTween.ScaleTo(rightObj, iTween.Hash(
                                          "x", this._scale[1].x,
                                          "y", this._scale[1].y,
                                          "time", time,
                                          "easeType", iTween.EaseType.easeInOutSine));
    }

    /// <summary>
    /// Turns the just-opened gift into a claimed-looking entry after it reaches the left slot. It
    /// removes the Goblin sprites under it, greys its ImageButton, stops the MoveUpDown motion and
    /// adds the already-claimed label.
    /// </summary>
    private void SetGray(GameObject obj)
    {
        var goblins = obj.GetComponentsInChildren<Goblin>();
        for (int i = 0; i < goblins.Length; i++)
        {
            Destroy(goblins[i].gameObject);
        }

        var danshou = obj.GetComponentInChildren<ImageButton>();
        danshou.SetGray();

        Destroy(danshou.gameObject.GetComponent<MoveUpDown>());

        ComUICtrl.CreatText(obj.gameObject, new Vector3(-0.47767f, -3.070193f, -2), "AlreadyGet", MLString.YI_LING_QU, Color.white, FontSize.BIG, SpriteText.Anchor_Pos.Middle_Center, SpriteText.Alignment_Type.LEFT, 100, 0, true);
    }

    /// <summary>
    /// Splits the player's BossGroup tiers by Intergral against the range [suchIntergral,
    /// maxIntergral], with both ends included. For example, with tiers 100, 200, 300 and 400,
    /// suchIntergral 200 and a total of 300, the earned list is 200 and 300, _lowerMax is 100 and
    /// _upperMin is 400.
    /// </summary>
    private void ConfirmNextAndLast(int suchIntergral)
    {
        int maxIntergral = GameDataMng.UserInfo.BossIntergral;

        foreach (var first in GameDataMng.GameInfo.BossIntergralReward)
        {
            if (first.Key == GameDataMng.UserInfo.BossGroup)
            {
                foreach (var second in first.Value)
                {
                    var intergrl = second.Value.Intergral;

                    if (intergrl >= suchIntergral && intergrl <= maxIntergral)
                    {
                        this._awardList.Add(second.Value);
                    }

                    // 比最大的还要大
                    if (intergrl > maxIntergral)
                    {
                        if (this._upperMin == null || this._upperMin.Intergral > intergrl)
                        {
                            this._upperMin = second.Value;
                        }
                    }

                    // 比最小的还要小
                    if (intergrl < suchIntergral)
                    {
                        if (this._lowerMax == null || this._lowerMax.Intergral < intergrl)
                        {
                            this._lowerMax = second.Value;
                        }
                    }
                }
            }
        }


        // Subtracting one Intergral from the other orders the list ascending, so the gifts open
        // from the lowest points up.
        this._awardList.Sort(delegate(BossSeasionReward reward1, BossSeasionReward reward2)
            {
                return reward1.Intergral - reward2.Intergral;
            });
    }


    /// <summary>
    /// Builds a one-line label for a reward from the first part that can be resolved. It checks
    /// cards, then card shreds, then items, then gold, then YuanBao, and returns an empty string
    /// for null or for nothing found. Card and item IDs with no entry in the game tables are passed
    /// over.
    /// </summary>
    private string GetRewardText(bagReward bagReward)
    {
        if (bagReward == null)
        {
            return string.Empty;
        }

        if (bagReward.Card != null && bagReward.Card.Count != 0)
        {
            foreach (var card in bagReward.Card)
            {
                CardOrgAttr pOrgAttr;
                if (GameDataMng.GameInfo.CardAllInfo.TryGetValue(card.Key, out pOrgAttr))
                {
                    return pOrgAttr.Name + " X " + card.Value;
                }
            }
        }


        if (bagReward.CShred != null && bagReward.CShred.Count != 0)
        {
            foreach (var card in bagReward.CShred)
            {
                CardOrgAttr pOrgAttr;
                if (GameDataMng.GameInfo.CardAllInfo.TryGetValue(card.Key, out pOrgAttr))
                {
                    return pOrgAttr.Name + MLString.HU_FU + " X " + card.Value;
                }
            }
        }

        if (bagReward.Item != null && bagReward.Item.Count != 0)
        {
            foreach (var item in bagReward.Item)
            {
                OneItemInfo oneItemInfo;
                if (GameDataMng.GameInfo.Item.TryGetValue(item.Key, out oneItemInfo))
                {
                    return oneItemInfo.Name + " X " + item.Value;
                }
            }
        }

        if (bagReward.Gold > 0)
        {
            return MLString.TONG_QIAN + " X " + bagReward.Gold;
        }

        if (bagReward.YuanBao > 0)
        {
            return MLString.YUAN_BAO + " X " + bagReward.YuanBao;
        }

        return string.Empty;
    }
}
