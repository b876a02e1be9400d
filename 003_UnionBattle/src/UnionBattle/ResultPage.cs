/*
 * Displays the end-of-battle result for two unions: a versus header, member totals, and a paged
 * list that switches between the members' score ranking and the bomb records. ResultInfo holds
 * both unions and the two record dictionaries, and Init must pass it in before Start. Start builds
 * the static layout and the pager, then calls ChangRecordState. Each call to ChangRecordState
 * flips the view, refills _buffer with the active dictionary's keys sorted in descending order,
 * and reinitialises the pager. The row callbacks turn a row index into a key through _buffer and
 * hand the matching record to a ResultListItem.
 */
using System.Collections.Generic;
using UnionBattle;
using UnityEngine;

namespace UnionBattle
{
    public class UnionInfo
    {
        public int ID;
        public string Name;
        public int VictoryPoint;
        public int Member;
        
        public int winner;
        /// <summary>
        /// Only a winner value of exactly 1 counts as a win; 0 or any other value reads as not
        /// winning.
        /// </summary>
        public bool IsWinner { get { return winner == 1; } }
    }

    public class ResultInfo
    {
        public UnionInfo UnionOne;
        public UnionInfo UnionTwo;

        /// <summary>
        /// 帮派战个人积分排名信息
        /// </summary>
        private Dictionary<int, MemberInfo> _rankList;
        public Dictionary<int, MemberInfo> RankList
        {
            // Creates an empty dictionary on first read, so the getter never returns null, even
            // after null has been assigned.
            get { return _rankList ?? (_rankList = new Dictionary<int, MemberInfo>()); }
            set { _rankList = value; }
        }

        /// <summary>
        /// 帮派战炸弹列表
        /// </summary>
        private Dictionary<int, BombInfo> _bombList;
        public Dictionary<int, BombInfo> BombList
        {
            // Same lazy creation as RankList, so callers can read Keys and Count without a null
            // check.
            get { return _bombList ?? (_bombList = new Dictionary<int, BombInfo>()); }
            set { _bombList = value; }
        }

        public string msgType;
    }

    public class ResultPage : UnionPageBase
    {
        private ResultInfo _resultInfo;

        private ImageButton _btnArrowLeft;
        private ImageButton _btnArrowRight;

        private DJText      _txtPage;

        private DJText      _middleText;
        private DJText      _rightText;

        private UIScrollList _scrollList;

        private UIListPager  _pager;

        private ImageButton _bombRecordBtn;
        /// <summary>
        /// Starts at 1 because Start calls ChangRecordState once, which flips it to 0, so the page
        /// opens on the score ranking.
        /// </summary>
        private int _recordState = 1;           // 0:个人积分排名,1:炸弹战绩

        /// <summary>
        /// Keys of the active dictionary in display order; the row callbacks map a pager index to a
        /// key through it, so it must be rebuilt whenever the view changes.
        /// </summary>
        private List<int> _buffer = new List<int>();

        private void InitPointItem(UIListItemContainer ic, int itemNo)
        {
            ResultListItem resultListItem = ic as ResultListItem;
            int userID = _buffer[itemNo];
            // The key at itemNo exists in RankList because _buffer was filled from that
            // dictionary's own keys in the same view.
            MemberInfo memberInfo = _resultInfo.RankList[userID];
            resultListItem.Init(memberInfo);
        }

        private void InitBombItem(UIListItemContainer ic, int itemNo)
        {
            ResultListItem resultListItem = ic as ResultListItem;
            int userID = _buffer[itemNo];
            BombInfo bombInfo = _resultInfo.BombList[userID];
            resultListItem.Init(bombInfo);
        }

        public void Init(ResultInfo resultInfo)
        {
            _resultInfo = resultInfo;
        }

