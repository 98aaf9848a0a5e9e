using UnityEngine;

public class Reset : MonoBehaviour 
{
	// Use this for initialization
	void Start () 
	{
		AppController.isDialogue = false;
		AppController.isEating = false;
		AppController.isDone = false;
		// Clears topping references only; the objects themselves are not destroyed here.
		AppController.decorationArray.Clear();
		// -1 stands for no bar chosen yet.
		AppController.previousBarNo = -1;
	}
	
	// Update is called once per frame
	void Update () 
	{
	
	}
}
