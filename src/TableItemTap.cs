/*
 * Drags a table item into the bowl. Touching the bowl shows the matching bowlItem and adds one to
 * AppController.ingrediantsInBowlComplete, which IngerdiantsInBowlCheck watches. A plain item then
 * hides itself; a flavor item instead stores flavorName in AppController.flavorName, swaps
 * mixedFlavor's sprite and deactivates its parent. Released before touching the bowl, the item
 * goes back to its start.
 */
using UnityEngine;

public class TableItemTap : MonoBehaviour 
{
	private bool detected = false;
	private bool insideBowl = false;
	private Vector3 initialPosition;
	private Vector2 offset;

	public GameObject bowlItem;
	public GameObject bowl;
	/// <summary>
	/// Chooses which branch runs when the item reaches the bowl.
	/// </summary>
	public bool isFlavor;
	public GameObject mixedFlavor;
	public Sprite mixedFlavorSprite;
	public string flavorName;

	// Use this for initialization
	void Start () 
	{
		initialPosition = transform.position;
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
					offset = new Vector2(transform.position.x - touchPos.x, transform.position.y - touchPos.y);
					detected = true;
                }
            }
			
            if(detected == true)
            {
                transform.position = new Vector3(touchPos.x + offset.x, touchPos.y + offset.y , transform.position.z);

                // Checked every frame of a drag; both branches deactivate this object, so each
                // item adds to the counter once.
                if (gameObject.renderer.bounds.Intersects(bowl.renderer.bounds))
				{
					bowlItem.SetActive(true);
					insideBowl = true;
					AppController.ingrediantsInBowlComplete++;
					if(isFlavor == false)
					{
						gameObject.SetActive(false);
					}
					else
					{
						SoundPoolInit.activity.Call<int>("playSound", 0, false);
						AppController.flavorName =flavorName;
						SpriteRenderer tableFlavoredCan = mixedFlavor.GetComponent(typeof(SpriteRenderer)) as SpriteRenderer;
						tableFlavoredCan.sprite = mixedFlavorSprite;
						// Deactivating the parent also hides this object and its siblings.
						transform.parent.active = false;
					}
				}
            }
        }
		else if(insideBowl==false)
		{
			// Letting go before reaching the bowl drops the drag and snaps the item back.
			detected = false;
			transform.position = initialPosition;
		}
	}
}
