/*
 * Covers decorating and eating the dessert in levels 5 and 6. It tests the labels that slide the
 * six topping bars, free and locked toppings with the unlock dialogue, dragging and undoing
 * toppings, the done button and its coin reward, and biting. Toppings builds two items sharing a
 * cherry prefab and one skin, registers a bare shop for level 8, and runs one more frame before
 * the tests look. Dessert and Filled build a 100 x 100 white sprite with a 20 x 20 brush, and
 * Bitten reads the texture the renderer shows after a bite.
 */
using UnityEngine;
using Xunit;

/// <summary>
/// The topping bars, toppings and unlocking, moving and undoing them, done and the reward, eating.
/// </summary>
public class ToppingTests : GameTest
{
	/// <summary>
	/// Creates the animated bars, stores each Animator in the caller's array and returns their
	/// GameObjects for the slideBar fields.
	/// </summary>
	static GameObject[] SlideBars(Animator[] bars)
	{
		GameObject[] slideBars = new GameObject[bars.Length];
		for (int i = 0; i < bars.Length; i++)
			slideBars[i] = (bars[i] = Animated("Bar" + i)).gameObject;
		return slideBars;
	}

	[Fact]
	public void BarLabelsSlideTheirBarsInAndTheOpenOneOut()
	{
		Animator[] bars = new Animator[6];
		ToppingTxtTap cream = null, fruit = null;
		Load(5, () =>
		{
			GameObject[] slideBars = SlideBars(bars);
			cream = Add<ToppingTxtTap>("CreamLabel", -3, 2);
			cream.slideBar = slideBars;
			fruit = Add<ToppingTxtTap>("FruitLabel", -1, 2);
			fruit.slideBar = slideBars;
			fruit.barNumber = 1;
		});
		// Cream opens bar 0; fruit slides bar 0 out and bar 1 in; the second fruit tap adds
		// nothing; and the tap under a dialogue is ignored. The result is In, Out on bar 0 and
		// only In on bar 1.
		Tap(cream);
		Tap(fruit);
		Tap(fruit);
		AppController.isDialogue = true;
		Tap(cream);
		Assert.Equal(new[] { "In", "Out" }, bars[0].triggers);
		Assert.Equal(new[] { "In" }, bars[1].triggers);
	}

	ToppingItemTap free;
	ToppingItemTap locked;
	GameObject cherry;

	void Toppings()
	{
		Load(5, () =>
		{
			cherry = new GameObject("Cherry");
			GUISkin skin = Skin();
			free = Item(-2, 0, skin);
			// Item 3 is expected to start locked and item 0 free, both priced at 500.
			locked = Item(2, 3, skin);
		});
		// Registers level 8 so the unlock dialogue's shop button has a level to load over the
		// scene.
		Level(8, () => new GameObject("ShopRoot"));
		Engine.Frame();
	}

	ToppingItemTap Item(float x, int itemNumber, GUISkin skin)
	{
		ToppingItemTap item = Add<ToppingItemTap>("Cream" + itemNumber, x, 1.5f);
		item.itemNumber = itemNumber;
		item.unlockPrice = 500;
		item.prefabItem = cherry;
		item.newSkin = skin;
		item.lockSprite = Hidden("Lock");
		return item;
	}

	[Fact]
	public void FreeToppingsGoOnTheDessertLockedOnesOpenTheUnlockDialogue()
	{
		Toppings();
		Assert.False(free.lockSprite.active);
		Assert.True(locked.lockSprite.active);
		Tap(free);
		Assert.Equal(1, AppController.decorationArray.length);
		// The topping added is a new copy named like the prefab, not the prefab object itself.
		GameObject topping = (GameObject)AppController.decorationArray.Pop();
		Assert.NotSame(cherry, topping);
		Assert.Equal("Cherry", topping.name);

		Tap(locked);
		Assert.True(AppController.isDialogue);
		Assert.Contains("500", Engine.labels);
		// 335, 395 is the dialogue's shop button, which must leave Cream0 in the scene. Then 450,
		// 340 closes the dialogue and leaves the item locked.
		TapGui(335, 395);
		Assert.True(AppController.isShopAdd);
		Assert.Equal(1, Sent("generateGAEvent(UX, touch, Shop2, )"));
		Assert.NotNull(GameObject.Find("ShopRoot"));
		Assert.Same(free.gameObject, GameObject.Find("Cream0"));
		TapGui(450, 340);
		Assert.False(AppController.isDialogue || AppController.showPurchaseDialogue);
		Assert.True(locked.lockSprite.active);
	}

