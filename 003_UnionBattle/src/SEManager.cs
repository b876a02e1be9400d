/*
 * Plays sound effects, each on a new GameObject named after the clip and placed under the given
 * parent or the main camera. The clip is loaded from the asset bundle and played at once.
 * Non-looping effects get SEDestroy so they remove themselves when finished, and fade-in uses
 * SEFadeIn up to volume 1. nowSEAudioObj holds only the latest object, so stopSE destroys just the
 * most recent effect. Returns the AudioSource, or null when effects are disabled or loading fails.
 */
using UnityEngine;

public class SEManager
{
    private static GameObject nowSEAudioObj;

    public static AudioSource playSE(string soundEffectName, bool fadein = false, bool loop = false, Transform parent = null)
    {
        if (UserPrefsSetting.EnableSE)
        {
            nowSEAudioObj = new GameObject(soundEffectName);
            try
            {
                AudioSource audioSource = nowSEAudioObj.AddComponent<AudioSource>();
                audioSource.playOnAwake = false;
                audioSource.minDistance = float.MaxValue;
                audioSource.maxDistance = float.MaxValue;
                audioSource.loop = loop;

                // Looping effects get no SEDestroy and last until their object is destroyed, for
                // example through stopSE while they are still the latest.
                if (!loop)
                {
                    nowSEAudioObj.AddComponent<SEDestroy>();//-- 播放完自己销毁
                }

                if (parent)
                {
                    nowSEAudioObj.transform.parent = parent;
                }
                else
                {
                    nowSEAudioObj.transform.parent = Camera.mainCamera.transform;
                }

                AudioClip ac = AssetBundleLoader.GetAsset("Audios/" + soundEffectName, soundEffectName) as AudioClip;

                if (ac == null)
                    throw new System.Exception("SE file load error: " + soundEffectName);

                audioSource.clip = ac;
                audioSource.Play();
                if (fadein)
                    nowSEAudioObj.AddComponent<SEFadeIn>().SetData(1f);

                return audioSource;
            }
            catch (System.Exception ee)
            {
                // On a failed load the new object is removed and the method falls through to
                // return null.
                GameObject.Destroy(nowSEAudioObj);
                MyDebug.LogError(ee.Message);
            }
        }

        return null;

    }

    public static void stopSE()
    {
        GameObject.Destroy(nowSEAudioObj);
    }

}
