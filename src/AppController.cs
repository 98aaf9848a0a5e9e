using UnityEngine;

/// <summary>
/// The game's shared state, kept in statics across scenes, and the screen-scale helpers: the GUI is
/// laid out for 800 x 480.
/// </summary>
public class AppController
{
	public static bool isDialogue;
	public static bool isShopAdd;
	public static bool isEating;
	public static bool isDone;
	public static bool water;
	public static bool flavor;
	public static bool lid;
	public static bool chartBoost;
	public static bool chartBoostMainMenu;
	public static bool showPurchaseDialogue;

	public static string crockeryName;
	public static string flavorName;

	public static int totalGARVAVEXNs;
	public static int ingrediantsOnTableComplete;
	public static int ingrediantsInBowlComplete;
	public static int previousBarNo;
	public static int buyingPrice;
	public static int itemNumber;
	public static int categoryNumber;
	public static int buttonTap;

	// Toppings put on the dessert, latest last.
	public static UnityScript.Lang.Array decorationArray = new UnityScript.Lang.Array();

	// Layout pixels to screen pixels.
	public static float getMWidth(float x)
	{
		return x * Screen.width / 800;
	}

	public static float getMHeight(float y)
	{
		return y * Screen.height / 480;
	}

	// Screen pixels back to layout pixels.
	public static float getRWidth(float x)
	{
		return x * 800 / Screen.width;
	}

	public static float getRHeight(float y)
	{
		return y * 480 / Screen.height;
	}
}
