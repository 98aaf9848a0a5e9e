/*
 * Tests the splash, the menu's coin counter and daily bonus, the Touchbtn menu buttons, the Back
 * key, the next and main-menu buttons, ad start-up and analytics. Results are read from
 * Application.loadedLevel, the static AppController flags, PlayerPrefs, and the Engine's log of
 * outgoing calls and drawn labels. Sent counts log entries by their exact text, so each expected
 * string must match a call character for character.
 */
using System;
using UnityEngine;
using Xunit;

/// <summary>
/// The splash, the menu with its coin balance and daily bonus, its buttons, Back, the ads and analytics.
/// </summary>
public class MenuTests : GameTest
{
	[Fact]
	public void SplashEndLoadsTheMenu()
	{
		// ActivateButtons goes to the Start object that the GameTest constructor builds on level
		// 0.
		GameObject.Find("Start").SendMessage("ActivateButtons");
		Engine.Frame();
		Assert.Equal(1, Application.loadedLevel);
	}

	[Fact]
	public void FirstRunOpensTheDailyBonusAndItsButtonClosesIt()
	{
		GARVAVEXNsLoad coins = null;
		// A fresh save has no SavedDay, so the first menu visit is expected to grant the bonus.
		// The labels 3000 and 0 are drawn, and the menu objects stay hidden while the dialogue is
		// up.
		Load(1, () => coins = Coins());
		Engine.Frame();
		Assert.True(AppController.isDialogue);
		Assert.Equal(new[] { "3000", "0" }, Engine.labels);
		Assert.False(coins.cart.active || coins.btnPlay.active || coins.btnShop.active || coins.btnPlayMore.active || coins.btnRateUs.active);

		// 340, 380 is where the bonus dialogue's button lands with the fixed 400 x 300 skin from
		// Skin.
		TapGui(340, 380);
		Assert.False(AppController.isDialogue);
		Assert.True(coins.cart.active && coins.btnPlay.active && coins.btnShop.active && coins.btnPlayMore.active && coins.btnRateUs.active);
		Assert.Equal(new[] { "3000" }, Engine.labels);
		PlayerPrefs.path = PlayerPrefs.path;
		Assert.Equal(3000, PlayerPrefs.GetInt("GARVAVEXNs"));
	}

	[Theory]
	[InlineData(0, 0, false)]	// the same day
	[InlineData(-1, 1, false)]	// a later day, before the saved hour
	[InlineData(-1, 0, true)]	// a later day, at the saved hour
	[InlineData(1, 0, true)]	// saved later in the year: claimed last year
	public void DailyBonusComesOnAnotherDayFromTheSavedHour(int savedDayOffset, int savedHourOffset, bool bonus)
	{
		DateTime now = DateTime.Now;
		PlayerPrefs.SetInt("GARVAVEXNs", 100);
		PlayerPrefs.SetInt("SavedDay", now.DayOfYear + savedDayOffset);
		PlayerPrefs.SetInt("SavedHour", now.Hour + savedHourOffset);
		Load(1, () => Coins());
		Engine.Frame();
		Assert.Equal(bonus, AppController.isDialogue);
		// With the bonus the balance goes from 100 to 3100; without it, it stays at 100.
		Assert.Equal(bonus ? 3100 : 100, PlayerPrefs.GetInt("GARVAVEXNs"));
	}

	[Fact]
	public void ASecondMenuVisitLeavesOneCoinCounter()
	{
		Load(1, () => Coins());
		TapGui(340, 380);
		Load(2, () => { });
		Load(1, () => Coins());
		Load(2, () => { });
		Engine.Frame();
		Assert.Equal(new[] { "3000" }, Engine.labels);
	}

	[Fact]
	public void MenuButtonsOpenPagesAndLevels()
	{
		Touchbtn play = null, shop = null, more = null, rate = null;
		Action menu = () =>
		{
			// Play and Shop are type 0 and load their lvlNumber. More Games and Rate Us share type
			// 1 and are told apart by lvlNumber 0 and 1, which open the market search and details
			// links.
			play = Button(0, 0, 2);
			play.gameObject.AddComponent<AudioSource>();
			shop = Button(2, 0, 8);
			more = Button(-2, 1, 0);
			rate = Button(-4, 1, 1);
		};
		Load(1, menu);
		Tap(more);
		Tap(rate);
		Assert.Equal(1, Sent("generateGAEvent(UX, touch, MoreGames, )"));
		Assert.Equal(1, Sent("generateGAEvent(UX, touch, RateUs, )"));
		Assert.Contains(Engine.log, call => call.StartsWith("OpenURL market://search?"));
		Assert.Contains(Engine.log, call => call.StartsWith("OpenURL market://details?"));
		Tap(shop);
		Assert.Equal(8, Application.loadedLevel);
		Assert.Equal(1, Sent("generateGAEvent(UX, touch, Shop, )"));

		Load(1, menu);
		// While a dialogue is open the play tap must not change the level. Once the dialogue is
		// cleared it loads level 2, stops the button's audio and caches both interstitials.
		AppController.isDialogue = true;
		Tap(play);
		Assert.Equal(1, Application.loadedLevel);
		AppController.isDialogue = false;
		Tap(play);
		Assert.Equal(2, Application.loadedLevel);
		Assert.Equal(new[] { "Stop" }, play.audio.played);
		Assert.True(ChartBoostAndroid.hasCachedInterstitial("GameLoopEnd") && ChartBoostAndroid.hasCachedInterstitial("MainMenu"));
		// Only two tap sounds are expected across all five taps in this test.
		Assert.Equal(2, Sent("playSound(0, False)"));
	}

