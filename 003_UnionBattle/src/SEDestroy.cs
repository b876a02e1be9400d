/*
 * Destroys its own GameObject once the AudioSource on it is missing or has stopped playing,
 * checking every frame.
 */
using UnityEngine;


public class SEDestroy : MonoBehaviour
{
    private AudioSource audioSourece;

    private void Start()
    {
        audioSourece = GetComponent<AudioSource>();
    }

    void Update()
    {
        if (audioSourece == null || !audioSourece.isPlaying)
        {
            GameObject.Destroy(this.gameObject);
        }
    }
}
