/// <summary>
/// 玩家
/// </summary>
public class TransUserInfo
{
    /// <summary>
    /// 联盟ID
    /// </summary>
    public int UnionID;

    /// <summary>
    /// 玩家ID
    /// </summary>
    public int UserID;

    /// <summary>
    /// 车ID
    /// </summary>
    public int Car;

    /// <summary>
    /// 玩家名字
    /// </summary>
    public string NickName;

    /// <summary>
    /// 联盟名字
    /// </summary>
    public string UnionName;

    /// <summary>
    /// 舞龟加时时间(大于0时显示舞龟特效)
    /// </summary>
    public int WgbyAdd;

    /// <summary>
    /// 货物数量
    /// </summary>
    public int Goods;

    /// <summary>
    /// 倒计时时间
    /// </summary>
    public int LessTime;

    /// <summary>
    /// 敌对联盟
    /// </summary>
    public int FuChou;

    /// <summary>
    /// 鼓舞时间,单位为秒
    /// </summary>
    public int ClickTime;

    /// <summary>
    /// 被骚扰的次数
    /// </summary>
    public int BeQdNum;
}
