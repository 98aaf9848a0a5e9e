/*
 * Builds a shop of three coin packs and a close button under one ShopRoot, with a Billing object
 * holding UpdateGARVAVEXNs as the purchase listener of all three packs. The tests check that coins
 * arrive only once billing pays, and that closing a shop shown over a scene lets Back leave that
 * scene again.
 */
using UnityEngine;
using Xunit;

/// <summary>
/// The shop's coin packs through billing, and closing the shop shown over a scene.
/// </summary>
public class ShopTests : GameTest
{
	ShopButton close;

	void Shop()
	{
		GameObject root = new GameObject("ShopRoot");
		GameObject billing = new GameObject("Billing");
		billing.transform.parent = root.transform;
		billing.AddComponent<UpdateGARVAVEXNs>();
		for (int packNumber = 1; packNumber <= 3; packNumber++)
		{
			// The packs sit at x = -1, 0 and 1, so each one can be tapped on its own.
			ShopButton pack = Add<ShopButton>("Pack" + packNumber, packNumber - 2, 0, root.transform);
			pack.packNumber = packNumber;
			pack.purchaseListener = billing;
		}
		close = Add<ShopButton>("Close", 3, 2, root.transform);
		close.shopRoot = root;
	}

	[Fact]
	public void CoinPacksAreGrantedOnlyWhenBillingPays()
	{
		Load(8, Shop);
		AppController.totalGARVAVEXNs = 100;
		ShopButton pack2 = GameObject.Find("Pack2").GetComponent(typeof(ShopButton)) as ShopButton;
		Tap(pack2);
		Assert.Equal(2, AppController.buttonTap);
		Assert.Equal(1, Sent("requestPurchase(2, Billing)"));
		Assert.Equal(100, AppController.totalGARVAVEXNs);

		// With billingPaid set, the same pack adds 10000 coins, taking 100 to 10100, and saves the
		// new total.
		AndroidJavaObject.billingPaid = true;
		Tap(pack2);
		Assert.Equal(10100, AppController.totalGARVAVEXNs);
		PlayerPrefs.path = PlayerPrefs.path;
		Assert.Equal(10100, PlayerPrefs.GetInt("GARVAVEXNs"));
	}

	[Fact]
	public void ClosingTheShopShownOverASceneLetsBackWorkAgain()
	{
		Load(5, () => Add<Back>("Back", 0, -2).currentLvl = 5);
		Level(8, Shop);
		// The shop is layered over level 5 with isShopAdd set, so Escape stays put. Close must
		// remove the whole root, after which Escape goes back to level 4.
		AppController.isShopAdd = true;
		Application.LoadLevelAdditive(8);
		Engine.Frame();
		Escape();
		Assert.Equal(5, Application.loadedLevel);
		Tap(close);
		Assert.Null(GameObject.Find("ShopRoot"));
		Assert.Null(GameObject.Find("Pack1"));
		Escape();
		Assert.Equal(4, Application.loadedLevel);
	}
}
