using UnityEngine;

public class btnDone : MonoBehaviour 
{
	public GameObject [] slideBar;
	Animator [] anim = new Animator[6];
	public GameObject leftBar;
	public GameObject rightBar;
	public GameObject undoButton;
	public GameObject sceneOverButtons;

	bool detected;


	void Awake() 
	{
		for (int i=0;i<slideBar.Length;i++) 
		{
			anim[i] = slideBar[i].GetComponent(typeof(Animator)) as Animator;
		}
	}

	// Use this for initialization
	void Start () 
	{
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

					AppController.isDone = true;

					for(int i=0;i<slideBar.Length;i++)
					anim[i].SetTrigger("Out");

					leftBar.SetActive(false);
					rightBar.SetActive(false);

					undoButton.SetActive(false);
					sceneOverButtons.SetActive(true);

					RewardBox.showReward = true;
					RewardBox.CalculateReward();

					gameObject.SetActive(false);

					detected = true;

				}

			}
		}
	}
}
