/// <summary>
/// None is 0, and YuanBao 1 and YinLiang 2 match PayType's values.
/// </summary>
public enum CostType
{
    None,
    YuanBao,
    YinLiang
}
