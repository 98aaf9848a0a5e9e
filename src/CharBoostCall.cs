/*
 * When the main-menu flag is set, shows a cached ChartBoost interstitial at scene start, or
 * otherwise asks the AdMobInt object for an AdMob one.
 */
using UnityEngine;

public class CharBoostCall : MonoBehaviour
{
    public GameObject AdMobInt;

    void Start()
    {
        if (AppController.chartBoostMainMenu)
        {
            if (ChartBoostAndroid.hasCachedInterstitial("MainMenu"))
                ChartBoostAndroid.showInterstitial("MainMenu");
            else
                AdMobInt.SendMessage("callAdMobInt");

            // Cleared so the ad shows once for each time the flag is set.
            AppController.chartBoostMainMenu = false;
        }
    }


    // Update is called once per frame
    void Update()
    {

    }
}
