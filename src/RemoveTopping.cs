/*
 * Each tap that begins on this collider, while no dialogue is showing, pops the last entry from
 * AppController.decorationArray and destroys that GameObject.
 */
using UnityEngine;

public class RemoveTopping : MonoBehaviour
{
    private bool detected=false;

    // Use this for initialization
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {
        if (AppController.isDialogue == false)
        {
            if (Input.touchCount == 1)
            {
                Vector3 pos = Camera.main.ScreenToWorldPoint(Input.GetTouch(0).position);
                Vector2 touchPos = new Vector2(pos.x, pos.y);
                if (Input.GetTouch(0).phase == TouchPhase.Began)
                {
                    if (detected == false && collider2D == Physics2D.OverlapPoint(touchPos))
                    {
                        // On an empty array the tap is still consumed by setting detected, and no
                        // sound plays.
                        if (AppController.decorationArray.length > 0)
                        {
                            SoundPoolInit.activity.Call<int>("playSound", 0, false);
                            GameObject go = (GameObject)AppController.decorationArray.Pop();
                            Destroy(go);
                            
                        }
                        // Blocks further removals until touchCount is not one, so one held finger
                        // removes at most one decoration.
                        detected = true;
                    }
                }
            }
            else
                detected = false;
        }
    }

}
