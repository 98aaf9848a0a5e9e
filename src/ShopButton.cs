using UnityEngine;

public class ShopButton : MonoBehaviour
{
	// 1, 2 or 3 buys that coin pack; 0 closes the shop shown over a scene.
	public int packNumber;
	// The object holding UpdateGARVAVEXNs, which billing tells of a purchase.
	public GameObject purchaseListener;
	public GameObject shopRoot;
	private bool detected = false;

	// Update is called once per frame
	void Update()
	{
		// No dialogue guard: the unlock dialogue stays open under a shop shown over a scene.
		if (Input.touchCount == 1)
		{
			Vector3 pos = Camera.main.ScreenToWorldPoint(Input.GetTouch(0).position);
			Vector2 touchPos = new Vector2(pos.x, pos.y);
			if (Input.GetTouch(0).phase == TouchPhase.Began)
			{
				if (detected == false && collider2D == Physics2D.OverlapPoint(touchPos))
				{
					SoundPoolInit.activity.Call<int>("playSound", 0, false);
					if (packNumber > 0)
					{
						// Read by UpdateGARVAVEXNs.OnPurchaseSuccess to pick the coins granted.
						AppController.buttonTap = packNumber;
						SoundPoolInit.activity.Call("requestPurchase", packNumber, purchaseListener.name);
					}
					else if (AppController.isShopAdd)
					{
						Destroy(shopRoot);
						AppController.isShopAdd = false;
					}
					detected = true;
				}
			}
			if (Input.GetTouch(0).phase == TouchPhase.Canceled || Input.GetTouch(0).phase == TouchPhase.Ended)
			{
				if (detected == true)
					detected = false;
			}
		}
	}
}
