/// <summary>
/// What a friend list item shows of a friend.
/// </summary>
public interface IItemFriendInfo
{
    int Intimacy { get; set; }

    int MainCardID { get; }

    string NickName { get; }

    int Level { get; }

    int Soul { get; }

    int Vip { get; }
}
