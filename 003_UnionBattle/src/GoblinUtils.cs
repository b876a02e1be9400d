
/// <summary>
/// Helpers for laying out Goblin sprites.
/// </summary>
public class GoblinUtils
{
	// 每层的 z 间隔，越小越靠前
	const float kLayerStep = 1f;

	static float layerZ = 0f;

	/// <summary>
	/// The z of the next layer: each call gives one step nearer the camera than the last
	/// (-1, -2, -3 ...), so what is created later is drawn over what was created before.
	/// </summary>
	public static float GetNextLayerZ()
	{
		layerZ -= kLayerStep;
		return layerZ;
	}
}
