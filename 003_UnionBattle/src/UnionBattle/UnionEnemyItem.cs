/*
 * Draws one row of the paged enemy-union list: union name, bonus percentage, and a six-star bar
 * for hate value. Start2 builds the background and then the texts and stars. FillUIs(object) casts
 * its argument to EnemyInfo and fills the row, starting the item first if needed; null clears the
 * row. The parent page is found from the hierarchy on first use and cached. It decides the
 * opponent highlight, and the item's reset hooks call back into it to refill rows and re-enable
 * arrows when a page-slide animation ends.
 */
using ProtoBuf;
using UnityEngine;

namespace UnionBattle
{
    /// <summary>
    /// 联盟敌对信息
    /// </summary>
    public class UnionEnemyItem : IUIListEffectItem
    {
        /// <summary>
        /// Row data: union name, hate value (each full star is worth 5) and bonus percent.
        /// </summary>
        public class EnemyInfo
        {
            public string Name;
            public int HateLevel;
            public int Addition;
        }

        Goblin _gbBg;
        SpriteText _enemyName;
        SpriteText _addEffect;
        ColorDivider[] _dividers = new ColorDivider[6];
        UnionEnemyPage _parent;
        /// <summary>
        /// Looked up on first access and cached through the ??= pattern; later calls reuse the
        /// cached page.
        /// </summary>
        private UnionEnemyPage Parent { get { return _parent ?? (_parent = PageBase.GetParent<UnionEnemyPage>(gameObject)); } }
        /// <summary>
        /// /创建
        /// </summary>
        public override void Start2()
        {
            base.Start2();
            // A 640×50 cell, tinted white at 0.7 alpha.
            _gbBg = Goblin.CreateSimple(transform, gbd_Union.EnemyCell, new Rect(0, 0, 640, 50), "GbBg", GBE_Anchor.MiddleCenter);
            _gbBg.transform.localPosition = Vector3.zero;
            _gbBg.SetCellColor(new Color(1, 1, 1, 0.7f));
            CreateUIs(_gbBg.gameObject);
        }

        bool FillUIs(EnemyInfo enemyInfo)
        {
            // A row can be filled before Unity calls Start; without this, the text fields and
            // stars would still be null.
            if (!m_started)
            {
                Start();
            }
            // Even and odd indices get different backgrounds, giving alternating row stripes.
            _gbBg.SetCellTexture(index % 2 == 0 ? "Union/Transport/itemBg_0" : "Union/Transport/itemBg_1", 0, 0, 0.5f);
            // Null marks an unused slot on a partly filled page: texts are emptied and stars made
            // transparent, while their fill amounts are left as they were.
            if (enemyInfo == null)
            {
                _enemyName.Text = string.Empty;
                _addEffect.Text = string.Empty;
                foreach (var divider in _dividers)
                {
                    divider.SetColor(Color.clear);
                }
            }
            else
            {
                _enemyName.Text = enemyInfo.Name;
                // The name turns red when it equals the page's opponent name.
                _enemyName.SetColor(Parent.IsOpponent(enemyInfo) ? Color.red : Color.white);
                _addEffect.Text = string.Format("+{0}%", enemyInfo.Addition);
                _addEffect.SetColor(GetEffectColor(enemyInfo.Addition));
                // Each star holds 5 hate. For example, HateLevel 13 gives level 2 and percent 0.6,
                // so stars 0–1 are full, star 2 is at 0.6 and the rest are empty. A value of 30 or
                // more fills all six.
                int level = enemyInfo.HateLevel / 5;
                float percent = (enemyInfo.HateLevel - level * 5) / 5f;
                for (int i = 0; i < _dividers.Length; i++)
                {
                    var divider = _dividers[i];
                    if (i < level)
                    {
                        divider.SetLine(1);
                    }
                    else if (i == level)
                    {
                        divider.SetLine(percent);
                    }
                    else
                    {
                        divider.SetLine(0);
                    }
                    divider.SetColor(Color.white);
                }
            }
            return true;
        }

        /// <summary>
        /// Bands of 10: below 10 white, 10–19 green, 20–29 blue, 30–39 magenta, 40–49 yellow, 50
        /// and above red. For example, 25 gives blue; negative values give white.
        /// </summary>
        Color GetEffectColor(int addition)
        {
            if (addition < 10)
            {
                return Color.white;
            }
            if (addition < 20)
            {
                return Color.green;
            }
            if (addition < 30)
            {
                return Color.blue;
            }
            if (addition < 40)
            {
                return Color.magenta;
            }
            if (addition < 50)
            {
                return Color.yellow;
            }
            return Color.red;
        }

        /// <summary>
        /// 显示内容
        /// </summary>
        protected override void CreateUIs(GameObject parent)
        {
            _enemyName = ComUICtrl.CreatText(parent, new Vector3(-64, 0, -1), "EnemyName", string.Empty, Color.white,
                FontSize.SML, SpriteText.Anchor_Pos.Middle_Right, SpriteText.Alignment_Type.Left, 45);
            _enemyName.multiline = false;
            _addEffect = ComUICtrl.CreatText(parent, new Vector3(55, 0, -1), "AddEffect", string.Empty, Color.white,
                FontSize.SML, SpriteText.Anchor_Pos.Middle_Left, SpriteText.Alignment_Type.Left, 100);
            // Star x positions are -9.5, -3.5, 2.5, 8.5, 14.5 and 20.5.
            float xStart = -9.5f;
            float step = 6;
            for (int i = 0; i < _dividers.Length; i++)
            {
                _dividers[i] = ComUICtrl.CreateComponent<ColorDivider>(parent.transform, new Vector3(xStart + step * i, 0, -1));
                _dividers[i].Init("comm/star3");
            }
        }

        public override bool FillUIs(object obj)
        {
            return FillUIs((EnemyInfo)obj);
        }

        /// <summary>
        /// The scroll effects move the row's background, and the texts and stars ride along as its
        /// children.
        /// </summary>
        protected override GameObject MoveObj
        {
            get { return _gbBg.gameObject; }
        }

        /// <summary>
        /// The list left to the left, meaning the page index was already increased. The parent
        /// refills with that page, the list scrolls to the top, and the rows slide in from the
        /// right.
        /// </summary>
        protected override void ToLeftReset(UIScrollEffectList list)
        {
            //这个重置包括: 数据重置, 坐标重置.
            Parent.ResetItems();
            list.ScrollListTo(0);
            list.MoveFromRight(0.1f);
        }

        /// <summary>
        /// Mirror of ToLeftReset for going back a page: refill, scroll to the top, slide in from
        /// the left.
        /// </summary>
        protected override void ToRightReset(UIScrollEffectList list)
        {
            Parent.ResetItems();
            list.ScrollListTo(0);
            list.MoveFromLeft(0.1f);
        }

        /// <summary>
        /// When the animation ends, the move type is cleared and the parent re-enables only the
        /// arrows that lead to an existing page.
        /// </summary>
        protected override void Reset(UIScrollEffectList list)
        {
            list.MoveType = UIScrollEffectList.MOVE_TYPE.None;
            Parent.CheckBtnEnable();
        }
    }
}
