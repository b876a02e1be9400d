/*
 * Sets the SplashScreen on the same object to go to level 1 when the third-party logo is
 * configured to show, else to level 2.
 */
using UnityEngine;

public class LorberenSplashScreen : MonoBehaviour
{
    void Awake()
    {
        if (GameConfig.IsShowThirdPartyLogo)
        {
            gameObject.GetComponent<SplashScreen>().NextLevel = 1;
        }
        else
        {
            gameObject.GetComponent<SplashScreen>().NextLevel = 2;
        }
    }
}
