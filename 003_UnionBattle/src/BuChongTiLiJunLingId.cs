/// <summary>
/// Both members carry the explicit values 4 and 5; zero has no name.
/// </summary>
public enum BuChongTiLiJunLingId
{
	Tili = 4,
	JunLing = 5
}