	[Fact]
	public void UnlockingNeedsTheCoinsAndIsSavedForANewRun()
	{
		Toppings();
		AppController.totalGARVAVEXNs = 400;
		Tap(locked);
		// 230, 340 is the unlock button. With 400 coins against a price of 500 it opens the
		// purchase dialogue and changes nothing; with 1200 it unlocks the item and leaves 700.
		TapGui(230, 340);
		Assert.True(AppController.showPurchaseDialogue);
		Assert.Equal(400, AppController.totalGARVAVEXNs);
		Assert.True(locked.lockSprite.active);

		AppController.totalGARVAVEXNs = 1200;
		TapGui(230, 340);
		Assert.False(AppController.isDialogue || AppController.showPurchaseDialogue);
		Assert.Equal(700, AppController.totalGARVAVEXNs);
		Assert.False(locked.lockSprite.active);

		PlayerPrefs.path = PlayerPrefs.path;
		// Reloading level 0 reruns the start-up objects from the saved data. The unlock for
		// itemNumber 3 is expected at index 4 of creamBarArray.
		Application.LoadLevel(0);
		Engine.Frame();
		Assert.Equal(700, PlayerPrefs.GetInt("GARVAVEXNs"));
		Assert.False(UnlockedArray.creamBarArray[3]);
		Assert.True(UnlockedArray.creamBarArray[4]);
	}

	[Fact]
	public void ToppingsFollowTheFingerFromWhereTheyArePicked()
	{
		ItemDrag nut = null;
		Load(5, () => nut = Add<ItemDrag>("Nut", 0, 0));
		// Picked up 0.2 right of its centre, the nut keeps that offset: a finger at 1.2 puts it at
		// 1. The Stationary touch at 2.2 still moves it to 2, while a Moved touch after Ended,
		// with no new Began, leaves it there.
		Touch(0.2f, 0);
		Touch(1.2f, 1, TouchPhase.Moved);
		Assert.Equal(1, nut.transform.position.x, 3);
		Assert.Equal(1, nut.transform.position.y, 3);
		Touch(2.2f, 1, TouchPhase.Stationary);
		Touch(2.2f, 1, TouchPhase.Ended);
		Touch(3, 3, TouchPhase.Moved);
		Assert.Equal(2, nut.transform.position.x, 3);

		// Once isDone is set, a new touch can no longer pick the nut up.
		AppController.isDone = true;
		Touch(2, 1);
		Touch(0, 0, TouchPhase.Moved);
		Assert.Equal(2, nut.transform.position.x, 3);
	}

	[Fact]
	public void UndoRemovesTheLatestTopping()
	{
		RemoveTopping undo = null;
		Load(5, () => undo = Add<RemoveTopping>("Undo", 3, -2));
		GameObject nut = new GameObject("Nut");
		AppController.decorationArray.Add(nut);
		AppController.decorationArray.Add(new GameObject("Cherry"));
		// The first undo destroys the latest topping, Cherry, and keeps Nut. The third undo runs
		// on an empty list, and only two sounds are expected for the three taps.
		Tap(undo);
		Assert.Null(GameObject.Find("Cherry"));
		Assert.Same(nut, GameObject.Find("Nut"));
		Tap(undo);
		Tap(undo);
		Assert.Equal(0, AppController.decorationArray.length);
		Assert.Equal(2, Sent("playSound(0, False)"));
	}

	[Fact]
	public void DoneEndsTheSceneAndOpensTheReward()
	{
		Animator[] bars = new Animator[6];
		btnDone done = null;
		Load(5, () =>
		{
			done = Add<btnDone>("Done", 3, -2);
			done.slideBar = SlideBars(bars);
			done.leftBar = new GameObject("LeftBar");
			done.rightBar = new GameObject("RightBar");
			done.undoButton = new GameObject("Undo");
			done.sceneOverButtons = Hidden("SceneOver");
			RewardBox reward = new GameObject("Reward").AddComponent<RewardBox>();
			reward.newSkin = Skin();
			reward.AdMobIntCall = new GameObject("AdMobInt");
		});
		AppController.totalGARVAVEXNs = 100;
		AppController.decorationArray.Add(new GameObject("Cherry"));
		// Caching the interstitial here lets the reward dialogue's button show it.
		ChartBoostAndroid.cacheInterstitial("GameLoopEnd");
		// Done hides the side bars, the undo button and itself, slides every bar out and shows the
		// scene-over buttons. It also saves the 500 reward for one topping: 100 + 500 = 600.
		Tap(done);
		Assert.True(AppController.isDone && AppController.isDialogue);
		Assert.All(bars, bar => Assert.Equal(new[] { "Out" }, bar.triggers));
		Assert.False(done.leftBar.active || done.rightBar.active || done.undoButton.active || done.gameObject.active);
		Assert.True(done.sceneOverButtons.active);
		Assert.Equal(new[] { "500" }, Engine.labels);
		Assert.Equal(600, PlayerPrefs.GetInt("GARVAVEXNs"));

		// 340, 370 is the reward dialogue's button; it closes the dialogue and shows the cached
		// GameLoopEnd interstitial.
		TapGui(340, 370);
		Assert.False(AppController.isDialogue || RewardBox.showReward);
		Assert.Equal(1, Sent("ChartBoost interstitial GameLoopEnd"));
	}