        public override void Start()
        {
            base.Start();
            UnionPage.Inst.SetTitle(MLString.UnionBattle_Result);
            UnionPage.Inst.SetLeftBtnText(null);

            string str;
            // The tip text depends only on UnionOne's result; UnionTwo's flag isn't read.
            if (_resultInfo.UnionOne.IsWinner)
            {
                str = string.Format(MLString.UnionBattle_Result_Win, _resultInfo.UnionOne.Name);
            }
            else
            {
                str = string.Format(MLString.UnionBattle_Result_Lose, _resultInfo.UnionOne.Name);
            }

            DJText txtTitle; CompareBar cbar;
            Common.CreateVsInfo(
                parent: gameObject,
                myUnionName: _resultInfo.UnionOne.Name,
                myVictoryPoint: _resultInfo.UnionOne.VictoryPoint,
                enemyUnionName: _resultInfo.UnionTwo.Name,
                enemyVictoryPoint: _resultInfo.UnionTwo.VictoryPoint,
                tip: str,
                djText: out txtTitle,
                compareBar: out cbar);

            // ChangRecordState is the button's click handler, so each press toggles between the
            // two views.
            _bombRecordBtn = ComUICtrl.CreateImageButton(gameObject, new Vector3(55.5f, 56, -205), "DaoJu/bomb", ChangRecordState, MLString.UnionBattle_ZhaDanJiLu, SpriteText.Anchor_Pos.Middle_Center, SpriteText.Alignment_Type.Center, 100, 1f);
            _bombRecordBtn.spriteText.transform.localPosition = new Vector3(0, -4.15f, -1f);
            _bombRecordBtn.texture.transform.localScale = new Vector3(0.8f, 0.8f, 1f);

            #region UI背景

            Goblin bg = Goblin.CreateSimple(transform, new Vector3(0f, -9.58394f, 1f), "Union/Battle/result_bg");

            Rect holeRect = new Rect(0f, 0f, 640f, 573f);
            ComUICtrl.DigSizeHole(
                bg.gameObject,
                "Union/Battle/result_bg",
                new Vector3(0f, 0f, -200f),
                holeRect,
                ComUICtrl.XYPicToLocal(0, 54, holeRect),
                ComUICtrl.XYPicToLocal(1000, 430, holeRect),
                true, true, true, true, 0.5f, false);

            Goblin.CreateSimple(bg.transform, new Vector3(0f, -49.7f, -201f), @"Union/Battle/result_bg_bottom");

            #endregion

            #region 标题

            ComUICtrl.CreateTextDJ(bg.gameObject, new Vector3(-42.57215f, 54.31943f, -201), MLString.UnionBattle_WanJia, MLString.WAN_JIA, Color.white, FontSize.MID, SpriteText.Anchor_Pos.Middle_Center, SpriteText.Alignment_Type.Left, 100, 0f);

            // Kept in fields because ChangRecordState relabels these two headers whenever the view
            // changes.
            _middleText = ComUICtrl.CreateTextDJ(bg.gameObject, new Vector3(5.258137f, 54.31943f, -201), MLString.UnionBattle_ShengFuShu, MLString.UnionBattle_WinLoseNum, Color.white, FontSize.MID, SpriteText.Anchor_Pos.Middle_Center, SpriteText.Alignment_Type.Left, 100, 0f);

            _rightText = ComUICtrl.CreateTextDJ(bg.gameObject, new Vector3(48.63569f, 54.31943f, -201), MLString.UnionBattle_JueShengDian, MLString.UnionBattle_VP, Color.white, FontSize.MID, SpriteText.Anchor_Pos.Middle_Center, SpriteText.Alignment_Type.Left, 100, 0f);

            #endregion

            #region 底部文字

            // Sum of both member counts, appended to the label text; for example, 20 and 18 give
            // 38.
            int totalNum = _resultInfo.UnionOne.Member + _resultInfo.UnionTwo.Member;
            ComUICtrl.CreateTextDJ(bg.gameObject, new Vector3(0, -45.16785f, -201), MLString.UnionBattle_TotalMember, MLString.UnionBattle_TotalNum + totalNum, Color.white, FontSize.SML, SpriteText.Anchor_Pos.Middle_Center, SpriteText.Alignment_Type.Left, 100, 0f);

            string str1 = string.Format(MLString.UnionBattle_UnionNum, _resultInfo.UnionOne.Name, _resultInfo.UnionOne.Member);
            ComUICtrl.CreateTextDJ(bg.gameObject, new Vector3(-66.07352f, -51.43822f, -201), "text1", str1, Color.white, FontSize.SML, SpriteText.Anchor_Pos.Middle_Left, SpriteText.Alignment_Type.Left, 100, 0f);

            string str2 = string.Format(MLString.UnionBattle_UnionNum, _resultInfo.UnionTwo.Name, _resultInfo.UnionTwo.Member);
            ComUICtrl.CreateTextDJ(bg.gameObject, new Vector3(66.07352f, -51.43822f, -201), "text2", str2, Color.white, FontSize.SML, SpriteText.Anchor_Pos.Middle_Right, SpriteText.Alignment_Type.Left, 100, 0f);
            #endregion

            float dy = 38.18826f;
            float y = -40.36141f;

            _scrollList = CreateScrollList(dy, y, "list", 405f, false, 0f);

            _pager = gameObject.AddComponent<UIListPager>();
            // The callback is assigned before AddController creates _txtPage, which is why
            // OnPageChanged checks for null.
            _pager.OnPageChanged = OnPageChanged;
            _pager.Time = 0.1f;
            _pager.Delay = 0.05f;

            AddController(bg.gameObject);

            // Must run last, since it uses the pager, the two header labels and the bomb button
            // created above.
            ChangRecordState();
        }

