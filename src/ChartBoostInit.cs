using UnityEngine;

public class ChartBoostInit : MonoBehaviour {


	// Use this for initialization
	void Start () {
	


	}

	void OnEnable () {
		// Static flag keeps the SDK from being initialised again when this object is re-enabled or
		// the scene reloads.
		if(!AppController.chartBoost)
		{
			ChartBoostAndroid.init("YOUR_CHARTBOOST_APP_ID", 
			                    "YOUR_CHARTBOOST_APP_SIGNATURE");
			ChartBoostAndroid.onStart();
			AppController.chartBoost = true;
		}
	}

	// Update is called once per frame
	void Update () {
	}
}
