/*
 * Raises its AudioSource from zero toward EndVolumn in per-frame steps sized so the rise takes
 * fadeTime seconds, then holds it there. SetData sets the target, clamped to 0–1, and the
 * duration.
 */
using UnityEngine;

class SEFadeIn : MonoBehaviour
{
    private AudioSource TheAudio;
    private float endVolume = 0f;
    private float fadeTime = 2.0f;
    private float EndVolumn { set { endVolume = Mathf.Clamp(value, 0f, 1f); } get { return endVolume; } }
    void Start()
    {
        TheAudio = GetComponent<AudioSource>();
        if (TheAudio != null)
        {
            TheAudio.volume = 0;
        }
        else
        {
            Destroy(this);
        }
    }


    public void SetData(float endVolume, float fadeInTime = 2)
    {
        EndVolumn = endVolume;
        fadeTime = fadeInTime;

    }
    void Update()
    {
        // Step size scales with frame time: for a target of 0.3 over 2 s, a 0.02 s frame adds
        // 0.003.
        float dV = Time.deltaTime / fadeTime * EndVolumn;
        if (TheAudio.volume + dV > EndVolumn)
        {
            TheAudio.volume = EndVolumn;
        }
        else
        {
            TheAudio.volume += dV;
        }
    }
}
