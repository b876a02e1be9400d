/// <summary>
/// Friend data record. Only its properties can serve IItemFriendInfo, since C# interface members
/// cannot be met by fields.
/// </summary>
public class FriendInfo : IItemFriendInfo
{
	public int FriendID;

	public int Intimacy { get; set; }

	public int MainCardID { get; set; }

	public string NickName { get; set; }

	public int Level { get; set; }

	public int Soul { get; set; }

	public ToastType Toast;

	public int Vip { get; set; }

	public int Present;

	public int harm;
}
