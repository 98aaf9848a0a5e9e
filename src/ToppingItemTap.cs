using UnityEngine;

public class ToppingItemTap : MonoBehaviour
{
    bool detected;
    bool isLocked;
    bool canBuy;
    public GameObject prefabItem;
    public GameObject lockSprite;

    public int itemNumber;
    public int unlockPrice;
    public int categoryNumber;

    public GUISkin newSkin;


    // Use this for initialization
    void Start()
    {

        ShowLockOrUnlock();
    }

    void Awake()
    {
    }

    // Update is called once per frame
    void Update()
    {

        ShowLockOrUnlock();

        if (!AppController.isDialogue)
            if (Input.touchCount == 1)
            {
#if UNITY_EDITOR
                Vector3 wp = Camera.main.ScreenToWorldPoint(new Vector3(Input.GetTouch(0).position.x, Input.GetTouch(0).position.y, 10));
#elif UNITY_ANDROID
                Vector3 wp = Camera.main.ScreenToWorldPoint(Input.touches[0].position);
#endif
                Vector2 touchPos = new Vector2(wp.x, wp.y);

                if (Input.GetTouch(0).phase == TouchPhase.Began)
                {
                    if (!detected)
                        if (collider2D == Physics2D.OverlapPoint(touchPos))
                    {

                        {
                                SoundPoolInit.activity.Call<int>("playSound", 0, false);
                            if (!isLocked)
                                SelectionSucceed();
                            else
                                SelectionFail();
                        }

                        detected = true;
                    }

                }
                else
                {
                    detected = false;
                }

            }
    }
    void OnGUI()
    {
        if (AppController.showPurchaseDialogue)
        {
            AppController.isDialogue = true;
            UnlockDialogue();
        }
    }

    public void SelectionSucceed()
    {
        {
            AppController.decorationArray.Add((GameObject)(Instantiate(prefabItem, new Vector3(0, 0, 0), Quaternion.identity)));
        }

    }

    public void SelectionFail()
    {

        AppController.showPurchaseDialogue = true;
        AppController.itemNumber = itemNumber;
        AppController.categoryNumber = categoryNumber;
        AppController.buyingPrice = unlockPrice;

    }


    public void ShowLockOrUnlock()
    {
        isLocked = UnlockedStatus();
        if (isLocked)
        {

            lockSprite.SetActive(true);
        }
        else
            lockSprite.SetActive(false);
    }

    public bool UnlockedStatus()
    {
        bool isItemLocked;
        if (categoryNumber == 0)
            isItemLocked = UnlockedArray.creamBarArray[itemNumber];
        else if (categoryNumber == 1)
            isItemLocked = UnlockedArray.fruitBarArray[itemNumber];
        else if (categoryNumber == 2)
            isItemLocked = UnlockedArray.iceCreamBarArray[itemNumber];
        else if (categoryNumber == 3)
            isItemLocked = UnlockedArray.jelloBarArray[itemNumber];
        else if (categoryNumber == 4)
            isItemLocked = UnlockedArray.sprinkleBarArray[itemNumber];
        else if (categoryNumber == 5)
            isItemLocked = UnlockedArray.syrupBarArray[itemNumber];
        else if (categoryNumber == 6)
            isItemLocked = UnlockedArray.extraArray[itemNumber];
        else
            isItemLocked = false;

        return isItemLocked;
    }


    public void UnlockDialogue()
    {
        Rect rect = new Rect(
            Screen.width / 2 - AppController.getMWidth(newSkin.GetStyle("label").normal.background.width / 2),
            Screen.height / 2 - AppController.getMHeight(newSkin.GetStyle("label").normal.background.height / 2 + 40),
            AppController.getMWidth(newSkin.GetStyle("label").normal.background.width),
            AppController.getMHeight(newSkin.GetStyle("label").normal.background.height)
        );

        GUI.BeginGroup(rect, string.Empty, newSkin.GetStyle("label"));

        newSkin.customStyles[3].fontSize = (int)AppController.getMWidth(55);
        newSkin.customStyles[3].normal.textColor = Color.white;

        GUI.Label(new Rect(AppController.getMWidth(245), AppController.getMHeight(230), 0, 0), AppController.buyingPrice.ToString(), newSkin.customStyles[3]);


        if (GUI.Button(new Rect(
            AppController.getMWidth(20),
            AppController.getMHeight(280),
            AppController.getMWidth(newSkin.customStyles[1].normal.background.width),
            AppController.getMHeight(newSkin.customStyles[1].normal.background.height)), string.Empty, newSkin.customStyles[1]))
        {
                SoundPoolInit.activity.Call<int>("playSound", 0, false);
            canBuy = checkBuyingStatus();
            if (canBuy)
            {
                BuyItem();
                AppController.isDialogue = false;
                AppController.showPurchaseDialogue = false;
            }


        }


        if (GUI.Button(new Rect(
            AppController.getMWidth(125),
            AppController.getMHeight(335),
            AppController.getMWidth(newSkin.customStyles[0].normal.background.width),
            AppController.getMHeight(newSkin.customStyles[0].normal.background.height)), string.Empty, newSkin.customStyles[0]))
        {
                SoundPoolInit.activity.Call<int>("playSound", 0, false);
            AppController.isShopAdd = true;
            
            GoogleAnalytics.GAActivity.Call("generateGAEvent", "UX", "touch", "Shop2", null);
            
            Application.LoadLevelAdditive(8);
        }

        if (GUI.Button(new Rect(
            AppController.getMWidth(240),
            AppController.getMHeight(280),
            AppController.getMWidth(newSkin.customStyles[2].normal.background.width),
            AppController.getMHeight(newSkin.customStyles[2].normal.background.height)), string.Empty, newSkin.customStyles[2]))
        {
                SoundPoolInit.activity.Call<int>("playSound", 0, false);
            AppController.isDialogue = false;
            AppController.showPurchaseDialogue = false;

        }
        GUI.EndGroup();
    }


    public bool checkBuyingStatus()
    {
        return !(AppController.totalGARVAVEXNs < AppController.buyingPrice);
    }

    public void BuyItem()
    {
        AppController.totalGARVAVEXNs -= AppController.buyingPrice;
        PlayerPrefs.SetInt("GARVAVEXNs", AppController.totalGARVAVEXNs);
        PlayerPrefs.Save();
        UpdateOnUnlockItemSuccess();
    }

    public void UpdateOnUnlockItemSuccess()
    {
        if (AppController.categoryNumber == 0)
        {
            UnlockedArray.creamBarArray[AppController.itemNumber] = false;
            UnlockedArray.UpdateCreamBarArray();
        }
        else if (AppController.categoryNumber == 1)
        {
            UnlockedArray.fruitBarArray[AppController.itemNumber] = false;
            UnlockedArray.UpdateFruitBarArray();
        }
        else if (AppController.categoryNumber == 2)
        {
            UnlockedArray.iceCreamBarArray[AppController.itemNumber] = false;
            UnlockedArray.UpdateIceCreamBarArray();
        }
        else if (AppController.categoryNumber == 3)
        {
            UnlockedArray.jelloBarArray[AppController.itemNumber] = false;
            UnlockedArray.UpdateJelloBarArray();
        }
        else if (AppController.categoryNumber == 4)
        {
            UnlockedArray.sprinkleBarArray[AppController.itemNumber] = false;
            UnlockedArray.UpdateSprinkleBarArray();
        }
        else if (AppController.categoryNumber == 5)
        {
            UnlockedArray.syrupBarArray[AppController.itemNumber] = false;
            UnlockedArray.UpdateSyrupBarArray();
        }




    }
}
