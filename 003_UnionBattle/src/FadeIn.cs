using UnityEngine;

/// <summary>
/// Fades its object in: the alpha of the renderer's colour goes from 0 to the colour's own over
/// FadeInTime seconds (0.5 unless set, as for Goblin sprites); 0 or less shows it at once.
/// </summary>
public class FadeIn : MonoBehaviour
{
	public float FadeInTime = 0.5f;

	private float elapsed = 0f;
	private Renderer rend;
	private Color endColor;

	void Start()
	{
		rend = GetComponent<Renderer>();
		if (rend != null)
		{
			endColor = rend.material.color;
		}
		apply();
	}

	void Update()
	{
		elapsed += Time.deltaTime;
		apply();
		if (elapsed >= FadeInTime)
		{
			Destroy(this);
		}
	}

	private void apply()
	{
		if (rend == null)
		{
			return;
		}
		float t = FadeInTime <= 0f ? 1f : Mathf.Clamp01(elapsed / FadeInTime);
		Color c = endColor;
		c.a = endColor.a * t;
		rend.material.color = c;
	}
}
