using UnityEngine;

public class Flip2DSprite : MonoBehaviour 
{
	public Texture2D dummyTexture = null;
	private Sprite originalSprite = null;
	private Texture2D maskedSprite=null;
	private Color colorPixel;

	private Texture2D originalTextureDummy;

	private bool detected=false;

	void Awake()
	{
		//Create Dummy Sprite
		CreateDummySprite();

		// Points at the per-instance copy made above, so carving never writes to the shared asset.
		maskedSprite = ((SpriteRenderer)GetComponent(typeof(SpriteRenderer))).sprite.texture;
	}

	public void CreateDummySprite()
	{
		originalSprite = ((SpriteRenderer)GetComponent(typeof(SpriteRenderer))).sprite;	//to get width and height

		int width=originalSprite.texture.width;
		int height = originalSprite.texture.height;


		// Copy lets pixels be written per instance; it needs a readable source texture.
		originalTextureDummy = new Texture2D(width,height,TextureFormat.RGBA32,false);

		originalTextureDummy.SetPixels(originalSprite.texture.GetPixels(0,0,width,height));
		originalTextureDummy.Apply();

		//Create Sprite Using previously created texture;
		float pixelToUnit = AppController.getRWidth(100);
		Debug.Log("pixelsToUnit "+pixelToUnit);
		((SpriteRenderer)GetComponent(typeof(SpriteRenderer))).sprite= Sprite.Create(originalTextureDummy,originalSprite.rect,new Vector2(0.5f,0.5f),100);
	}

	
	void Update()
	{
		if(AppController.isEating==true)
		{
			if(Input.touchCount==1)
			{
				Vector3 pos = Camera.main.ScreenToWorldPoint(Input.GetTouch(0).position);
				Vector2 touchPos = new Vector2(pos.x, pos.y);

				if(Input.GetTouch(0).phase==TouchPhase.Began)
				{
					if(detected==false)
					{
						// OverlapPointAll hits this sprite even when another collider is on top.
						Collider2D[] hitColliders= Physics2D.OverlapPointAll(touchPos);
						for(int i=0; i <hitColliders.Length;i++)
						{
							//if your touch intersects with any of the colldiers of this object
							if(hitColliders[i]==collider2D)
							{
								//only carve if your touch is inside the sprite
								Eating(new Vector2(Input.mousePosition.x,Input.mousePosition.y));
								detected=true;
								break;
							}
						}
						// The bite sound plays only when this collider is the topmost hit.
						if(collider2D == Physics2D.OverlapPoint(touchPos))
							SoundPoolInit.activity.Call<int>("playSound", 1, false);
					}
				}
				
				if(Input.GetTouch(0).phase==TouchPhase.Canceled || Input.GetTouch(0).phase==TouchPhase.Ended)
				{
					if(detected==true)
						detected=false;
				}
			}
			else
				detected=false;
			
			//for comp usage
			if(Input.GetMouseButtonDown(0) && UnityEngine.Application.platform != RuntimePlatform.Android)
			{
				Vector3 pos = Camera.main.ScreenToWorldPoint(Input.mousePosition);
				Vector2 touchPos = new Vector2(pos.x, pos.y);
				if(detected==false)
				{
					Collider2D[] hitColliders= Physics2D.OverlapPointAll(touchPos);
					for(int i=0; i <hitColliders.Length;i++)
					{
						//if your touch intersects with any of the colldiers of this object
						if(hitColliders[i]==collider2D)
						{
							Debug.Log ("I found you"+transform.name);
							Eating(new Vector2(Input.mousePosition.x,Input.mousePosition.y));
							break;
						}
					}
					// Set even on a miss, but cleared next frame when no button press is new.
					detected=true;
				}
			}
			else
				detected=false;
		}
	}

	/// <summary>
	/// Clears alpha in maskedSprite wherever the transparent pixels of dummyTexture land around
	/// touchPos.
	/// </summary>
	public void Eating(Vector2 touchPos)
	{
		//find the origin of the sprite's position wtr screen
		Vector3 spriteScreenVector3 = Camera.main.WorldToScreenPoint(transform.position); //converto pixel
		Vector2 spriteScreenPos= new Vector2(spriteScreenVector3.x,spriteScreenVector3.y);//pixel of mask wtr to screen means original image
		

		//find the position of the image, because the texture getpixel pos starts from bootom left. 
		//need to offset, using center point of the sprite as reference, because our touchpos is also based on center(based on the detection trigger we used. if we use font corner, then we change)

		Vector2 originalSpritePos = new Vector2(spriteScreenPos.x - AppController.getMWidth(maskedSprite.width)/2, spriteScreenPos.y - AppController.getMHeight(maskedSprite.height)/2);

		//offset input's position from our new sprite's reference point
		Vector2 touchPositionOffset = new Vector2(touchPos.x - originalSpritePos.x,touchPos.y - originalSpritePos.y);

		//loop thru all the pixel in the original sprite
		for(int i=0; i <dummyTexture.width; i++)
		{
			for(int j=0; j <dummyTexture.height;j++)
			{
				// Centres the dummy brush on the touch; e.g. a 40 px brush with touch at 100
				// covers 80 to 119.
				Vector2 offsetTouchPixelPos= new Vector2(AppController.getRWidth(touchPositionOffset.x) - dummyTexture.width/2 + i, AppController.getRHeight(touchPositionOffset.y) - dummyTexture.height/2 + j);

			
				//loop through all the pixel in the masked image
				if(dummyTexture.GetPixel(i,j).a==0 && 
				   (offsetTouchPixelPos.x < maskedSprite.width && offsetTouchPixelPos.x > 0) &&
				   (offsetTouchPixelPos.y < maskedSprite.height && offsetTouchPixelPos.y > 0))
				{

					colorPixel= maskedSprite.GetPixel(Mathf.FloorToInt(offsetTouchPixelPos.x),Mathf.FloorToInt(offsetTouchPixelPos.y));
					colorPixel.a = 0;
					maskedSprite.SetPixel(Mathf.FloorToInt(offsetTouchPixelPos.x),Mathf.FloorToInt(offsetTouchPixelPos.y), colorPixel);
				}

			}
		}
		// A single Apply after the loop uploads every pixel change at once.
		maskedSprite.Apply();
	}
}
