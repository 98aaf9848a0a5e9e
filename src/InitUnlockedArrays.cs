/*
 * Calls the seven UnlockedArray init methods from Awake, so they run before Start on objects
 * present when the scene loads.
 */
using UnityEngine;


public class InitUnlockedArrays : MonoBehaviour 
{
	// Use this for initialization
	void Awake () 
	{
		Initilize ();
	}
	
	void Start () 
	{
	
	}

	void Update () 
	{
	
	}

	public void Initilize()
	{
		UnlockedArray.InitCreamBarArray();
		UnlockedArray.InitFruitBarArray();
		UnlockedArray.InitIceCreamBarArray();
		UnlockedArray.InitJelloBarArray();
		UnlockedArray.InitSprinkleBarArray();
		UnlockedArray.InitSyrupBarArray();
		UnlockedArray.InitExtraArray(); 
	}


}
