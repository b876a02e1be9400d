/*
 * An equipment-choosing page with a fixed title, a sort order and its own filter condition.
 * Equipment that has an EquipCard sorts ahead of equipment without one, and ties use the base
 * comparer.
 */
using System;
using System.Collections.Generic;

internal class JianDingEquipPage : ChooseEquipPage
{
    public override string Title
    {
        get
        {
            // The getter ignores any value set through the setter and always returns this fixed
            // string.
            return MLString.QING_XUAN_JIAN_ZHUANG;
        }
        set
        {
            base.Title = value;
        }
    }

    public override Comparison<OneEquipInfo> Comparer
    {
        get
        {
            return (OneEquipInfo equip1, OneEquipInfo equip2) =>
            {
                bool haveEquipCard = equip1.EquipCard != null;
                bool haveEquipCard2 = equip2.EquipCard != null;
                // Exactly one side having an EquipCard decides the order. When both or neither
                // have one, the base Comparer decides.
                if (haveEquipCard && !haveEquipCard2)
                {
                    return -1;
                }
                if (!haveEquipCard && haveEquipCard2)
                {
                    return 1;
                }
                return base.Comparer(equip1, equip2);
            };
        }
        set
        {
            base.Comparer = value;
        }
    }

    protected override bool OtherFilterCondition(OneEquipInfo cardInfo)
    {
        // Returns true for every item whose Identify is anything other than 1.
        return cardInfo.Identify != 1;
    }
}
