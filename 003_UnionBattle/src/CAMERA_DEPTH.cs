/// <summary>
/// Depth layers of the cameras.
/// </summary>
public enum CAMERA_DEPTH
{
    Normal = 0,
}
