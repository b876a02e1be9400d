/*
 * Shows the enemy unions in pages of 15 rows, with left and right arrows and a "current/total"
 * counter. Init must be called before Start, because Start fills the rows and computes the page
 * count from the list at once. An arrow click disables both arrows, changes _curIndex, updates the
 * counter and starts a slide. The rows' reset hooks then call ResetItems to refill the same 15
 * reused items, and CheckBtnEnable once movement stops.
 */
using ProtoBuf;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

namespace UnionBattle
{
    /// <summary>
    /// 联盟敌方信息列表
    /// </summary>
    public class UnionEnemyPage : UnionPageBase
    {
        /// <summary>
        /// Rows per page; the scroll list holds exactly this many reused items.
        /// </summary>
        const int MinLength = 15;
        /// <summary>
        /// Ceiling division with a minimum of 1. With 0 enemies, C# truncation of -1/15 gives 0, so
        /// the result is 1. Likewise 15 gives 1, 16 gives 2 and 31 gives 3.
        /// </summary>
        int MaxIndex { get { return (_enemylist.Count - 1) / MinLength + 1; } }

        UIScrollEffectList _enemyScrollList;
        ImageButton _leftBtn;
        ImageButton _rightBtn;
        GameObject _emptyTipObj;
        /// <summary>
        /// Zero-based page index; the counter shows it plus one.
        /// </summary>
        int _curIndex = 0;
        SpriteText _pageIndex;

        string _opponentName;
        List<UnionEnemyItem.EnemyInfo> _enemylist;

        public override void BackCallback()
        {
            UnionPage.Inst.SwitchPanel(UnionPanel.Battle);
        }

        public void Init(List<UnionEnemyItem.EnemyInfo> enemylist, string opponentName)
        {
            _enemylist = enemylist;
            _opponentName = opponentName;
        }

        public override void Start()
        {
            base.Start();
            Goblin goBg = Goblin.CreateSimple(transform, new Vector3(0, 10, 1), "Union/Battle/result_bg");
            Rect bgRect = new Rect(0, 0, 640, 770);
            ComUICtrl.DigSizeHole(goBg.gameObject, "Union/Battle/result_bg", new Vector3(0, 0, -200), bgRect, ComUICtrl.XYPicToLocal(0, 54, bgRect), ComUICtrl.XYPicToLocal(MAIN_WIDTH, 626, bgRect), true, true, true, true, 0.5f, false);
            CreateUIs(goBg.gameObject);
            // Rows are filled before the first slide so the first page is already populated as it
            // enters.
            ResetItems(_enemylist);
            _enemyScrollList.MoveFromRight(0.1f, 0.5f);
        }

