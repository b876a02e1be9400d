/*
 * Decides which cards may be offered for LianHua and in what order. LianHuaWuJiangPage uses it as
 * its factory, and LianHuaLuPage.addWuJiang uses its filter and comparer directly.
 */
using System;

public class LianHuaWuJiangRule : WuJiangFilterAndTaxisFactory
{
    private WuJiangComparer comparer = null;

	public LianHuaWuJiangRule(IFilterAndTaxis<OneCardInfo> iFilterAndTaxis)
        : base(iFilterAndTaxis)
    {
    }

    public override Predicate<OneCardInfo> GetFilter()
    {
        return (cardInfo) =>
        {
			// The checks run in order, and the first decisive one wins. A Grade 2 card is always
			// rejected. In an IsFHDev build, a card with ComN above 0 is accepted before the
			// IsShangZhen test is reached.
			if (cardInfo.Grade < 3)
            {
                return false;
            }

			bool isFHDev = GameConfig.IsFHDev();

			if(cardInfo.ComN > 0)
			{
				if(isFHDev)
				{
					return true;
				}
				return false;
			}

			if (cardInfo.IsShangZhen())
            {
                return false;
            }

			// Outside IsFHDev builds, IsSuCaiCard cards are rejected; in IsFHDev builds they are
			// accepted.
			if(cardInfo.IsSuCaiCard())
			{
				if(isFHDev)
				{
					return true;
				}
				return false;
			}

            return true;
        };
    }
    

    public override Comparison<OneCardInfo> GetComparer()
    {
        if (this.comparer == null)
        {
            bool reverse = false;
            // Built once and cached; ranks by Grade, then Attack_Defence_HP, then OrgID, with
            // reverse false.
            this.comparer = new WuJiangComparer(reverse, new string[] {
			    "Grade",
                "Attack_Defence_HP",
            "OrgID",
          });
        }

        return this.comparer.Compare;
    }
}
