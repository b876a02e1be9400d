/*
 * Orders equipment by a list of attribute names in priority order. The first name that gives a
 * non-zero difference decides the result, and the order is descending by default. A null name list
 * makes all items equal, and an unknown name asserts and counts as equal.
 */
using System.Collections.Generic;

class EquipComparer : IComparer<OneEquipInfo>
{
    private readonly string[] _attrName;
    private readonly bool _isHighToLow = true; //默认降序

    #region 排序
    static Dictionary<string, int> mCardNameRankMap = null;
    #endregion
    
    public EquipComparer(bool isHighToLow, params string[] attrName)
    {
        _attrName = attrName;
        _isHighToLow = isHighToLow;
    }

    public int Compare(OneEquipInfo equip1, OneEquipInfo equip2)
    {        
        int value = 0;
        if (_attrName != null)
        {
            foreach (string item in _attrName)
            {
                if (value != 0)
                    break;
                // equip2 minus equip1 gives descending order. With Level 5 against 3, the result
                // is 3 - 5 = -2, so equip1 sorts first.
                value = GetAttrValue(equip2, item) - GetAttrValue(equip1, item);
            }
        }
        
        // For ascending order the sign is flipped, which reverses every key.
        value = _isHighToLow ? value : -value;
        return value;
    }

    private int GetAttrValue(OneEquipInfo equipInfo, string attrName)
    {
        switch (attrName)
        {   
            case "Site":
                // Any positive Site counts as 1, so only whether the piece sits in a slot matters,
                // not which slot.
                if (equipInfo.Site > 0)
                    return 1;
                return 0;
            case "EquipCard":
                return equipInfo.CardID;
            case "Type":
                // Type is negated, so in descending order type 1 comes before type 3.
                return -equipInfo.Type;            
            case "Grade":
                return equipInfo.Grade;
            case "Level":
                return equipInfo.Level;
            case "Attribute":
                return (int)equipInfo.Attribute;
            case "EquipOrgID":
                return equipInfo.EquipOrgAttr.ID;
            case "EquipID":
                return equipInfo.ID;
            case "Fate":
                return equipInfo.FateCardID > 0 ? 1 : 0;
            default:
                MyDebug.Assert(false, "Error _attrName: " + attrName);
                return 0;
        }
    }
}
