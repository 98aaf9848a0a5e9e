/*
 * A tap button whose action depends on btnType and lvlNumber, ignored while
 * AppController.isDialogue is set. Type 0 plays sound 0 and loads the scene with index lvlNumber,
 * with extra steps for indices 2 and 8; type 1 logs an analytics event and opens a store page
 * chosen by lvlNumber. Any other btnType value only sets detected.
 */
using UnityEngine;

public class Touchbtn : MonoBehaviour
{
    /// <summary>
    /// For type 0 a scene index; for type 1 a selector where 0 and 1 each pick a store page and
    /// other values do nothing.
    /// </summary>
    public int lvlNumber;
    public int btnType;
    private bool detected = false;

    public void Awake()
    {
    }

    // Use this for initialization
    void Start()
    {

    }

    // Update is called once per frame
    public void Update()
    {
        if (AppController.isDialogue == false)
        {
            if (Input.touchCount == 1)
            {
                Vector3 pos = Camera.main.ScreenToWorldPoint(Input.GetTouch(0).position);
                Vector2 touchPos = new Vector2(pos.x, pos.y);
                if (Input.GetTouch(0).phase == TouchPhase.Began)
                {
                    if (detected == false && collider2D == Physics2D.OverlapPoint(touchPos))
                    {
                        if (btnType == 0)
                        {
                            // Before loading scene 2, the object's AudioSource is stopped and two
                            // interstitials, GameLoopEnd and MainMenu, are cached through
                            // ChartBoostAndroid.
                            if (lvlNumber == 2)
                            {
                                audio.Stop();
                                ChartBoostAndroid.cacheInterstitial("GameLoopEnd");
                                ChartBoostAndroid.cacheInterstitial("MainMenu");
                            }

                            // Loading scene 8 also sends a Shop touch event through
                            // GoogleAnalytics.GAActivity.
                            if (lvlNumber == 8)
                            {
                                GoogleAnalytics.GAActivity.Call("generateGAEvent", "UX", "touch", "Shop", null);
                            }

                            SoundPoolInit.activity.Call<int>("playSound", 0, false);
                            Application.LoadLevel(lvlNumber);
                        }
                        else if(btnType == 1)
                        {
                            // 0 logs MoreGames and opens a store search; 1 logs RateUs and opens a
                            // store listing.
                            if (lvlNumber == 0)
                            {
                                GoogleAnalytics.GAActivity.Call("generateGAEvent", "UX", "touch", "MoreGames", null);
                                Application.OpenURL("market://search?q=pub:GARVAVEX+(Example+Games)");
                            }
                            if (lvlNumber == 1)
                            {
                                GoogleAnalytics.GAActivity.Call("generateGAEvent", "UX", "touch", "RateUs", null);
                                Application.OpenURL("market://details?id=com.garvavex.dessertmaker");
                            }
                        }

                        detected = true;
                    }
                }
                // Unlike most tap scripts here, detected is cleared when the touch ends or is
                // cancelled, not when touchCount changes.
                if (Input.GetTouch(0).phase == TouchPhase.Canceled || Input.GetTouch(0).phase == TouchPhase.Ended)
                {
                    if (detected == true)
                        detected = false;
                }
            }
        }

    }
}
