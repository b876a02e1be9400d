/*
 * Holds three display strings for one upgraded attribute: its type label, the value before and the
 * value after.
 */
using UnityEngine;

public class UpgradeData
{
    public UpgradeData(string upTypeStr, string upOrgValue, string upCurValue)
    {
        this.upTypeStr = upTypeStr;
        this.upOrgValue = upOrgValue;
        this.upCurValue = upCurValue;
    }
    public string upTypeStr { get; set; }
    public string upOrgValue { get; set; }
    public string upCurValue { get; set; }
}
