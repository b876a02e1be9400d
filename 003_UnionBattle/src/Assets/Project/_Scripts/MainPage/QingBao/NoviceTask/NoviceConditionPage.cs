/*
 * Builds a page that lists the current novice round's task conditions as buttons and shows the
 * round's reward cards in a three-slot carousel that the player can drag sideways. The caller must
 * pass the achievement map through SetData before Start runs, because Start builds the buttons and
 * the cards from it and from the round data. Pointer input goes through OnInput into ListDragged
 * and PointerReleased, which set the shared scroll fields. LateUpdate then decays the motion and
 * snaps the fractional scroll position to a whole slot, and ScrollListTo_Internal turns that
 * position into each card's position, scale and overlay colour.
 */
using System;
using UnityEngine;
using System.Collections.Generic;

namespace Assets.Project._Scripts.MainPage.QingBao.NoviceTask
{
    class NoviceConditionPage : PageBase
    {
        #region 卡牌列表
        private UIScrollList _conditionList;
        /// <summary>
        /// Maps a condition type to a progress value. A value of -1 disables that condition's
        /// button, and a missing type leaves the button as it was created.
        /// </summary>
        private Dictionary<int, int> _achievement;
        #endregion

        #region 武将列表
        /// <summary>
        /// These two lists run in parallel: CreateOneWuJiang adds a card at index i and its overlay
        /// at index i together, and the carousel code reads both with the same i.
        /// </summary>
        private List<Goblin> _wuJiangList = new List<Goblin>();
        private List<Goblin> _zheDangList = new List<Goblin>();
        /// <summary>
        /// The three slot tables here and below are indexed by slot. Slot 0 is the centre: larger,
        /// nearer at z -30, with no tint. Slots 1 and 2 are left and right: smaller, further back,
        /// and dimmed by a half-transparent black overlay.
        /// </summary>
        private readonly Vector3[] _scales = new[]{
        new Vector3(0.7472f, 0.7472f, 1f),
        new Vector3(0.53651f, 0.53651f, 1),
        new Vector3(0.53651f, 0.53651f, 1)
    };
        private readonly Vector3[] _positions = new[]{
        new Vector3(0f, 30.71741f, -30),
        new Vector3(-47f, 30.71741f, -1),
        new Vector3(47f, 30.71741f, -1)
    };
        private readonly Color[] _colors = new[]{
        Color.clear,
        new Color(0, 0, 0, 0.5f),
        new Color(0, 0, 0, 0.5f)
    };
        #endregion

        #region 滑动器
        private UIScrollList _middleBtnList;
        private TexStateButton _nowButton;

        /// <summary>
        /// Carousel position measured in slots. Its whole part picks each card's slot, and its
        /// fractional part is the progress toward the neighbouring slot.
        /// </summary>
        private float _scrollPos = 0;
        /// <summary>
        /// Holds the drag movement in slots for each event. After release it holds the velocity
        /// that decays until snapping takes over.
        /// </summary>
        private float _scrollDelta = 0;
        private bool _isScrolling = false;
        private float _lastTime;
        private float _timeDelta;

        private float _inertiaLerpTime;
        /// <summary>
        /// Filtered drag velocity. It is sampled every _inertiaLerpInterval seconds while the
        /// pointer is down and handed to _scrollDelta on release.
        /// </summary>
        private float _scrollInertia = 0;

        private bool _autoSnaping = false;
        /// <summary>
        /// Whole slot position that the carousel eases toward while _autoSnaping is set.
        /// </summary>
        private float _autoSnapDst;

        private float _scrollDecelCoef = 0.2f;
        private bool _noTouch = true;
        private float _inertiaLerpInterval = 0.06f;
        /// <summary>
        /// Local units of horizontal drag per slot, so dragging 50 units moves the carousel by one
        /// slot.
        /// </summary>
        private float _amtOfPlay = 50f;
        /// <summary>
        /// Used as the Mathf.Lerp factor. Lerp clamps it to 1, so each sample replaces the inertia
        /// with the latest drag delta.
        /// </summary>
        private float _lowPassFilterFactor = 1.3333333f;
        #endregion

        public override int BG_Top_Y { get { return MAIN_TOP; } }

