/*
 * A tap that begins on this collider plays sound 0, hides bowlItems and fires Blend on the
 * Animator two levels up the hierarchy.
 */
using UnityEngine;

public class MachineTap : MonoBehaviour 
{
	private Animator machineAnim;
	/// <summary>
	/// Never cleared in this class, so the machine responds to only one tap for this component's
	/// lifetime.
	/// </summary>
	private bool detected = false;

	public GameObject bowlItems;

	void Awake()
	{
		machineAnim = transform.parent.parent.GetComponent(typeof(Animator)) as Animator;
	}
	// Use this for initialization
	void Start () 
	{
	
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
					SoundPoolInit.activity.Call<int>("playSound", 0, false);
					bowlItems.SetActive(false);
					machineAnim.SetTrigger("Blend");
					detected = true;
                }
            }
        }
	}
}
