using UnityEngine;

public class CheckGameOverScene : MonoBehaviour 
{
	public GameObject nextBtn;
	// Use this for initialization
	void Start () 
	{
		// Counter starts at zero on scene entry so a stale value cannot show the button early.
		AppController.ingrediantsOnTableComplete = 0;
	}
	
	// Update is called once per frame
	void Update () 
	{	
		// Eight placements show the next button; the reset keeps this from running every frame.
		if(AppController.ingrediantsOnTableComplete == 8)
		{
			nextBtn.SetActive(true);
			AppController.ingrediantsOnTableComplete = 0;
		}
	}
}