        /// <summary>
        /// Must be called before Start. Without a map, the lookup made while building the condition
        /// buttons throws.
        /// </summary>
        public void SetData(Dictionary<int, int> achievement)
        {
            _achievement = achievement;
        }

        /// <summary>
        /// Builds the buttons and cards first, then adds a 134 by 64 box collider centred on the
        /// card row, which gives the carousel area a collider for pointer hits.
        /// </summary>
        public override void Start()
        {
            base.Start();
            CreateWuJiangList();
            BoxCollider boxCollider = gameObject.AddComponent<BoxCollider>();
            boxCollider.size = new Vector3(134f, 64f, 0);
            boxCollider.center = new Vector3(0f, 30f, -30f);
        }
        /// <summary>
        /// 分派任务
        /// </summary>
        /// <param name="type"></param>
        private void SelectMeth(int type)
        {
            MyDebug.LogError(type.ToString());
            // Routes a condition type to the main menu action for it. Several types share one
            // action, such as 1, 2 and 4, or 3, 10 and 11.
            switch (type)
            {
                case 1:
                case 2:
                case 4:
                    MainMenuMeths.Inst.SetBtnMainNeiZheng();
                    break;

                case 3:
                case 10:
                case 11:
                    MainMenuMeths.Inst.SetBtnMainBazaar();
                    break;

                case 5:
                    MainMenuMeths.Inst.SetBtnMainQiangHua();
                    break;

                case 6:
                    MainMenuMeths.Inst.CreateGongChengZhanPage();
                    break;

                case 7:
                    // Type 7 opens no page. It only shows a localized tip at (0, 50).
                    MyPanelBase.CreatePopTip<Tip>(new Vector3(0, 50, 0)).SetData("DENG_LU_TI_SHI", 2.5f);
                    break;

                case 8:
                    MainMenuMeths.Inst.GotoArenaCallback();
                    break;

                case 9:
                    CreatePage<YaoQingPage>();
                    break;
                case 12:
                    MainMenuMeths.Inst.CreateGeRenZhanPage();
                    break;
                // Any type outside 1 to 12 only logs an error, so the button does nothing visible.
                default:
                    MyDebug.LogError("Wrong task type");
                    break;
            }
        }

