using UnityEngine;

/// <summary>
/// Lock state of each topping bar's items, true = locked. Init loads the saved state, else the
/// default: the first three items of a bar free, the rest locked. Update saves a bar at once.
/// </summary>
public class UnlockedArray
{
	public static bool[] creamBarArray;
	public static bool[] fruitBarArray;
	public static bool[] iceCreamBarArray;
	public static bool[] jelloBarArray;
	public static bool[] sprinkleBarArray;
	public static bool[] syrupBarArray;
	public static bool[] extraArray;

	public static void InitCreamBarArray()
	{
		creamBarArray = Load("CreamBar", 3);
	}

	public static void InitFruitBarArray()
	{
		fruitBarArray = Load("FruitBar", 3);
	}

	public static void InitIceCreamBarArray()
	{
		iceCreamBarArray = Load("IceCreamBar", 3);
	}

	public static void InitJelloBarArray()
	{
		jelloBarArray = Load("JelloBar", 3);
	}

	public static void InitSprinkleBarArray()
	{
		sprinkleBarArray = Load("SprinkleBar", 3);
	}

	public static void InitSyrupBarArray()
	{
		syrupBarArray = Load("SyrupBar", 3);
	}

	// Extras are all free; nothing can buy one.
	public static void InitExtraArray()
	{
		extraArray = Load("Extra", 10);
	}

	public static void UpdateCreamBarArray()
	{
		Save("CreamBar", creamBarArray);
	}

	public static void UpdateFruitBarArray()
	{
		Save("FruitBar", fruitBarArray);
	}

	public static void UpdateIceCreamBarArray()
	{
		Save("IceCreamBar", iceCreamBarArray);
	}

	public static void UpdateJelloBarArray()
	{
		Save("JelloBar", jelloBarArray);
	}

	public static void UpdateSprinkleBarArray()
	{
		Save("SprinkleBar", sprinkleBarArray);
	}

	public static void UpdateSyrupBarArray()
	{
		Save("SyrupBar", syrupBarArray);
	}

	// Ten items a bar, saved as one int each (1 = locked) under the bar's key and the item number.
	static bool[] Load(string key, int freeItems)
	{
		bool[] items = new bool[10];
		for (int i = 0; i < items.Length; i++)
		{
			if (PlayerPrefs.HasKey(key + i))
				items[i] = PlayerPrefs.GetInt(key + i) == 1;
			else
				items[i] = i >= freeItems;
		}
		return items;
	}

	static void Save(string key, bool[] items)
	{
		for (int i = 0; i < items.Length; i++)
			PlayerPrefs.SetInt(key + i, items[i] ? 1 : 0);
		PlayerPrefs.Save();
	}
}
