using UnityEngine;

public class PlateGobletManager : MonoBehaviour 
{
	public GameObject plate;
	public GameObject goblet;
	// Use this for initialization
	void Awake () 
	{
		// Any value other than "Plate", including null, shows the goblet.
		if(AppController.crockeryName=="Plate")
			plate.SetActive(true);
		else
			goblet.SetActive(true);
	}

	void Start () 
	{
		AppController.isEating = false;
	}
	
	// Update is called once per frame
	void Update () 
	{
		
	}
}
