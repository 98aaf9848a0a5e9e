using UnityEngine;

public class btnMainMenu : MonoBehaviour 
{
	bool detected;
	public int lvlNumber;

	// Use this for initialization
	void Start () 
	{
	
	}
	
	// Update is called once per frame
	void Update () 
	{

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

						AppController.chartBoostMainMenu = true;

						Application.LoadLevel(lvlNumber);
					
					detected = true;
					}

				}

				if(Input.GetTouch(0).phase == TouchPhase.Ended || Input.GetTouch(0).phase == TouchPhase.Canceled)
				{
					if(detected)
					detected = false;
				}



			}

	}
}
