using UnityEngine;

public class ShopButtonsGA : MonoBehaviour 
{
	public string buttonNumber;	
	bool detected;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {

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
					GoogleAnalytics.GAActivity.Call("generateGAEvent", "UX", "touch", buttonNumber, null);
				}
				
			}

		}

	}
}
