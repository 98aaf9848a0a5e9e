/*
 * Lets the player drag this ingredient with one finger onto its table slot. Touching the slot
 * makes the slot sprite opaque, adds one to AppController.ingrediantsOnTableComplete
 * (CheckGameOverScene shows its button at 8) and deactivates the ingredient. Letting go before
 * that returns it to where it started and hides the slot.
 */
using UnityEngine;

public class IngrediantPlacement : MonoBehaviour 
{
	private bool detected = false;
	private bool insideTableItem = false;
	private Vector3 initialPosition;
	private Vector2 offset;
	private SpriteRenderer tableItemSpriteRenderer;

	public GameObject tableItem;

	

	void Awake()
	{
		tableItemSpriteRenderer = tableItem.GetComponent(typeof(SpriteRenderer)) as SpriteRenderer;
	}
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
					// The grab offset keeps the ingredient from jumping so that its pivot sits
					// under the finger.
					offset = new Vector2(transform.position.x - touchPos.x, transform.position.y - touchPos.y);
					detected = true;
                }
            }
			
            if(detected == true)
            {
				// The slot is shown only while a drag is in progress.
				tableItem.SetActive(true);
                transform.position = new Vector3(touchPos.x + offset.x, touchPos.y + offset.y , transform.position.z);

                if (gameObject.renderer.bounds.Intersects(tableItem.renderer.bounds))
				{
					SoundPoolInit.activity.Call<int>("playSound", 0, false);
					insideTableItem = true;
					Color color = tableItemSpriteRenderer.color;
					color.a = 255;
					tableItemSpriteRenderer.color = color;
					AppController.ingrediantsOnTableComplete++;

					// Deactivating right away means each ingredient adds to the counter once.
					gameObject.SetActive(false);
				}
            }
        }
		else if(insideTableItem==false)
		{
			// With no single touch, an unplaced ingredient goes back to its start and its slot
			// hides again.
			detected = false;
			transform.position = initialPosition;
			tableItem.SetActive(false);
		}

	}
}
