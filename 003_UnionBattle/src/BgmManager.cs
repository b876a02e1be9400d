/*
 * Keeps one looping background-music track at a time on a "BGM" GameObject under the main camera.
 * curBGMName is the track to play and nowAudio is the source currently held. SetBgm records a new
 * name, stops the held source and starts a new one. SetEnable stores the user setting and then
 * starts or stops. StartPlay loads the clip from the asset bundle by name, plays it at volume 0
 * and leaves raising the volume to SEFadeIn. StopPlay either fades through SEDieOut or destroys
 * the object at once, then clears nowAudio, so isPlaying only reports whether a source is held.
 */
using UnityEngine;
using System;

public class BgmManager
{
    public static string curBGMName = null;
    private static AudioSource nowAudio = null;
    public static void SetEnable(bool b)
    {
        UserPrefsSetting.EnableBGM = b;
        if (b == true)
        {
            StartPlay(true);
        }
        else
        {
            StopPlay(true);
        }
    }
    public static string SetBgm(string bgmName)
    {
        string lastBgmName = curBGMName;
        curBGMName = bgmName;
        StopPlay(true);
        StartPlay(true);
        // The previous name is returned so a caller can later restore it with another SetBgm call.
        return lastBgmName;
    }
    public static void FadeOut()
    {
        if (nowAudio != null)
        {
            GameObject audioSourceObj = nowAudio.gameObject;
            //加comtent关闭音乐声音
            audioSourceObj.AddComponent<SEDieOut>();
            // Dropping the reference detaches the fading object, which destroys itself through
            // SEDieOut, so a new track can start while the old one still fades out.
            nowAudio = null;
        }
    }
    public static void FadeIn()
    {
        if (nowAudio != null)
        {
            // Fades up to volume 0.3 over SEFadeIn's default of 2 seconds.
            nowAudio.gameObject.AddComponent<SEFadeIn>().SetData(0.3f);
        }
    }
    public static bool isPlaying()
    {
        if (nowAudio != null)
            return true;
        return false;
    }
    public static void StartPlay(bool fade = true)
    {
        if (curBGMName != null && UserPrefsSetting.EnableBGM)
        {
            GameObject audioSourceObj = new GameObject("BGM");
            audioSourceObj.transform.parent = Camera.mainCamera.transform;
            try
            {
                nowAudio = audioSourceObj.AddComponent<AudioSource>();
                nowAudio.playOnAwake = false;
                nowAudio.volume = 0;
                // Setting both distances to float.MaxValue keeps 3D distance attenuation from
                // lowering the music volume.
                nowAudio.minDistance = float.MaxValue;
                nowAudio.maxDistance = float.MaxValue;
                nowAudio.loop = true;
                AudioClip ac = AssetBundleLoader.GetAsset("Audios/" + curBGMName, curBGMName) as AudioClip;
                if (ac == null)
                    throw new Exception("BGM file load error: " + curBGMName);
                nowAudio.clip = ac;
                nowAudio.priority = 0;
                nowAudio.time = 0;
                nowAudio.Play();
                if (fade)
                    FadeIn();
            }
            catch (Exception ee)
            {
                UnityEngine.Object.Destroy(audioSourceObj);
                MyDebug.LogError(ee.Message);
            }
        }

    }
    public static void StopPlay(bool fade = true)
    {
        if (nowAudio != null)
        {
            if (fade)
                FadeOut();
            else
                UnityEngine.Object.Destroy(nowAudio.gameObject);
            nowAudio = null;
        }
    }
}
