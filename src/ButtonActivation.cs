using UnityEngine;

public class ButtonActivation : MonoBehaviour 
{
	// Use this for initialization
	void Start () 
	{
	
	}
	
	// Update is called once per frame
	void Update () 
	{
	
	}

	/// <summary>
	/// Always loads scene 1, whichever button or object calls it.
	/// </summary>
	public void ActivateButtons()
	{
		Application.LoadLevel(1);
	}
}
