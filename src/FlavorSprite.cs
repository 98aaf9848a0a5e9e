/*
 * Chooses this object's sprite in Awake from the flavor name stored on AppController.
 */
using UnityEngine;

public class FlavorSprite : MonoBehaviour 
{
	SpriteRenderer flavoredSprite;
	public Sprite chocolate;
	public Sprite strawberry;
	public Sprite vanilla;

	// Use this for initialization
	void Awake () 
	{
		flavoredSprite = gameObject.GetComponent(typeof(SpriteRenderer)) as SpriteRenderer;
		
		// These are exact string matches, and if none matches, the sprite assigned in the scene
		// stays.
		if(AppController.flavorName == "Chcocolate")
			flavoredSprite.sprite = chocolate;
		if(AppController.flavorName == "Strawberry")
			flavoredSprite.sprite = strawberry;
		if(AppController.flavorName == "Vanilla")
			flavoredSprite.sprite = vanilla;

	}

	void Start () {
	
	}

	void Update () {
	
	}
}
