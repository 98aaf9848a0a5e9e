using UnityEngine;

public class GAScreenLog : MonoBehaviour 
{
	public string screenName;

	// Use this for initialization
	void Start () {

        // Sends one screen-view event per scene start, under the name set in the inspector.
        GoogleAnalytics.GAActivity.Call("generateGAScreenView", screenName);
		
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