        /// <summary>
        /// Reads the round that matches the user's novice round, creates one card per reward, then
        /// one button per condition stacked downward inside a "ConObj" container. If the round is
        /// missing, it only logs, which leaves both lists empty so the final layout loop does
        /// nothing.
        /// </summary>
        private void CreateWuJiangList()
        {
            NoviceInfo round;
            if (GameDataMng.GameInfo.TaskNovice.TryGetValue(GameDataMng.UserInfo.NoviceRound, out round))
            {
                foreach (var reward in round.Reward)
                {
                    CreateOneWuJiang(reward.Value);
                }

                int itemCount = 0;
                float startY = -11.14333f;
                float itemHeight = 15.3944f;
                #region 菜单选项
                // A round with exactly five conditions starts higher and packs its rows tighter.
                // Row k sits at -6.956543 - 12.30226k, so row 2 is at about -31.56, compared with
                // -41.93 under the default spacing.
                if (round.Novice.Count == 5)
                {
                    startY = -6.956543f;
                    itemHeight = 12.30226f;
                }
                GameObject container = ComUICtrl.CreateObj(gameObject, Vector3.zero, "ConObj", false);
                foreach (var item in round.Novice)
                {
                    // Copies the condition into a loop-local variable so that each button's
                    // callback keeps its own condition type.
                    NoviceCondition tempItem = item.Value;
                    TexButton button = ComUICtrl.CreateTexButton(container, new Vector3(0, startY - itemHeight * itemCount++), () =>
                    {
                        SelectMeth(tempItem.Type);
                    }, item.Value.Name
                      , "NoviceTask/di_0", SpriteText.Anchor_Pos.Middle_Left, SpriteText.Alignment_Type.Upper_Left, FontSize.None, 100, true, 1f, -1.5f);
                    // Moves the label to a fixed left x of -41.25 so all rows line up whatever
                    // their text.
                    Vector3 pos = button.spriteText.transform.localPosition;
                    pos.x = -41.25f;
                    button.spriteText.transform.localPosition = pos;

                    // Adds frame pieces at both ends of the row. The right piece is rotated 180
                    // degrees to mirror the left.
                    Goblin goblin1 = Goblin.CreateSimple(button.transform, new Vector3(50.03227f, 0f, -1f), "NoviceTask/biangkuang", null, GBE_Anchor.MiddleCenter);
                    goblin1.transform.Rotate(0f, 0f, 180f);
                    Goblin.CreateSimple(button.transform, new Vector3(-50.03227f, 0f, -1f), "NoviceTask/biangkuang", null, GBE_Anchor.MiddleCenter);

                    try
                    {
                        // Only KeyNotFoundException is caught, so a condition type that is absent
                        // from the achievement map keeps the button's default state.
                        button.controlIsEnabled = !(_achievement[item.Value.Type] == -1);
                    }
                    catch (KeyNotFoundException)
                    {
                    }

                    // Disabled rows get a tilted, scaled-down "over" stamp, and enabled rows get
                    // an animated arrow instead.
                    if (!button.controlIsEnabled)
                    {
                        Goblin goblin = Goblin.CreateSimple(button.transform, new Vector3(36.84348f, 0, -5f), "JiangLi/over_txt", null, GBE_Anchor.MiddleCenter);
                        goblin.transform.Rotate(0f, 0f, 355.4047f);
                        goblin.transform.localScale = new Vector3(0.7021691f, 0.7021691f, 1);
                    }
                    else
                    {
                        ComUICtrl.CreateTexturesAnimation(button.gameObject, new Vector3(38, 0, -2), "XuanShang/jiantou", 10, 3);
                    }
                }
                #endregion
            }
            else
            {
                MyDebug.LogError("Round " + GameDataMng.UserInfo.NoviceRound + " is empty.");
            }

            // Places card i in slot i, so the first reward starts in the centre. Cards map
            // one-to-one onto the three slot table entries.
            for (int i = 0; i < _wuJiangList.Count; i++)
            {
                _wuJiangList[i].transform.localScale = _scales[i];
                _wuJiangList[i].transform.localPosition = _positions[i];
                _zheDangList[i].SetCellColor(_colors[i]);
            }
        }
        /// <summary>
        /// Builds one reward card under this page. It adds a frame texture chosen by grade, a
        /// background and a portrait, a text panel with name, attack, defence and HP, one star per
        /// grade, and a full-card overlay whose colour marks the card's slot. The card and its
        /// overlay are appended to the parallel lists.
        /// </summary>
        private void CreateOneWuJiang(NoviceReward rewardInfo)
        {
            float ex = 0f;
            CardOrgAttr cardInfo = GameDataMng.GameInfo.CardAllInfo[rewardInfo.CardID];

            // The card starts at the centre slot's scale. The layout loop in CreateWuJiangList
            // then sets each card's final slot.
            Goblin card = Goblin.Create(transform, "Card", new Vector3(0, 0, -1), new GB_Goblin_Info(SelectInfo()));
            card.transform.localScale = new Vector3(0.7472f, 0.7472f, 1);
            card.SetCellColor(Color.clear, gbd_comm.CI_CommonCard_B_bg);
            card.SetCellColor(Color.clear, gbd_comm.CI_CommonCard_B_card);
            //给卡牌添加稀有度
            card.SetCellTexture("CommonBg/card_kuang_" + cardInfo.Grade, gbd_comm.CI_CommonCard_B_kuang, 0, 0.5f);

            Goblin cardBg = Goblin.CreateSimple(card.transform, new Vector3(0, 0, ex + 4f), "CardBG/" + cardInfo.ImageBg, null, GBE_Anchor.MiddleCenter);
            cardBg.transform.localScale = new Vector3(1.359518f, 1.359518f, 1f);

            Goblin cardG = Goblin.CreateSimple(cardBg.transform, new Vector3(0, 0, -1), "Cards/" + cardInfo.Image, null, GBE_Anchor.MiddleCenter);
            // Card ID 2026 has its portrait flipped around the Y axis.
            if (cardInfo.ID == 2026)
                cardG.transform.Rotate(0, 180f, 0);
            Goblin goblin1 = Goblin.CreateSimple(card.transform, new Vector3(20.52614f, 13.83786f, 2), "NoviceTask/txtBg", null, GBE_Anchor.MiddleCenter);

            ComUICtrl.CreatText(goblin1.gameObject, new Vector3(0.75f, 14.29397f, -3 + ex), "Name", cardInfo.Name, Color.white, FontSize.SML, SpriteText.Anchor_Pos.Middle_Center, SpriteText.Alignment_Type.Upper_Left, 100);

            //属性
            float x = -12.5f;
            float cy = -2.880947f;
            float spaceY = 7.25186f;

            //攻
            SpriteText gjText = ComUICtrl.CreatText(goblin1.gameObject, new Vector3(x, cy, -3 + ex), "Attack", MLString.GONG_JI_LI + MLString.quanJiao_maoHao, Color.white, FontSize.SML, SpriteText.Anchor_Pos.Middle_Left, SpriteText.Alignment_Type.Upper_Left, 100);
            // Each value segment is placed 2 units to the right of its label's width, so it
            // follows the label however long the localized text is.
            SelectNode.GetDataSegment(gjText.gameObject, rewardInfo.Attack, gjText.boundary.x + 2);

            //防
            SpriteText fyText = ComUICtrl.CreatText(goblin1.gameObject, new Vector3(x, cy - spaceY, -3 + ex), "Defence", MLString.FANG_YU_LI + MLString.quanJiao_maoHao, Color.white, FontSize.SML, SpriteText.Anchor_Pos.Middle_Left, SpriteText.Alignment_Type.Upper_Left, 100);

            SelectNode.GetDataSegment(fyText.gameObject, rewardInfo.Defense, fyText.boundary.x + 2);
            //血
            SpriteText xyText = ComUICtrl.CreatText(goblin1.gameObject, new Vector3(x, cy - spaceY * 2, -3 + ex), "HP", MLString.SHENG_MING_ZHI + MLString.quanJiao_maoHao, Color.white, FontSize.SML, SpriteText.Anchor_Pos.Middle_Left, SpriteText.Alignment_Type.Upper_Left, 100);
            SelectNode.GetDataSegment(xyText.gameObject, rewardInfo.HP, xyText.boundary.x + 2);
            // Centres the stars on x = 0. For grade 3, sx starts at -5.35059, so the stars sit at
            // -5.35, 0 and 5.35.
            float sx = -(cardInfo.Grade - 1) * 5.35059f / 2.0f;
            for (int j = 0; j < cardInfo.Grade; j++)
            {
                Goblin.CreateSimple(goblin1.transform, new Vector3(sx, 4.657558f, -3), "comm/star3", null, GBE_Anchor.MiddleCenter);
                sx += 5.35059f;
            }

            //设置武将遮挡图片
            Goblin ZhedangGBW = Goblin.CreateSimple(card.transform, gbd_CommonBg.singleColor, new Rect(0, 0, 356f, 356f), "ZheDang", GBE_Anchor.MiddleCenter);
            // The overlay sits at z -5, in front of the card, so its tint dims the whole card.
            ZhedangGBW.transform.localPosition = new Vector3(0, 0, -5);
            //将实例加入List
            _wuJiangList.Add(card);
            _zheDangList.Add(ZhedangGBW);
        }

