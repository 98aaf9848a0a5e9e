/*
 * Drags this object with one finger while AppController's isDialogue, isEating and isDone flags
 * are all false. A touch that begins on its collider records the offset from finger to object;
 * while the finger stays still or moves, the object follows at that offset and keeps its own z.
 * Ending or cancelling the touch leaves the object where it was dropped.
 */
using UnityEngine;

public class ItemDrag : MonoBehaviour
{
    private bool detected = false;
    private Vector2 offset;

    // Use this for initialization
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {
        // While any of the three flags is set, touches are ignored and detected keeps its current
        // value.
        if (AppController.isDialogue == false && AppController.isEating == false && AppController.isDone == false)
        {

            if (Input.touchCount == 1)
            {
                Vector3 pos = Camera.main.ScreenToWorldPoint(Input.GetTouch(0).position);
                Vector2 touchPos = new Vector2(pos.x, pos.y);
                if (Input.GetTouch(0).phase == TouchPhase.Began)
                {
                    if (detected == false && collider2D == Physics2D.OverlapPoint(touchPos))
                    {
                        offset = new Vector2(transform.position.x - touchPos.x, transform.position.y - touchPos.y);

                        detected = true;
                    }
                }
                // Stationary and Moved both reposition, so the object tracks the finger in every
                // held phase.
                if (Input.GetTouch(0).phase == TouchPhase.Stationary)
                {
                    if (detected == true)
                        transform.position = new Vector3(touchPos.x + offset.x, touchPos.y + offset.y, transform.position.z);
                }
                if (Input.GetTouch(0).phase == TouchPhase.Moved)
                {
                    if (detected == true)
                        transform.position = new Vector3(touchPos.x + offset.x, touchPos.y + offset.y, transform.position.z);
                }


                // The object is not snapped back on release, unlike the placement scripts.
                if (Input.GetTouch(0).phase == TouchPhase.Canceled || Input.GetTouch(0).phase == TouchPhase.Ended)
                {
                    if (detected == true)
                        detected = false;
                }
            }
            else
                detected = false;
        }
    }
}