        private void ChangRecordState()
        {
            _recordState = _recordState == 0 ? 1 : 0;
            // The old rows and key order are discarded before the other view's keys are loaded.
            _pager.ClearList();
            _buffer.Clear();

            if (_recordState == 1)
            {
                _bombRecordBtn.Text = MLString.UnionBattle_ZhaDanJiLu;
                _bombRecordBtn.texture.transform.localScale = new Vector3(0.8f, 0.8f, 1f);
                _bombRecordBtn.SetTextureDynamic("DaoJu/bomb");

                _middleText.Text = MLString.UnionBattle_DestroyPoint;
                _rightText.Text = MLString.UnionBattle_BombTime;

                _buffer.AddRange(new List<int>(_resultInfo.BombList.Keys));
                // The comparison returns the second Time minus the first, so larger Time values
                // come first; for example, times 100 and 300 sort as 300, then 100.
                _buffer.Sort((x1, x2) => { return -_resultInfo.BombList[x1].Time + _resultInfo.BombList[x2].Time; });

                // Fifteen rows per page in both views; the row count equals the dictionary size,
                // which matches _buffer's length.
                _pager.Init<ResultListItem>(_scrollList, 
                    _resultInfo.BombList.Count, 
                    15, 
                    InitBombItem,
                    1);
            }
            else
            {
                _bombRecordBtn.Text = MLString.UnionBattle_ZhanDouJiLu;
                _bombRecordBtn.texture.transform.localScale = new Vector3(0.6f, 0.6f, 1f);
                _bombRecordBtn.SetTextureDynamic("DaoJu/many_taofaling");

                _middleText.Text = MLString.UnionBattle_WinLoseNum;
                _rightText.Text = MLString.UnionBattle_VP;

                _buffer.AddRange(new List<int>(_resultInfo.RankList.Keys));
                // Same descending order, by VictoryPoint, so the highest scorer is row 0.
                _buffer.Sort((x1, x2) => { return -_resultInfo.RankList[x1].VictoryPoint + _resultInfo.RankList[x2].VictoryPoint; });

                _pager.Init<ResultListItem>(_scrollList, 
                    _resultInfo.RankList.Count, 
                    15, 
                    InitPointItem, 
                    1);
            }

            // The fade is replayed after every toggle, not only on first display.
            _pager.FadeIn();
        }

        private void OnPageChanged()
        {
            if (null == _txtPage)
                return;

            _txtPage.Text = string.Format("{0} / {1}", _pager.CurPageNo, _pager.TotalPage);
        }

        private void AddController(GameObject parent)
        {
            // The arrows and page label share y -35.45 and z -202; the left arrow is the same
            // image as the right one, mirrored by a 180 degree rotation about Y.
            _btnArrowLeft = ComUICtrl.CreateImageButton(parent, new Vector3(-36f, -35.45275f, -202), "CommonBg/jiantou", () =>
                {
                    _pager.Prev();
                }, string.Empty, SpriteText.Anchor_Pos.Middle_Center, SpriteText.Alignment_Type.Center, 100, 1f);
            _btnArrowLeft.transform.Rotate(0, 180f, 0);

            _btnArrowRight = ComUICtrl.CreateImageButton(parent, new Vector3(36f, -35.45275f, -202), "CommonBg/jiantou", () =>
                {
                    _pager.Next();
                }, string.Empty, SpriteText.Anchor_Pos.Middle_Center, SpriteText.Alignment_Type.Center, 100, 1f);

            _txtPage = ComUICtrl.CreateTextDJ(parent, new Vector3(0f, -35.45275f, -202), "page", string.Empty, Color.white, FontSize.BIG, SpriteText.Anchor_Pos.Middle_Center, SpriteText.Alignment_Type.Left, 100, 0f);
        }

        public override void BackCallback()
        {
            // Returns to the Battle panel, whereas RankPage returns to UnionBattle.
            UnionPage.Inst.SwitchPanel(UnionPanel.Battle);
        }

        public override bool isTopAll()
        {
            return false;
        }
    }
}
