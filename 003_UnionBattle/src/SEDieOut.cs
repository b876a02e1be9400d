/*
 * Lowers the AudioSource on its GameObject linearly from its starting volume to zero over fadeTime
 * seconds, then destroys the whole GameObject.
 */
using UnityEngine;

public class SEDieOut : MonoBehaviour
{
    private float age = 0f;
    private AudioSource TheAudio;
    private float fadeTime = 1.0f;
    private float beginVolume = 0.0f;

    void Start()
    {
        TheAudio = GetComponent<AudioSource>();
        if (TheAudio != null)
        {
            beginVolume = TheAudio.volume;
        }
    }

    void Update()
    {
        age += Time.deltaTime;
        if (age > fadeTime)
        {
            // Clamping age keeps the factor from going negative, so the else branch runs on the
            // final frame.
            age = fadeTime;
        }

        if (TheAudio != null && age < fadeTime)
        {
            // With a start volume of 0.3 after 0.25 s: 0.3 * (0.75 / 1.0) = 0.225.
            TheAudio.volume = beginVolume * ((fadeTime - age) / fadeTime);
        }
        else
        {
            TheAudio.volume = 0;
            Destroy(this.gameObject);
        }
    }
}
