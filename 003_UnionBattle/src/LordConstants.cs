
/// <summary>
/// Paths of the prologue (Prologue1Page): its prefab under Resources, and the prefix of its
/// textures in the ext data, which are the common ones (Cards/, RenWu/, blackwhite/).
/// </summary>
public class LordConstants
{
	public const string PATH_PROLOGUE = "Prologue/";
	public const string PATH_PROLOGUE_1 = "";
}
