/*
 * When a single-finger tap begins on this object's collider, plays sound 0 through
 * SoundPoolInit.activity and fires DoorOpen on the parent Animator.
 */
using UnityEngine;

public class DoorTap : MonoBehaviour 
{
	private bool detected = false;
	private Animator anim;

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
                // detected stays true while one finger is down and is cleared once touchCount is
                // not one, so each new touch can fire once.
                if (detected == false && collider2D == Physics2D.OverlapPoint(touchPos))
                {
					SoundPoolInit.activity.Call<int>("playSound", 0, false);
					anim.SetTrigger("DoorOpen");
					detected = true;
                }
            }
        }
		else
			detected = false;
	}
}
