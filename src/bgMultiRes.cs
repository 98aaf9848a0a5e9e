using UnityEngine;

public class bgMultiRes : MonoBehaviour {
	float currentScale;
    Camera cameraa;
	// Use this for initialization
	void Awake () {
        cameraa = gameObject.GetComponent(typeof(Camera)) as Camera;
	}
	void Start () {
        // Fixes the view to a 10:6 aspect, so the layout is the same on every screen ratio.
        cameraa.aspect = 10.0f / 6.0f;
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