	static Touchbtn Button(float x, int btnType, int lvlNumber)
	{
		Touchbtn button = Add<Touchbtn>("Button", x, 0);
		button.btnType = btnType;
		button.lvlNumber = lvlNumber;
		return button;
	}

	[Fact]
	public void BackKeyLoadsTheLevelBefore()
	{
		// Escape from level 3 loads level 2, one below currentLvl, and keeps the screen awake.
		Load(3, () => Add<Back>("Back", 0, 0).currentLvl = 3);
		Escape();
		Assert.Equal(2, Application.loadedLevel);
		Assert.Equal(SleepTimeout.NeverSleep, Screen.sleepTimeout);
	}

	[Fact]
	public void BackKeyClosesDialoguesQuitsOnLevelZeroAndWaitsForTheShop()
	{
		Back back = null;
		Load(3, () => back = Add<Back>("Back", 0, 0));
		back.currentLvl = 3;
		// While the shop is shown over the scene, Escape must not leave the level.
		AppController.isShopAdd = true;
		Escape();
		Assert.Equal(3, Application.loadedLevel);

		AppController.isShopAdd = false;
		// With dialogues open, Escape closes all of them without leaving the level.
		AppController.isDialogue = AppController.showPurchaseDialogue = RewardBox.showReward = true;
		Escape();
		Assert.False(AppController.isDialogue || AppController.showPurchaseDialogue || RewardBox.showReward);
		Assert.Equal(3, Application.loadedLevel);

		// On level 0 Escape is expected to quit the app.
		back.currentLvl = 0;
		Escape();
		Assert.Equal(1, Sent("Quit"));
	}

	[Fact]
	public void NextAndMainMenuLoadTheirLevelsAndTheMenuShowsItsAdOnce()
	{
		btnNext next = null;
		btnMainMenu mainMenu = null;
		Action kitchen = () =>
		{
			next = Add<btnNext>("Next", 0, 0);
			next.lvlNumber = 6;
			mainMenu = Add<btnMainMenu>("MainMenu", 2, 0);
			mainMenu.lvlNumber = 1;
		};
		Load(5, kitchen);
		// A dialogue blocks the next button in the same way it blocks play.
		AppController.isDialogue = true;
		Tap(next);
		Assert.Equal(5, Application.loadedLevel);
		AppController.isDialogue = false;
		Tap(next);
		Assert.Equal(6, Application.loadedLevel);

		Action menu = () =>
		{
			GameObject adMob = new GameObject("AdMobInt");
			adMob.AddComponent<AdMobInterstitial>();
			new GameObject("Ads").AddComponent<CharBoostCall>().AdMobInt = adMob;
		};
		Load(5, kitchen);
		// Level only registers the menu's builder; the main-menu tap does the actual load.
		Level(1, menu);
		Tap(mainMenu);
		Assert.Equal(1, Application.loadedLevel);
		// The main-menu tap shows the AdMob interstitial once. Loading the menu directly and
		// running a frame must not show it a second time.
		Assert.Equal(1, Sent("AdMob interstitial"));
		Load(1, menu);
		Engine.Frame();
		Assert.Equal(1, Sent("AdMob interstitial"));
	}

	[Fact]
	public void AdsStartOnceARun()
	{
		// Level 0 is loaded again after the constructor's load, yet ChartBoost init and onStart
		// must each be logged only once in the run.
		Application.LoadLevel(0);
		Engine.Frame();
		Assert.Equal(1, Sent("ChartBoost init"));
		Assert.Equal(1, Sent("ChartBoost onStart"));
	}

	[Fact]
	public void ScreenViewAtSceneStartAndShopButtonEvent()
	{
		ShopButtonsGA pack = null;
		Load(8, () =>
		{
			// The screen view is expected as soon as the scene starts, before any tap.
			new GameObject("Analytics").AddComponent<GAScreenLog>().screenName = "Shop";
			pack = Add<ShopButtonsGA>("Pack", 0, 0);
			pack.buttonNumber = "Pack1";
		});
		Tap(pack);
		Assert.Equal(1, Sent("generateGAScreenView(Shop)"));
		Assert.Equal(1, Sent("generateGAEvent(UX, touch, Pack1, )"));
	}
}
