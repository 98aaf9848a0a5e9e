/*
 * Loads the saved GARVAVEXNs balance once per app run, grants a daily bonus, and draws the balance
 * counter on every GUI pass. Only the first instance runs Start's setup, because isLoaded is
 * static and the object survives scene loads. When the bonus is due, OnGUI hides the menu buttons,
 * sets isDialogue and shows the bonus dialogue. Pressing its button restores the buttons and
 * reloads the balance from PlayerPrefs.
 */
using UnityEngine;

public class GARVAVEXNsLoad : MonoBehaviour{

	/// <summary>
	/// Static, so it stays true across scene loads and later copies of this object skip Start's
	/// setup.
	/// </summary>
	public static bool isLoaded;
	bool showDailyBonus;
	
	public GUISkin newSkin;
	public GUIStyle fontSkin;
	
	public GameObject cart;
	public GameObject btnPlayMore;
	public GameObject btnRateUs;
	public GameObject btnShop;
	public GameObject btnPlay;
	
	int savedDay;
	int savedHour;
	
	/// <summary>
	/// Taken once when the component is created, and the daily check compares against this moment.
	/// </summary>
	System.DateTime now = System.DateTime.Now;


	void Start()
	{
		if(!isLoaded)
		{
			isLoaded = true;
			fontSkin.fontSize = (int)AppController.getMWidth(30);
			fontSkin.normal.textColor = Color.white;

			DontDestroyOnLoad(gameObject);

			if(PlayerPrefs.HasKey("GARVAVEXNs"))
			{
				AppController.totalGARVAVEXNs = PlayerPrefs.GetInt("GARVAVEXNs");
			}
			else
			{
				PlayerPrefs.SetInt("GARVAVEXNs", 0);
				AppController.totalGARVAVEXNs = 0;
				PlayerPrefs.Save();
			}

			InitDailyBonusValues();
			if(CheckForDailyBonus())
				showDailyBonus = true;

		}
	}
	
	// Update is called once per frame
	void Update ()
	{
	
	}
	
	public void InitDailyBonusValues()
	{
		if(PlayerPrefs.HasKey("SavedDay"))
		{
			savedDay = PlayerPrefs.GetInt("SavedDay");
		}
		else
		{
			PlayerPrefs.SetInt("SavedDay", -1);
			// -1 marks that no day has been saved, which CheckForDailyBonus treats as a first run.
			savedDay = -1;
			PlayerPrefs.Save();
		}
		//==========================================
		if(PlayerPrefs.HasKey("SavedHour"))
		{
			savedHour = PlayerPrefs.GetInt("SavedHour");
		}
		else
		{
			PlayerPrefs.SetInt("SavedHour", -1);
			// -1 lets any current hour pass the hour test, since every hour from 0 to 23 is at
			// least -1.
			savedHour = -1;
			PlayerPrefs.Save();
		}
	}
	
	/// <summary>
	/// Example: with saved day 40 and hour 18, on day 41 at 17:00 this returns false, and at 18:00
	/// it returns true and stores 41 and 18.
	/// </summary>
	public bool CheckForDailyBonus()
	{
		// && binds before ||, so a first run always qualifies. Otherwise the day of year must differ
		// from the saved one, so a year rollover counts too, and the hour be no earlier than the
		// saved hour.
		if(savedDay == -1 || now.DayOfYear != savedDay && now.Hour >= savedHour )
		{
			//saved new day and hour
			PlayerPrefs.SetInt("SavedDay", now.DayOfYear);
			// The new day and hour go only to PlayerPrefs, so the savedDay and savedHour fields
			// keep their old values until InitDailyBonusValues reads them again.
			PlayerPrefs.SetInt("SavedHour", now.Hour);
			PlayerPrefs.Save();
			return true;
		}
		else 
			return false;
	}
	
	void OnGUI()
	{
		if(showDailyBonus)
		{
			AppController.isDialogue = true;
			cart.SetActive(false);
			btnPlayMore.SetActive(false);
			btnRateUs.SetActive(false);
			btnShop.SetActive(false);
			btnPlay.SetActive(false);
			
			// This runs on every GUI pass while the dialogue is up, but totalGARVAVEXNs is
			// unchanged until the button is pressed, so each write stores the same total plus
			// 3000.
			PlayerPrefs.SetInt("GARVAVEXNs",3000+ AppController.totalGARVAVEXNs); // new give 3000 GARVAVEXNsis
			PlayerPrefs.Save();
			
			DailyBonusDialogue();
		}
		
		
		
		// The click result is ignored, so this button is only a background for the counter.
		GUI.Button(new Rect(
			AppController.getMWidth(334),
			AppController.getMHeight(2),
			AppController.getMWidth(newSkin.customStyles[2].normal.background.width/3),
			AppController.getMHeight(newSkin.customStyles[2].normal.background.height/3)), string.Empty, newSkin.customStyles[2]);
		
		
		GUI.Button(new Rect(
			AppController.getMWidth(334),
			AppController.getMHeight(2),
			AppController.getMWidth(fontSkin.normal.background.width/2),
			AppController.getMHeight(fontSkin.normal.background.height/2)), string.Empty, fontSkin);
		
		// A zero-size rect places the text at that point, and the label draws past the rect's
		// bounds.
		GUI.Label (new Rect(AppController.getMWidth(380),AppController.getMHeight(25),0,0), AppController.totalGARVAVEXNs.ToString(), fontSkin);
	}

	
	
	
	/// <summary>
	/// Centers a group sized to the label style's background and raises it by 20 units before
	/// scaling. The child rects below are relative to the group.
	/// </summary>
	public void DailyBonusDialogue()
	{
		Rect rect = new Rect(
			Screen.width/2 - AppController.getMWidth(newSkin.GetStyle("label").normal.background.width/2),
			Screen.height/2 - AppController.getMHeight(newSkin.GetStyle("label").normal.background.height/2+20),
			AppController.getMWidth(newSkin.GetStyle("label").normal.background.width),
			AppController.getMHeight(newSkin.GetStyle("label").normal.background.height)
			);
		
		GUI.BeginGroup(rect, string.Empty, newSkin.GetStyle("label"));
		newSkin.customStyles[1].fontSize = (int)AppController.getMWidth(55);
		newSkin.customStyles[1].normal.textColor = Color.white;

		GUI.Label (new Rect(AppController.getMWidth(95),AppController.getMHeight(230),0,0), "3000",  newSkin.customStyles[1]);

		//for resume buttom
		if(GUI.Button(new Rect(
			AppController.getMWidth(130),
			AppController.getMHeight(300),
			AppController.getMWidth(newSkin.customStyles[0].normal.background.width),
			AppController.getMHeight(newSkin.customStyles[0].normal.background.height)), string.Empty, newSkin.customStyles[0]))
		{
			
            SoundPoolInit.activity.Call<int>("playSound", 0, false);

			AppController.isDialogue = false;
			cart.SetActive(true);
			btnPlayMore.SetActive(true);
			btnRateUs.SetActive(true);
			btnShop.SetActive(true);
			btnPlay.SetActive(true);
			// Reads back the value that OnGUI wrote, so the counter now includes the 3000.
			AppController.totalGARVAVEXNs = PlayerPrefs.GetInt("GARVAVEXNs");
			showDailyBonus = false;
			
		}
		GUI.EndGroup();	
		
	}
}