        /// <summary>
        /// Always returns the common card layout used to create each card.
        /// </summary>
        private GB_Goblin_Info SelectInfo()
        {
            return gbd_comm.CommonCard_B;
        }

        /// <summary>
        /// Repositions every card for a scroll position given in slots. It returns early on NaN or
        /// on a position equal to the current one, so the initial layout comes from
        /// CreateWuJiangList rather than from here.
        /// </summary>
        protected void ScrollListTo_Internal(float pos)
        {
            if (float.IsNaN(pos) ||
                Mathf.Approximately(_scrollPos, pos)) return;

            _scrollPos = pos;
            // This is the fraction toward the next slot. The int cast truncates toward zero, so
            // for pos = -0.5 the whole part is 0 and t is -0.5.
            float t = pos - (int)pos;
            for (int i = 0; i < _wuJiangList.Count; i++)
            {
                // Finds the slot of card i. For pos = 1.25, card 0 is in slot 1 with t = 0.25, and
                // it is drawn a quarter of the way from slot 1 toward slot 2.
                int index = CalIndex(i + (int)_scrollPos);
                int indexNext;
                Vector3 scale, pos2;
                Color color;
                // The sign of t picks the direction. A negative fraction interpolates toward the
                // previous slot with wrapping, so at pos = -0.5 card 0 is halfway from slot 0 to
                // slot 2.
                if (t < 0)
                {
                    indexNext = CalIndex(index - 1);
                    scale = Vector3.Lerp(_scales[index], _scales[indexNext], -t);
                    pos2 = Vector3.Lerp(_positions[index], _positions[indexNext], -t);
                    color = Color.Lerp(_colors[index], _colors[indexNext], -t);
                }
                else
                {
                    indexNext = CalIndex(index + 1);
                    scale = Vector3.Lerp(_scales[index], _scales[indexNext], t);
                    pos2 = Vector3.Lerp(_positions[index], _positions[indexNext], t);
                    color = Color.Lerp(_colors[index], _colors[indexNext], t);
                }
                _wuJiangList[i].transform.localPosition = pos2;
                _wuJiangList[i].transform.localScale = scale;
                _zheDangList[i].SetCellColor(color);
            }
        }