	[Theory]
	[InlineData(0, 300)]
	[InlineData(2, 500)]
	[InlineData(3, 750)]
	public void RewardGrowsWithTheToppings(int toppings, int reward)
	{
		AppController.totalGARVAVEXNs = 100;
		for (int i = 0; i < toppings; i++)
			AppController.decorationArray.Add(new GameObject("Topping"));
		RewardBox.CalculateReward();
		Assert.Equal(100 + reward, AppController.totalGARVAVEXNs);
		PlayerPrefs.path = PlayerPrefs.path;
		Assert.Equal(100 + reward, PlayerPrefs.GetInt("GARVAVEXNs"));
	}

	static Texture2D Filled(int width, int height)
	{
		Texture2D texture = new Texture2D(width, height);
		Color[] pixels = new Color[width * height];
		System.Array.Fill(pixels, Color.white);
		texture.SetPixels(pixels);
		return texture;
	}

	// A 100 x 100 pixel dessert at the origin, bitten by a 20 x 20 brush whose left half is transparent.
	static Flip2DSprite Dessert(Texture2D texture)
	{
		// With 100 pixels per unit the sprite is one unit wide and centred on the origin, so a
		// touch at (0, 0) lands at pixel (50, 50).
		GameObject dessert = Thing("Dessert", 0, 0);
		(dessert.GetComponent(typeof(SpriteRenderer)) as SpriteRenderer).sprite = Sprite.Create(texture, new Rect(0, 0, 100, 100), new Vector2(0.5f, 0.5f), 100);
		Flip2DSprite bite = dessert.AddComponent<Flip2DSprite>();
		bite.dummyTexture = Filled(20, 20);
		// Columns 0 to 9 of the brush are cleared. Centred on pixel 50, those columns fall on x 40
		// to 49, which is exactly where the bite test expects holes.
		for (int i = 0; i < 10; i++)
			for (int j = 0; j < 20; j++)
				bite.dummyTexture.SetPixel(i, j, new Color(0, 0, 0, 0));
		return bite;
	}

	static Texture2D Bitten(Flip2DSprite dessert)
	{
		return (dessert.GetComponent(typeof(SpriteRenderer)) as SpriteRenderer).sprite.texture;
	}

	[Fact]
	public void EatButtonStartsEatingAndTouchesBiteTheDessert()
	{
		btnEat eat = null;
		Flip2DSprite dessert = null;
		FlavorSprite flavour = null;
		AppController.flavorName = "Vanilla";
		Load(6, () =>
		{
			eat = Add<btnEat>("Eat", 3, -2);
			dessert = Dessert(Filled(100, 100));
			GameObject syrup = new GameObject("Syrup");
			syrup.AddComponent<SpriteRenderer>();
			flavour = syrup.AddComponent<FlavorSprite>();
			flavour.chocolate = new Sprite();
			flavour.strawberry = new Sprite();
			flavour.vanilla = new Sprite();
		});
		// FlavorSprite shows the vanilla sprite because flavorName was set to Vanilla before the
		// level loaded.
		Assert.Same(flavour.vanilla, (flavour.GetComponent(typeof(SpriteRenderer)) as SpriteRenderer).sprite);
		Tap(eat);
		Assert.True(AppController.isEating);
		Assert.False(eat.gameObject.active);
		Assert.Equal(1, Sent("generateGAEvent(UX, touch, Eat, )"));
		// With eating on, a centre touch clears pixel (45, 50) and plays sound 1.
		Touch(0, 0);
		Assert.Equal(0, Bitten(dessert).GetPixel(45, 50).a);
		Assert.Equal(1, Sent("playSound(1, False)"));
	}

	[Fact]
	public void ABiteClearsOnlyUnderTheBrushsHoleAndLeavesTheSharedTextureWhole()
	{
		Texture2D shared = Filled(100, 100);
		Flip2DSprite dessert = null;
		Load(6, () => dessert = Dessert(shared));
		// Before eating starts, a touch leaves the dessert whole.
		Touch(0, 0);
		Assert.Equal(1, Bitten(dessert).GetPixel(45, 50).a);

		AppController.isEating = true;
		Engine.Frame();
		Touch(0, 0);
		for (int x = 0; x < 100; x++)
			for (int y = 0; y < 100; y++)
				Assert.Equal(x >= 40 && x < 50 && y >= 40 && y < 60 ? 0 : 1, Bitten(dessert).GetPixel(x, y).a);
		// The bite works on a copy, so the texture passed in keeps every pixel opaque.
		Assert.All(shared.GetPixels(0, 0, 100, 100), pixel => Assert.Equal(1, pixel.a));

		// A taller screen scales heights apart from widths: the middle is still bitten.
		Screen.height = 600;
		// At 600 pixels high the centre touch must still clear (45, 40), while (45, 60), just past
		// the hole, stays opaque.
		Load(6, () => dessert = Dessert(Filled(100, 100)));
		Touch(0, 0);
		Assert.Equal(0, Bitten(dessert).GetPixel(45, 40).a);
		Assert.Equal(1, Bitten(dessert).GetPixel(45, 60).a);
	}
}
