/// <summary>
/// Where a Goblin's local origin sits on its size rect (see Goblin.CalculateRect).
/// </summary>
public enum GBE_Anchor
{
    TopLeft,
    TopCenter,
    TopRight,
    MiddleLeft,
    MiddleCenter,
    MiddleRight,
    BottomLeft,
    BottomCenter,
    BottomRight
}
