/*
 * Fires a configurable trigger on the parent Animator when a tap begins on this collider, guarded
 * by the shared AppController.flavor flag rather than a local one.
 */
using UnityEngine;

public class FlavorTap : MonoBehaviour 
{
	private Animator anim;
	public string triggerName;
	// Use this for initialization
	void Start () 
	{
		// After the first tap sets the flag, later taps are ignored until ChangeFlavor.Reset
		// clears it.
		AppController.flavor = false;
	}

	void Awake()
	{
		anim = transform.parent.GetComponent(typeof(Animator)) as Animator;
	}
	
	// Update is called once per frame
	void Update () 
	{
		if (Input.touchCount == 1)
        {
			Vector3 pos = Camera.main.ScreenToWorldPoint(Input.GetTouch(0).position);
			Vector2 touchPos = new Vector2(pos.x, pos.y);
			if (Input.GetTouch(0).phase == TouchPhase.Began)
			{
				if (AppController.flavor == false && collider2D == Physics2D.OverlapPoint(touchPos))
				{
					SoundPoolInit.activity.Call<int>("playSound", 0, false);
					anim.SetTrigger(triggerName);
					AppController.flavor = true;
				}
			}
		}
	}
}
