/*
 * Watches the bowl counter that TableItemTap increments and starts the flavor and machine
 * animations at set counts.
 */
using UnityEngine;

public class IngerdiantsInBowlCheck : MonoBehaviour 
{
	private Animator flavorAnim;
	private Animator machineAnim;
	private bool flavorIn = false;

	public GameObject flavor;
	public GameObject machine;

	void Awake()
	{
		flavorAnim = flavor.GetComponent(typeof(Animator)) as Animator;
		machineAnim = machine.transform.parent.GetComponent(typeof(Animator))as Animator;
	}
	// Use this for initialization
	void Start () 
	{
		AppController.ingrediantsInBowlComplete = 0;
	}
	
	// Update is called once per frame
	void Update () 
	{
		// At 8 the flavor animation starts and the counter moves to 9 so this fires once; the next
		// bowl item brings it to 10, which triggers the machine and moves it to 11.
		if(AppController.ingrediantsInBowlComplete == 8)
		{
			flavorAnim.SetTrigger("FlavorIn");
			AppController.ingrediantsInBowlComplete++;
		}

		if(AppController.ingrediantsInBowlComplete == 10)
		{
			machineAnim.SetTrigger("MachineIn");
			AppController.ingrediantsInBowlComplete++;
		}
	}
}
