/*
 * Credits a purchased pack to the saved GARVAVEXNs balance, choosing the amount from
 * AppController.buttonTap.
 */
using UnityEngine;

public class UpdateGARVAVEXNs : MonoBehaviour
{

    // Use this for initialization
    void Start()
    {


    }

    // Update is called once per frame
    void Update()
    {

    }

    public void OnPurchaseSuccess()
    {
        int newValue = AppController.totalGARVAVEXNs;
        // This first log shows the balance before crediting.
        Debug.Log("Give GARVAVEXNs " + newValue);
        // A tap value of 1 adds 3000, 2 adds 10000 and 3 adds 30000. Any other value leaves the
        // balance unchanged, but it is still saved.
        if (AppController.buttonTap == 1)
        {
            newValue = AppController.totalGARVAVEXNs + 3000;
        }
        else if (AppController.buttonTap == 2)
        {
            newValue = AppController.totalGARVAVEXNs + 10000;
        }
        else if (AppController.buttonTap == 3)
        {
            newValue = AppController.totalGARVAVEXNs + 30000;
        }

        AppController.totalGARVAVEXNs = newValue;
        Debug.Log("Give GARVAVEXNs " + AppController.totalGARVAVEXNs);
        PlayerPrefs.SetInt("GARVAVEXNs", AppController.totalGARVAVEXNs);
        PlayerPrefs.Save();

    }
}
