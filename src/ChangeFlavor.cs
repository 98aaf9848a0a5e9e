/*
 * Cycles a bottle, its syrup and two droplets through a fixed sequence of flavor sprites,
 * advancing an Animator each round and playing clips through the object's AudioSource. Awake
 * caches the four SpriteRenderers and the Animator that every sprite swap and trigger later uses.
 * Each Reset call clears AppController's water, flavor and lid flags, which WaterTap, FlavorTap
 * and LidTap check before reacting, so those taps work again for the next round.
 */
using UnityEngine;

public class ChangeFlavor : MonoBehaviour 
{
	private SpriteRenderer bottleSprite;
	private SpriteRenderer syrupSprite;
	private SpriteRenderer droplet1Sprite;
	private SpriteRenderer droplet2Sprite;
	/// <summary>
	/// Counts Reset calls: 1 to 3 pick the next flavor, 4 ends the sequence, and any later call
	/// only clears the flags.
	/// </summary>
	private int flavorCount = 0;
	private Animator anim;

	public AudioClip dipSound;
	public AudioClip stoveSound;

	public GameObject nextButton;
	public GameObject flavoredBottle;	// Initial/final phase
	public GameObject flavoredSyrup;	// Initial/final phase
	public GameObject droplet1;
	public GameObject droplet2;

	public Sprite chocolateB;
	public Sprite redB;
	public Sprite pinkB;
	public Sprite vanillaB;
	public Sprite chocolateS;
	public Sprite redS;
	public Sprite pinkS;
	public Sprite vanillaS;
	public Sprite chocolateD;
	public Sprite redD;
	public Sprite pinkD;
	public Sprite vanillaD;

	void Awake()
	{
		bottleSprite = flavoredBottle.GetComponent(typeof(SpriteRenderer)) as SpriteRenderer;
		syrupSprite = flavoredSyrup.GetComponent(typeof(SpriteRenderer)) as SpriteRenderer;
		droplet1Sprite = droplet1.GetComponent(typeof(SpriteRenderer)) as SpriteRenderer ;
		droplet2Sprite = droplet2.GetComponent(typeof(SpriteRenderer)) as SpriteRenderer ;
		anim = GetComponent(typeof(Animator)) as Animator;
	}

	void Reset () 
	{
		AppController.water = false;
		AppController.flavor = false;
		AppController.lid = false;
		flavorCount++;
		// Example: the third call makes flavorCount 3, so the Vanilla sprites are set and Next is
		// triggered.
		if(flavorCount==1)
		{
			Red();
			anim.SetTrigger("Next");
		}
		if(flavorCount==2)
		{
			Pink();
			anim.SetTrigger("Next");
		}
		if(flavorCount==3)
		{
			Vanilla();
			anim.SetTrigger("Next");
		}
		if(flavorCount==4)
		{
			// On the fourth call no sprite changes; the next button is shown and the Animator gets
			// End instead of Next.
			nextButton.SetActive(true);
			anim.SetTrigger("End");
		}
	}

	void StoveSound()
	{
		audio.PlayOneShot(stoveSound);
	}

	void DipSound()
	{
		audio.PlayOneShot(dipSound);
	}

	void StopSound()
	{
		audio.Stop();
	}

	void Chocolate()
	{
		bottleSprite.sprite = chocolateB;
		syrupSprite.sprite = chocolateS;
		droplet1Sprite.sprite = chocolateD;
		droplet2Sprite.sprite = chocolateD;
	}
	
	void Red()
	{
		bottleSprite.sprite = redB;
		syrupSprite.sprite = redS;
		droplet1Sprite.sprite = redD;
		droplet2Sprite.sprite = redD;
	}

	void Pink()
	{
		bottleSprite.sprite = pinkB;
		syrupSprite.sprite = pinkS;
		droplet1Sprite.sprite = pinkD;
		droplet2Sprite.sprite = pinkD;
	}

	void Vanilla()
	{
		bottleSprite.sprite = vanillaB;
		syrupSprite.sprite = vanillaS;
		droplet1Sprite.sprite = vanillaD;
		droplet2Sprite.sprite = vanillaD;
	}

}