        /// <summary>
        /// Wraps any index into 0 to 2 by adding or removing 3 until it fits. For example, 5 gives
        /// 2, -1 gives 2 and -4 gives 2.
        /// </summary>
        private int CalIndex(int index)
        {
            if (index > 2) return CalIndex(index - 3);
            if (index < 0) return CalIndex(index + 3);
            return index;
        }

        /// <summary>
        /// Turns a pointer move into a scroll step. The current and previous pointer rays are both
        /// intersected with the page's own plane and converted to local space. The step therefore
        /// uses the horizontal distance moved on the page, not screen pixels.
        /// </summary>
        public void ListDragged(POINTER_INFO ptr)
        {
            if (!controlIsEnabled)
                return;

            _autoSnaping = false;

            // A pointer that has not moved clears the delta, so the next inertia sample becomes
            // zero.
            if (Mathf.Approximately(ptr.inputDelta.sqrMagnitude, 0))
            {
                _scrollDelta = 0;
                return;
            }

            Plane plane = new Plane();
            plane.SetNormalAndPosition(transform.forward * -1, transform.position);
            float distance;
            plane.Raycast(ptr.ray, out distance);
            Vector3 v1 = ptr.ray.origin + ptr.ray.direction * distance;

            plane.Raycast(ptr.prevRay, out distance);
            Vector3 v2 = ptr.prevRay.origin + ptr.prevRay.direction * distance;



            v1 = transform.InverseTransformPoint(v1);
            v2 = transform.InverseTransformPoint(v2);
            Vector3 delta = v1 - v2;
            // Dragging left raises the position: a delta.x of -50 gives a _scrollDelta of +1,
            // which is one slot.
            _scrollDelta = -delta.x / _amtOfPlay;

            float newPosition = _scrollPos + _scrollDelta;
            ScrollListTo_Internal(newPosition);
            _noTouch = false;
            _isScrolling = true;
        }

        /// <summary>
        /// On release, hands the last filtered velocity to _scrollDelta so that the decay and snap
        /// in LateUpdate start from it. A zero inertia leaves the current delta in place.
        /// </summary>
        private void PointerReleased()
        {
            _noTouch = true;

            if (Math.Abs(_scrollInertia) > 0)
            {
                _scrollDelta = _scrollInertia;
            }

            _scrollInertia = 0;
        }

