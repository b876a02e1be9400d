/*
 * Orders card IDs by a stat of the matching card in the user's card table, for sorting ID lists.
 * The constructor captures that table, the stat name and the direction; Compare looks each ID up
 * through getAttrNum and flips the sign for descending order.
 */
using System.Collections.Generic;

/// <summary>
/// 用于武将排序的类
/// </summary>
public class CardComparer : IComparer<int>
{
    private Dictionary<int, OneCardInfo> allCards;
    private string attrName;
    private bool less;

    /// <summary>
    /// 初始化武将排序实例
    /// </summary>
    /// <param name="attrName">指定以哪个属性进行排序</param>
    /// <param name="less">是否为从小到大排，否则为从大到小</param>
    public CardComparer(string attrName, bool less)
    {
        // Every ID passed to Compare must be a key here, or the indexer in getAttrNum throws
        // KeyNotFoundException.
        allCards = GameDataMng.UserInfo.cards;
        this.attrName = attrName;
        this.less = less;
    }

    private int getAttrNum(int id)
    {
        OneCardInfo cardInfo = allCards[id];
        if (attrName == null)
        {
            return cardInfo.Attack + cardInfo.Defence + cardInfo.HP;
        }
        else if (attrName == "Attack")
        {
            return cardInfo.Attack;
        }
        else if (attrName == "Defence")
        {
            return cardInfo.Defence;
        }
        else if (attrName == "HP")
        {
            return cardInfo.HP;
        }
        else if (attrName == "EryBudui")
        {
            // Integer division: a stat sum of 1000 with Soul 3 gives 333.
            return (cardInfo.Attack + cardInfo.Defence + cardInfo.HP) / cardInfo.Soul;
        }
        else
        {
            MyDebug.Assert(false, "Error attrName: " + attrName);
            return 0;
        }
    }

    public int Compare(int x, int y)
    {
        int ret = Comparer<int>.Default.Compare(getAttrNum(x), getAttrNum(y));
        // With less false, 5 versus 9 gives 1 instead of -1, so larger values sort first.
        return less ? ret : -ret;
    }
}
