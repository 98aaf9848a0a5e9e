using UnityEngine;

public class ToppingTxtTap : MonoBehaviour {

	bool detected;
	public int barNumber;
	public GameObject[] slideBar;
	Animator[] anim = new Animator[6];


	// Use this for initialization
	void Start () 
	{
		AppController.previousBarNo = -1;
	}

	void Awake() 
	{
		for (int i=0;i<slideBar.Length;i++) 
		{
			anim[i] = slideBar[i].GetComponent(typeof(Animator)) as Animator;
		}
	}
	
	// Update is called once per frame
	void Update () 
	{

		if(!AppController.isDialogue)
		if(Input.touchCount==1)

		{ 
#if UNITY_EDITOR
			Vector3 wp = Camera.main.ScreenToWorldPoint(new Vector3(Input.GetTouch(0).position.x, Input.GetTouch(0).position.y,10));
#elif UNITY_ANDROID
			Vector3 wp = Camera.main.ScreenToWorldPoint(Input.touches[0].position);
#endif
			Vector2 touchPos = new Vector2(wp.x, wp.y);
			
			if (Input.GetTouch(0).phase == TouchPhase.Began) 
			{
				if(!detected)
				if( collider2D == Physics2D.OverlapPoint(touchPos))
				{
                        SoundPoolInit.activity.Call<int>("playSound", 0, false);

					if(AppController.previousBarNo >= 0 && AppController.previousBarNo != barNumber)
					{
						anim[AppController.previousBarNo].SetTrigger("Out");
					}
					if(AppController.previousBarNo != barNumber) anim[barNumber].SetTrigger("In");

					AppController.previousBarNo = barNumber;

					detected = true;
				}
				
			}
			else
			{
				detected = false;
			}

		}

	
	}
}