        private void CreateUIs(GameObject parent)
        {
            float txtHei = 75.5f;
            ComUICtrl.CreatText(parent, new Vector3(-42.8f, txtHei, -220), "NameTip", MLString.UnionBattle_UnionName, Color.white,
                FontSize.SML, SpriteText.Anchor_Pos.Middle_Center, SpriteText.Alignment_Type.Left, 100);
            ComUICtrl.CreatText(parent, new Vector3(6, txtHei, -220), "HateTip", MLString.UnionBattle_HateValue, Color.white,
                FontSize.SML, SpriteText.Anchor_Pos.Middle_Center, SpriteText.Alignment_Type.Left, 100);
            ComUICtrl.CreatText(parent, new Vector3(47.5f, txtHei, -220), "EffectTip", MLString.UnionBattle_HateEffect, Color.white,
                FontSize.SML, SpriteText.Anchor_Pos.Middle_Center, SpriteText.Alignment_Type.Left, 100);

            _enemyScrollList = CreateScrollEffectList<UIScrollEffectList>(79.3f, -40, "EnemyList", 405, false, 0.47f);
            _enemyScrollList.minSnapDuration = 0.5f;
            _enemyScrollList.spacingAtEnds = false;
            // Both arrows are locked while the list moves and re-evaluated when it stops, so
            // clicks cannot stack slides.
            _enemyScrollList.MoveStartDelegate = BtnDisabled;
            _enemyScrollList.MoveEndDelegate = CheckBtnEnable;

            Goblin goBottom = Goblin.CreateSimple(parent.transform, new Vector3(0, -69, -220), "Union/Battle/result_bg_bottom");
            _rightBtn = ComUICtrl.CreateImageButton(goBottom.gameObject,
                new Vector3(36, 14, -1), "CommonBg/jiantou",
                RightBtnCallback, string.Empty, SpriteText.Anchor_Pos.Middle_Center, SpriteText.Alignment_Type.Center, 100);
            _leftBtn = ComUICtrl.CreateImageButton(goBottom.gameObject,
                new Vector3(-36, 14, -1), "CommonBg/jiantou",
                LeftBtnCallback, string.Empty, SpriteText.Anchor_Pos.Middle_Center, SpriteText.Alignment_Type.Center, 100);
            _leftBtn.transform.Rotate(0, 0, 180);
            // The arrows start locked until the opening slide finishes.
            BtnDisabled();

            _pageIndex = ComUICtrl.CreatText(goBottom.gameObject, new Vector3(0, 14, -1), "PageIndex", (_curIndex + 1) + "/" + MaxIndex, Color.white,
                FontSize.SML, SpriteText.Anchor_Pos.Middle_Center, SpriteText.Alignment_Type.Left, 100);

            _emptyTipObj = ComUICtrl.CreateObj(parent, Vector3.zero, "EmptyTip", false);
            ComUICtrl.CreatBlackBg(_emptyTipObj, new Vector3(0, 43 - 0.394705f, 0), 20, 10, 0.5f);
            ComUICtrl.CreatText(_emptyTipObj, new Vector3(0, 43.87471f, -1), "tip", MLString.UnionBattle_EnemyEmpty, Color.yellow,
                FontSize.SML, SpriteText.Anchor_Pos.Middle_Center, SpriteText.Alignment_Type.Left, 100);
            _emptyTipObj.SetActive(false);
        }

        public void ResetItems()
        {
            ResetItems(_enemylist);
        }

        /// <summary>
        /// The first call adds 15 items; later calls reuse them. Slot i shows entry i + page×15, or
        /// null past the end. For example, on page 1 with 20 enemies, slots 0–4 get entries 15–19
        /// and slots 5–14 are cleared.
        /// </summary>
        void ResetItems(List<UnionEnemyItem.EnemyInfo> enemys)
        {
            for (int i = 0; i < MinLength; i++)
            {
                if (_enemyScrollList.Count <= i)
                {
                    _enemyScrollList.AddItem(ComUICtrl.CreateComponent<UnionEnemyItem>(null, Vector3.zero));
                }
                // Items that are not UnionEnemyItem are skipped.
                var cell = _enemyScrollList.GetItem(i) as UnionEnemyItem;
                int index = i + _curIndex * MinLength;
                if (cell != null)
                {
                    cell.FillUIs(index < enemys.Count ? enemys[index] : null);
                }
            }
        }

        /// <summary>
        /// The index changes before the slide so the refill in ToRightReset reads the new page. The
        /// arrow is enabled only when _curIndex &gt; 0, so clicking cannot make the index negative.
        /// </summary>
        void LeftBtnCallback()
        {
            BtnDisabled();
            _curIndex--;
            _pageIndex.Text = (_curIndex + 1) + "/" + MaxIndex;
            _enemyScrollList.MoveToRight(0.1f);
        }

        void RightBtnCallback()
        {
            BtnDisabled();
            _curIndex++;
            _pageIndex.Text = (_curIndex + 1) + "/" + MaxIndex;
            _enemyScrollList.MoveToLeft(0.1f);
        }

        void BtnDisabled()
        {
            _leftBtn.controlIsEnabled = false;
            _rightBtn.controlIsEnabled = false;
        }

        /// <summary>
        /// For example, with 3 pages on index 2, left is enabled and right is disabled.
        /// </summary>
        public void CheckBtnEnable()
        {
            _leftBtn.controlIsEnabled = _curIndex > 0;
            _rightBtn.controlIsEnabled = _curIndex + 1 < MaxIndex;
        }

        /// <summary>
        /// Exact, case-sensitive match against the name passed to Init.
        /// </summary>
        public bool IsOpponent(UnionEnemyItem.EnemyInfo enemyInfo)
        {
            return enemyInfo.Name.Equals(_opponentName);
        }
    }
}
