/*
 * Filters and orders equipment for LianHua. The filter keeps items of one EquipType, or of every
 * type for EquipType.All, that have Grade of at least 1 and Site equal to 0. The comparer ranks
 * the kept items by a fixed list of keys.
 */
using System;

public class LianHuaEquipRule : EquipFilterAndTaxisFactory
{
    private EquipType equipType;
    private EquipComparer comparer = null;

    public LianHuaEquipRule(IFilterAndTaxis<OneEquipInfo> iFilterAndTaxis, EquipType equipType)
        : base(iFilterAndTaxis)
    {
        this.equipType = equipType;
    }
    public override Predicate<OneEquipInfo> GetFilter()
    {
        return (equipInfo) =>
        {
            // EquipType.All skips the type test; otherwise Type is compared as an int against the
            // enum value.
            if (this.equipType != EquipType.All)
            {
                if (equipInfo.Type != (int)this.equipType)
                {
                    return false;
                }
            }

            // A Grade 0 item is rejected even when its type matches.
            if (equipInfo.Grade < 1)
            {
                return false;
            }

            if (equipInfo.Site != 0)
            {
                return false;
            }

            return true;
        };
    }

    public override Comparison<OneEquipInfo> GetComparer()
    {
        if (this.comparer == null)
        {
            bool reverse = false;
            // Built on the first call and cached, so every later call returns the Compare method
            // of the same comparer.
            this.comparer = new EquipComparer(reverse, new string[] { 
            "Fate",
            "Grade",
            "Attribute",
            "EquipOrgID",
            "EquipID"
          });
        }
        return this.comparer.Compare;
    }
}
