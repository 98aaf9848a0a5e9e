/*
 * Shows an end-of-level reward dialogue and credits the reward. The static CalculateReward picks
 * an amount from the decoration count, adds it to the balance and saves it. The static showReward
 * flag, set outside this class, makes OnGUI draw the dialogue. Closing it clears the flags and
 * shows a cached ChartBoost interstitial, or otherwise asks the AdMobIntCall object to show an
 * AdMob one.
 */
using UnityEngine;

public class RewardBox : MonoBehaviour
{

    public GUISkin newSkin;
    public static bool showReward;
    public GameObject AdMobIntCall;
    /// <summary>
    /// Static, so the amount set by the static CalculateReward is what the drawing instance shows.
    /// It stays 0 until CalculateReward first runs.
    /// </summary>
    static int rewardAmount;

    // Use this for initialization
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {

    }

    void OnGUI()
    {
        if (showReward)
        {
            // Set on every GUI pass while the box is up, which keeps input handlers that check
            // isDialogue idle.
            AppController.isDialogue = true;
            RewardDialogue();
        }

    }

    public void RewardDialogue()
    {
        Rect rect = new Rect(
            Screen.width / 2 - AppController.getMWidth(newSkin.GetStyle("label").normal.background.width / 2),
            Screen.height / 2 - AppController.getMHeight(newSkin.GetStyle("label").normal.background.height / 2 + 20),
            AppController.getMWidth(newSkin.GetStyle("label").normal.background.width),
            AppController.getMHeight(newSkin.GetStyle("label").normal.background.height)
        );

        GUI.BeginGroup(rect, string.Empty, newSkin.GetStyle("label"));

        newSkin.customStyles[3].fontSize = (int)AppController.getMWidth(50);
        newSkin.customStyles[3].normal.textColor = Color.white;

        GUI.Label(new Rect(AppController.getMWidth(110), AppController.getMHeight(230), 0, 0), rewardAmount.ToString(), newSkin.customStyles[3]);


        // The click result is ignored, so this button is only drawn as decoration.
        GUI.Button(new Rect(
            AppController.getMWidth(230),
            AppController.getMHeight(180),
            AppController.getMWidth(newSkin.customStyles[1].normal.background.width),
            AppController.getMHeight(newSkin.customStyles[1].normal.background.height)), string.Empty, newSkin.customStyles[1]);

        //for resume buttom
        if (GUI.Button(new Rect(
            AppController.getMWidth(130),
            AppController.getMHeight(290),
            AppController.getMWidth(newSkin.customStyles[0].normal.background.width),
            AppController.getMHeight(newSkin.customStyles[0].normal.background.height)), string.Empty, newSkin.customStyles[0]))
        {
            SoundPoolInit.activity.Call<int>("playSound", 0, false);
            AppController.isDialogue = false;
            showReward = false;

            // The ad request runs only when the close button is pressed.
            if (ChartBoostAndroid.hasCachedInterstitial("GameLoopEnd"))
                ChartBoostAndroid.showInterstitial("GameLoopEnd");
            else
                AdMobIntCall.SendMessage("callAdMobInt");
        }
        GUI.EndGroup();
    }

    public static void CalculateReward()
    {

        // Example: 0 decorations gives 300, 2 gives 500 and 5 gives 750. The last test always
        // holds when it is reached.
        if (AppController.decorationArray.length == 0)
            rewardAmount = 300;
        else if (AppController.decorationArray.length < 3)
            rewardAmount = 500;
        else if (AppController.decorationArray.length >= 3)
            rewardAmount = 750;

        // The reward is credited and saved at once, before the dialogue is even shown or closed.
        int newValue = AppController.totalGARVAVEXNs + RewardBox.rewardAmount;
        PlayerPrefs.SetInt("GARVAVEXNs", newValue);
        AppController.totalGARVAVEXNs = newValue;
        PlayerPrefs.Save();

    }
}