        /// <summary>
        /// Filters pointer input for the carousel. With the control disabled, the event goes
        /// straight to the container. With fewer than three cards, the event is dropped and not
        /// forwarded.
        /// </summary>
        public override void OnInput(POINTER_INFO ptr)
        {
            if (!m_controlIsEnabled)
            {
                if (Container != null)
                {
                    ptr.callerIsControl = true;
                    Container.OnInput(ptr);
                }
                return;
            }
            if (_wuJiangList.Count < 3)
            {
                return;
            }
            float tapThreshold = 8f;

            // A pointer that has moved more than 8 units from where it went down is no longer a
            // tap, and a pending TAP event becomes a RELEASE.
            if (Vector3.SqrMagnitude(ptr.origPos - ptr.devicePos) > tapThreshold * tapThreshold)
            {
                ptr.isTap = false;
                if (ptr.evt == POINTER_INFO.INPUT_EVENT.TAP)
                {
                    ptr.evt = POINTER_INFO.INPUT_EVENT.RELEASE;
                }
            }
            else
            {
                ptr.isTap = true;
            }

            // The delegate receives the event by reference and may change it before the switch
            // acts on it.
            if (inputDelegate != null)
            {
                inputDelegate(ref ptr);
            }

            switch (ptr.evt)
            {
                // An unchanged event with the pointer still held also counts as a drag step.
                case POINTER_INFO.INPUT_EVENT.NO_CHANGE:
                    if (ptr.active)
                        ListDragged(ptr);
                    break;

                case POINTER_INFO.INPUT_EVENT.DRAG:
                    if (!ptr.isTap)
                    {
                        ListDragged(ptr);
                    }
                    break;

                case POINTER_INFO.INPUT_EVENT.RELEASE:
                case POINTER_INFO.INPUT_EVENT.RELEASE_OFF:
                case POINTER_INFO.INPUT_EVENT.TAP:
                    // stop scrolling
                    PointerReleased();
                    break;
            }

            // After handling, the event is still passed on, so the enclosing container receives it
            // as well.
            if (Container != null)
            {
                ptr.callerIsControl = true;
                Container.OnInput(ptr);
            }
        }

        /// <summary>
        /// Runs the scroll motion each frame using real time, so Time.timeScale does not affect it.
        /// While the pointer is down, it samples inertia. Once the pointer is released and the
        /// motion is slow, it either settles on a whole slot or picks a snap target. It then decays
        /// the velocity or eases toward the target.
        /// </summary>
        public void LateUpdate()
        {
            _timeDelta = Time.realtimeSinceStartup - _lastTime;
            _lastTime = Time.realtimeSinceStartup;
            _inertiaLerpTime += _timeDelta;
            if (!_noTouch)
            {
                if (_inertiaLerpTime >= _inertiaLerpInterval)
                {
                    // Every 0.06 seconds of touch, the inertia takes the latest delta and the
                    // delta is cleared. The modulo keeps the leftover time so the samples stay on
                    // that interval.
                    _scrollInertia = Mathf.Lerp(_scrollInertia, _scrollDelta, _lowPassFilterFactor);
                    _scrollDelta = 0;
                    _inertiaLerpTime = _inertiaLerpTime % _inertiaLerpInterval;
                }
                _autoSnaping = false;
            }
            else if (!_autoSnaping && Mathf.Abs(_scrollDelta) < 0.15f)
            {
                // Truncates with a 0.1 bias, so a value just below a whole number, left by float
                // rounding, still counts as settled on that number.
                float pos = (int)(_scrollPos + 0.1f);
                if (Mathf.Approximately(_scrollPos, pos))
                {
                    ScrollListTo_Internal(pos);
                    _scrollDelta = 0;
                    _isScrolling = false;
                }
                else
                {
                    if (_scrollPos > 0)
                    {
                        // Rounds half up, shifted by twice the remaining velocity. At 1.3 with a
                        // delta of 0.1 the target is (int)2.0 = 2, and at 1.3 with no velocity it
                        // is 1.
                        _autoSnapDst = (int)(_scrollPos + 0.5f + _scrollDelta * 2);
                    }
                    else
                    {
                        // For a position at or below zero, the rounding goes the other way: -1.7
                        // with no velocity gives (int)-2.2 = -2.
                        _autoSnapDst = (int)(_scrollPos - 0.5f + _scrollDelta * 2);
                    }
                    _isScrolling = false;
                    _autoSnaping = true;
                }
            }

            if (_isScrolling && _noTouch)
            {
                // Coasting after release only shrinks the velocity by 20 percent per frame. It
                // does not move the position, which changes again only once snapping starts.
                _scrollDelta -= _scrollDelta * _scrollDecelCoef;
            }
            else if (_autoSnaping)
            {
                // Moves 20 percent of the remaining distance per frame, and lands exactly on the
                // target once within 0.01, which ends the snap.
                float pos = Mathf.Lerp(_scrollPos, _autoSnapDst, 0.2f);
                if (Mathf.Abs(pos - _autoSnapDst) < 0.01f)
                {
                    pos = _autoSnapDst;
                    _autoSnaping = false;
                }

                ScrollListTo_Internal(pos);
            }
        }
    }
}
