/*
 * Keeps the screen awake and handles the Escape (Android back) key: it closes any open dialogue,
 * or else quits from level 0 or loads the previous level index.
 */
using UnityEngine;

public class Back : MonoBehaviour {

	public int currentLvl;

	// Use this for initialization
	void Start () {
		Screen.sleepTimeout = SleepTimeout.NeverSleep;
	}
	
	// Update is called once per frame
	void Update ()
	{
		// Escape is ignored completely while isShopAdd is set.
		if(!AppController.isShopAdd)
		if(Input.GetKeyDown(KeyCode.Escape))
		{
			if(!AppController.isDialogue)
			{
	            if (currentLvl == 0)
	            {
		        Application.Quit();
	            }
			    else
			    {
			    	Application.LoadLevel(currentLvl - 1);
			    }
				
			}
			else
			{
				AppController.isDialogue = false;
				AppController.showPurchaseDialogue = false;
				RewardBox.showReward = false;
			}
		}

	}

    void OnApplicationQuit()
    {
    }
}
