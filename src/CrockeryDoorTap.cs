/*
 * When a single-finger tap begins on this collider, stores the crockery string in
 * AppController.crockeryName and fires a trigger on the parent Animator; PlateGobletManager later
 * shows the plate for "Plate" and the goblet for any other value.
 */
using UnityEngine;

public class CrockeryDoorTap : MonoBehaviour 
{
	/// <summary>
	/// Blocks repeat firing; it is cleared only when touchCount is not exactly one.
	/// </summary>
	private bool detected = false;
	private Animator anim;
	public string triggerName;
	public string crockery;	// either Plate or Goblet

	// Use this for initialization
	void Start () 
	{
	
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
                if (detected == false && collider2D == Physics2D.OverlapPoint(touchPos))
                {
					AppController.crockeryName = crockery;
					anim.SetTrigger(triggerName);
					detected = true;
                }
            }
        }
		else
			detected = false;
	}
}
