using System.Collections.Generic;
using ProtoBuf;

/// <summary>
/// 图鉴表
/// </summary>
[ProtoContract]
public class PhotoInfo_m
{
    /// <summary>
    /// ID
    /// </summary>
    [ProtoMember(1)]
    public int ID;

    /// <summary>
    /// 名称
    /// </summary>
    [ProtoMember(2)]
    public string Name;

    /// <summary>
    /// 图片
    /// </summary>
    [ProtoMember(3)]
    public string Image;

    /// <summary>
    /// 卡牌
    /// </summary>
    [ProtoMember(4)]
    public int Card1;

    /// <summary>
    /// Cards 2 to 5 follow the same rule as Card1; zero marks an empty slot.
    /// </summary>
    [ProtoMember(5)]
    public int Card2;

    [ProtoMember(6)]
    public int Card3;

    [ProtoMember(7)]
    public int Card4;

    [ProtoMember(8)]
    public int Card5;

    /// <summary>
    /// 奖励,阅历
    /// </summary>
    [ProtoMember(9)]
    public int RewardID;

    /// <summary>
    /// 描述
    /// </summary>
    [ProtoMember(10)]
    public string Descr;

    /// <summary>
    /// 攻击加成
    /// </summary>
    [ProtoMember(11)]
    public float AddAttack;

    /// <summary>
    /// 防御加成
    /// </summary>
    [ProtoMember(12)]
    public float Adddefense;

    /// <summary>
    /// 生命加成
    /// </summary>
    [ProtoMember(13)]
    public float AddHP;

    /// <summary>
    /// Collects the non-zero card IDs in order Card1 to Card5, so cards 0, 7, 0, 9, 0 give [7, 9].
    /// The list is empty when every slot is zero, and repeated IDs are kept.
    /// </summary>
    public List<int> getPhotoIdList() {
        List<int> re = new List<int>();
        if (Card1 != 0) {
            re.Add(Card1);
        }
        if (Card2 != 0) {
            re.Add(Card2);
        }
        if (Card3 != 0) {
            re.Add(Card3);
        }
        if (Card4 != 0) {
            re.Add(Card4);
        }
        if (Card5 != 0) {
            re.Add(Card5);
        }
        return re;
    }
}
