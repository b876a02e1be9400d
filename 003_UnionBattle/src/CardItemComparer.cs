/*
 * Sorts card list entries by a named card attribute. An optional second attribute and then
 * OrgCardID break ties, and the final sign is flipped for descending order.
 */
using System;
using System.Collections.Generic;

/// <summary>
/// 对象字典的比较接口
/// </summary>
class CardItemComparer : IComparer<IUIListObject>
{
    /// <summary>
    /// 构造器
    /// </summary>
    /// <param name="mainAttrName">主要属性名</param>
    /// <param name="up">是否升序</param>
    public CardItemComparer(string mainAttrName, bool up)
    {
        this.mainAttrName = mainAttrName;
        this.up = up;
    }


    public CardItemComparer(string mainAttrName, string viceAttrName, bool up)
    {
        this.mainAttrName = mainAttrName;
        this.viceAttrName = viceAttrName;
        this.up = up;
    }


    /// <summary>
    /// Unwraps list entries to their OneCardInfo and compares those.
    /// </summary>
    public int Compare(IUIListObject x, IUIListObject y)
    {
        var cardItemX = x as CardListItemBase;
        var cardItemY = y as CardListItemBase;
        return Compare(cardItemX.cardInfo, cardItemY.cardInfo);
    }


    /// <summary>
    /// Example: main "Grade", cards of grade 5 and 5 go on to the second attribute if one is set,
    /// and still equal cards are ordered by OrgCardID.
    /// </summary>
    public int Compare(OneCardInfo x, OneCardInfo y)
    {
        int result = Comparer<int>.Default.Compare(getAttrValue(x, mainAttrName), getAttrValue(y, mainAttrName));
        if (result == 0 && viceAttrName != null)
        {
            result = Comparer<int>.Default.Compare(getAttrValue(x, viceAttrName), getAttrValue(y, viceAttrName));
        }
        if (result == 0)
        {
            result = x.OrgCardID.CompareTo(y.OrgCardID);
        }

        // Descending order negates the result, so grade 3 versus 5 gives -1 ascending and 1
        // descending.
        return up ? result : -result;
    }

    /// <summary>
    /// 按指定属性名字取卡牌该属性的值
    /// </summary>
    /// <param name="card"></param>
    /// <param name="attrName"></param>
    /// <returns></returns>
    private int getAttrValue(OneCardInfo card, string attrName)
    {
        switch (attrName)
        {
            case "ID":
                return card.ID;
            case "Grade":
                return card.Grade;
            case "Level":
                return card.Level;
            case "Attack":
                return card.Attack;
            case "Defence":
                return card.Defence;
            case "HP":
                return card.HP;
            case "ZhengYing":
                return (int)card.ZhengYing;
            case "SkillIDLevel":
                return card.SkillLevel1;
            case "Soul":
                return card.Soul;
            // UseStatus values below 1 get 100 added (0 becomes 100), so in ascending order they
            // come after statuses 1 and above.
            case "InCardGroup":
                {
                    int i = card.UseStatus;
                    return i < 1 ? i + 100 : i;
                }
            case "Attack_Defence_HP":
                return card.Attack + card.Defence + card.HP;
            // An unknown name asserts and returns 0 for both cards, so the tie-breakers decide the
            // order.
            default:
                MyDebug.Assert(false, "Error attrName: " + attrName);
                return 0;
        }
    }

    private string mainAttrName;
    private string viceAttrName;
    private bool up;
}
