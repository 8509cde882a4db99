using System;
using UnityEngine;

[Serializable]
public class UNLCKMNGR : MonoBehaviour
{
	public GameObject _tapjoy;

	public GameObject _SKAPI;

	/// <summary>
	/// Full-screen background for the current shop page. LOAD_UI sets it from CurrentScreen and
	/// CharacterPage, and OnGUI stretches it over the whole screen before drawing the page's
	/// buttons.
	/// </summary>
	public static Texture2D drawMenu;

	public Texture2D Unlocked;

	/// <summary>
	/// One percent of Screen.width, set once in Start. Every button rectangle is a multiple of it,
	/// so on a 1024-wide screen sw1p is 10.24 and sw1p * 30f puts a button 307.2 pixels from the
	/// left.
	/// </summary>
	private float sw1p;

	/// <summary>
	/// One percent of Screen.height, set once in Start. Vertical positions use it, and large
	/// screens also use it for sizeScale. It is not updated if the screen size changes afterwards.
	/// </summary>
	private float sh1p;

	/// <summary>
	/// The coin pack most recently sent to _SKAPI. OnPurchaseSuccessful uses it to choose how many
	/// coins to credit and then resets it to empty.
	/// </summary>
	private string ProductID;

	/// <summary>
	/// The player's coin balance, shared statically. Every spend below checks Coins - price &gt;= 0
	/// first and then saves the new value under "Player coins".
	/// </summary>
	public static int Coins;

	public string purhaseresult;

	/// <summary>
	/// Ship-selection flags. Each select or buy branch in OnGUI sets one flag true and the other
	/// seven false, and Unlocablemanager.ShipID is given the matching name.
	/// </summary>
	public static bool Jawsilla;

	public static bool Furball;

	public static bool BodyBuilder;

	public static bool Cheerleader;

	public static bool AngryRabit;

	public static bool Hamerhead;

	public static bool Peneat;

	public static bool Pbear;

	/// <summary>
	/// Purchase state of each ship, loaded from PlayerPrefs: 0 means locked and shows a buy button,
	/// 1 means bought and shows a selection toggle. Jawsilla has no such field because it is always
	/// available.
	/// </summary>
	private int FurballUnlocked;

	private int BodyBuilderUnlocked;

	private int CheerleaderUnlocked;

	private int AngryRabitUnlocked;

	private int HamerheadUnlocked;

	private int PeneatUnlocked;

	private int PbearUnlocked;

	/// <summary>
	/// Weapon on/off toggles. OnGUI mirrors them into Unlocablemanager.unlockableWeapons slots 0 to
	/// 3 and into the PlayerPrefs keys RBW, STR, PLSMA and 5hEAD, which Start reads back.
	/// </summary>
	public static bool RainbowBlasterswitch;

	public static bool StarBlasterswitch;

	public static bool Plasmacanonswitch;

	public static bool Mau5headlaserswitch;

	/// <summary>
	/// Weapon purchase state (0 locked, 1 bought), kept in PlayerPrefs separately from the on/off
	/// switches above.
	/// </summary>
	public int RainbowBlasterUnlocked;

	public int StarBlasterUnlocked;

	public int PlasmacanonUnlocked;

	public int Mau5headUnlocked;

	/// <summary>
	/// 1 once ad removal has been bought for 1000 coins. The main-menu button and the buy button on
	/// the special page are hidden from then on.
	/// </summary>
	public int Addunlocked;

	public GameObject addmngr;

	public GUIStyle Backbutton;

	public GUIStyle Hidebutton;

	/// <summary>
	/// Scale applied to the digit textures in PrintText. Start sets it from the screen-size class,
	/// so 1f applies only until Start runs.
	/// </summary>
	public float sizeScale = 1f;

	/// <summary>
	/// Digit images indexed by numeric value. PrintText indexes it with each digit of the balance,
	/// so entries 0 through 9 must be assigned.
	/// </summary>
	public Texture2D[] numTextures;

	public GUIStyle buybuttonstyle;

	public GUIStyle unlockNormalstyle;

	public GUIStyle unlockstyle;

	public GUIStyle No_coins;

	public Transform popupinap;

	/// <summary>
	/// Name of the ship saved under "lstactship". Start compares it against the known ship names.
	/// </summary>
	public string lastunlockeditem;

	public Vector3 firsttouch;

	public Vector3 endtouch;

	public GUIStyle removeadd;

	public GUIStyle chrnextbutton;

	public GUIStyle chrbackbutton;

	/// <summary>
	/// Which shop page OnGUI draws and LOAD_UI loads. Being static, it keeps its value between
	/// scene loads, and Start only keeps it when it is WEAPON.
	/// </summary>
	public static int CurrentScreen = (int)ShopScreen.SPECIAL;

	/// <summary>
	/// Which of the two character pages is shown. It is changed only by the next and back buttons
	/// on those pages.
	/// </summary>
	public static int CharacterPage = (int)CharacterSlot.FIRST;

	/// <summary>
	/// Restores coins, unlocks, the selected ship and the weapon toggles from PlayerPrefs. It also
	/// computes the layout units that OnGUI relies on.
	/// </summary>
	public virtual void Start()
	{
		this.ProductID = string.Empty;
		// PlayerPrefs.GetInt returns 0 for a missing key, so a first run starts with 0 coins and
		// every item locked.
		UNLCKMNGR.Coins = PlayerPrefs.GetInt("Player coins");
		this.FurballUnlocked = PlayerPrefs.GetInt("FurballUnlocked");
		this.BodyBuilderUnlocked = PlayerPrefs.GetInt("BodyBuilderUnlocked");
		this.CheerleaderUnlocked = PlayerPrefs.GetInt("CheerleaderUnlocked");
		this.AngryRabitUnlocked = PlayerPrefs.GetInt("AngryRabitUnlocked");
		this.HamerheadUnlocked = PlayerPrefs.GetInt("HamerheadUnlocked");
		this.PeneatUnlocked = PlayerPrefs.GetInt("PeneatUnlocked");
		this.PbearUnlocked = PlayerPrefs.GetInt("PbearUnlocked");
		this.Addunlocked = PlayerPrefs.GetInt("AddUnlocked");
		// Owning any one of the seven paid ships is enough to set the achievement flag. The flag
		// is also stored under "ULKSHP".
		if (this.FurballUnlocked == 1 || this.BodyBuilderUnlocked == 1 || this.CheerleaderUnlocked == 1 || this.AngryRabitUnlocked == 1 || this.HamerheadUnlocked == 1 || this.PeneatUnlocked == 1 || this.PbearUnlocked == 1)
		{
			Achievementmanager.Ulkship = 1;
			PlayerPrefs.SetInt("ULKSHP", 1);
		}
		this.RainbowBlasterUnlocked = PlayerPrefs.GetInt("RainbowBlasterUnlocked");
		this.StarBlasterUnlocked = PlayerPrefs.GetInt("StarBlasterUnlocked");
		this.PlasmacanonUnlocked = PlayerPrefs.GetInt("PlasmacanonUnlocked");
		this.Mau5headUnlocked = PlayerPrefs.GetInt("Mau5headUnlocked");
		// Integer Screen.width divided by 100f gives a float, so an 800x480 screen yields sw1p 8
		// and sh1p 4.8.
		this.sw1p = Screen.width / 100f;
		this.sh1p = Screen.height / 100f;
		// An earlier scene may have left CurrentScreen on WEAPON, and then it is kept. Any other
		// value is reset to SPECIAL, so the shop opens on the special page.
		if (UNLCKMNGR.CurrentScreen == (int)ShopScreen.WEAPON)
		{
		}
		else
		{
			UNLCKMNGR.CurrentScreen = (int)ShopScreen.SPECIAL;
		}
		// LOAD_UI reads CurrentScreen, so it has to run after the reset above for the matching
		// background to load.
		UNLCKMNGR.LOAD_UI();
		// Small and medium screens use fixed digit scales. Larger screens scale with height: at
		// 600 pixels high, sh1p is 6 and sizeScale becomes 0.18.
		if (MNGRGUI.SmallScreen)
		{
			this.sizeScale = 0.1f;
		}
		else if (MNGRGUI.MediumScreen)
		{
			this.sizeScale = 0.15f;
		}
		else
		{
			this.sizeScale = this.sh1p * 0.03f;
		}
		// Reselects the ship saved on leaving the shop or on quit. An empty or unrecognised value
		// falls through to the final else and selects Jawsilla.
		this.lastunlockeditem = PlayerPrefs.GetString("lstactship");
		if (this.lastunlockeditem == "Furball")
		{
			UNLCKMNGR.Furball = true;
			Unlocablemanager.ShipID = "Furball";
		}
		else if (this.lastunlockeditem == "BodyBuilder")
		{
			UNLCKMNGR.BodyBuilder = true;
			Unlocablemanager.ShipID = "BodyBuilder";
		}
		else if (this.lastunlockeditem == "Cheerleader")
		{
			UNLCKMNGR.Cheerleader = true;
			Unlocablemanager.ShipID = "Cheerleader";
		}
		else if (this.lastunlockeditem == "AngryRabit")
		{
			UNLCKMNGR.AngryRabit = true;
			Unlocablemanager.ShipID = "AngryRabit";
		}
		else if (this.lastunlockeditem == "Hamerhead")
		{
			UNLCKMNGR.Hamerhead = true;
			Unlocablemanager.ShipID = "Hamerhead";
		}
		else if (this.lastunlockeditem == "Peneat")
		{
			UNLCKMNGR.Peneat = true;
			Unlocablemanager.ShipID = "Peneat";
		}
		else if (this.lastunlockeditem == "Pbear")
		{
			UNLCKMNGR.Pbear = true;
			Unlocablemanager.ShipID = "Pbear";
		}
		else
		{
			UNLCKMNGR.Jawsilla = true;
			Unlocablemanager.ShipID = "Jawsilla";
		}
		// Each saved weapon switch is restored only when it is stored as 1. The switches stay
		// false otherwise, and the Unlocablemanager slots are left untouched.
		if (PlayerPrefs.GetInt("RBW") == 1)
		{
			UNLCKMNGR.RainbowBlasterswitch = true;
			Unlocablemanager.unlockableWeapons[0] = 1;
		}
		if (PlayerPrefs.GetInt("STR") == 1)
		{
			UNLCKMNGR.StarBlasterswitch = true;
			Unlocablemanager.unlockableWeapons[1] = 1;
		}
		if (PlayerPrefs.GetInt("PLSMA") == 1)
		{
			UNLCKMNGR.Plasmacanonswitch = true;
			Unlocablemanager.unlockableWeapons[2] = 1;
		}
		if (PlayerPrefs.GetInt("5hEAD") == 1)
		{
			UNLCKMNGR.Mau5headlaserswitch = true;
			Unlocablemanager.unlockableWeapons[3] = 1;
		}
	}

	/// <summary>
	/// Frees assets that are no longer referenced, then loads the background texture for the
	/// current page and screen-size bucket. It is static, so tab buttons and other classes can call
	/// it right after changing CurrentScreen.
	/// </summary>
	public static void LOAD_UI()
	{
		// Runs before the load, so the background replaced on the previous page switch can be
		// released once drawMenu points elsewhere.
		Resources.UnloadUnusedAssets();
		if (UNLCKMNGR.CurrentScreen == (int)ShopScreen.COIN)
		{
			if (MNGRGUI.SmallScreen)
			{
				UNLCKMNGR.drawMenu = (Texture2D)Resources.Load("Textures/GUIScreen/320_480/ZZZ_ShoppingScreen_baseplate");
			}
			else if (MNGRGUI.MediumScreen)
			{
				UNLCKMNGR.drawMenu = (Texture2D)Resources.Load("Textures/GUIScreen/480_800/ZZZ_ShoppingScreen_baseplate");
			}
			else
			{
				UNLCKMNGR.drawMenu = (Texture2D)Resources.Load("Textures/GUIScreen/1024_600/ZZZ_shoppingcoins_Baseplate");
			}
		}
		else if (UNLCKMNGR.CurrentScreen == (int)ShopScreen.CHARACTORS)
		{
			// Only FIRST and SECOND load a texture. Any other CharacterPage value leaves the
			// previous drawMenu in place.
			if (UNLCKMNGR.CharacterPage == (int)CharacterSlot.FIRST)
			{
				if (MNGRGUI.SmallScreen)
				{
					UNLCKMNGR.drawMenu = (Texture2D)Resources.Load("Textures/GUIScreen/320_480/ZZZ_CharacterScreen_baseplate01");
				}
				else if (MNGRGUI.MediumScreen)
				{
					UNLCKMNGR.drawMenu = (Texture2D)Resources.Load("Textures/GUIScreen/480_800/ZZZ_CharacterScreen_baseplate01");
				}
				else
				{
					UNLCKMNGR.drawMenu = (Texture2D)Resources.Load("Textures/GUIScreen/1024_600/ZZZ_shopingcharacter_baseplate01");
				}
			}
			else if (UNLCKMNGR.CharacterPage == (int)CharacterSlot.SECOND)
			{
				if (MNGRGUI.SmallScreen)
				{
					UNLCKMNGR.drawMenu = (Texture2D)Resources.Load("Textures/GUIScreen/320_480/ZZZ_CharacterScreen_baseplate02");
				}
				else if (MNGRGUI.MediumScreen)
				{
					UNLCKMNGR.drawMenu = (Texture2D)Resources.Load("Textures/GUIScreen/480_800/ZZZ_CharacterScreen_baseplate02");
				}
				else
				{
					UNLCKMNGR.drawMenu = (Texture2D)Resources.Load("Textures/GUIScreen/1024_600/ZZZ_shopingcharacter_baseplate02");
				}
			}
		}
		else if (UNLCKMNGR.CurrentScreen == (int)ShopScreen.WEAPON)
		{
			if (MNGRGUI.SmallScreen)
			{
				UNLCKMNGR.drawMenu = (Texture2D)Resources.Load("Textures/GUIScreen/320_480/ZZZ_WeaponScreen_baseplate");
			}
			else if (MNGRGUI.MediumScreen)
			{
				UNLCKMNGR.drawMenu = (Texture2D)Resources.Load("Textures/GUIScreen/480_800/ZZZ_WeaponScreen_baseplate");
			}
			else
			{
				UNLCKMNGR.drawMenu = (Texture2D)Resources.Load("Textures/GUIScreen/1024_600/ZZZ_shopingweapon_baseplate");
			}
		}
		else if (UNLCKMNGR.CurrentScreen == (int)ShopScreen.SPECIAL)
		{
			// The coin page has its own baseplate names on each screen size, while this page and
			// the character and weapon pages follow one naming pattern per size.
			if (MNGRGUI.SmallScreen)
			{
				UNLCKMNGR.drawMenu = (Texture2D)Resources.Load("Textures/GUIScreen/320_480/ZZZ_SpecialScreen_baseplate");
			}
			else if (MNGRGUI.MediumScreen)
			{
				UNLCKMNGR.drawMenu = (Texture2D)Resources.Load("Textures/GUIScreen/480_800/ZZZ_SpecialScreen_baseplate");
			}
			else
			{
				UNLCKMNGR.drawMenu = (Texture2D)Resources.Load("Textures/GUIScreen/1024_600/ZZZ_shopingSpecial_baseplate");
			}
		}
	}

	/// <summary>
	/// Unity calls OnGUI several times per frame, once for layout, once for repaint and once for
	/// each input event. GUI.Button returns true only on the click event, so each purchase branch
	/// runs once per click. Code outside buttons runs on every pass.
	/// </summary>
	public virtual void OnGUI()
	{
		// The ad-removal button is drawn on the main menu, outside the shop. It stays there until
		// Addunlocked becomes 1.
		if (MNGRGUI.CurrentScreen == (int)MenuScreen.MAINMENU && this.Addunlocked != 1)
		{
			if (MNGRGUI.SmallScreen)
			{
				if (GUI.Button(new Rect(this.sw1p * 82f, this.sh1p * 48f, 75f, 75f), " ", this.removeadd))
				{
					// Checks that the balance covers the 1000-coin price: with 1200 coins the
					// check passes and 200 remain, while with 900 the else branch asks _tapjoy to
					// show coin offers instead.
					if (UNLCKMNGR.Coins - 1000 >= 0)
					{
						UNLCKMNGR.Coins -= 1000;
						PlayerPrefs.SetInt("AddUnlocked", 1);
						PlayerPrefs.SetInt("Player coins", UNLCKMNGR.Coins);
						this.Addunlocked = 1;
						// SendMessage calls a method named "hidebanner" on the _tapjoy object's
						// components.
						this._tapjoy.SendMessage("hidebanner");
					}
					else
					{
						this._tapjoy.SendMessage("showcoins");
					}
				}
			}
			else if (MNGRGUI.MediumScreen)
			{
				if (GUI.Button(new Rect(this.sw1p * 82f, this.sh1p * 50f, 100f, 100f), " ", this.removeadd))
				{
					if (UNLCKMNGR.Coins - 1000 >= 0)
					{
						UNLCKMNGR.Coins -= 1000;
						PlayerPrefs.SetInt("AddUnlocked", 1);
						PlayerPrefs.SetInt("Player coins", UNLCKMNGR.Coins);
						this.Addunlocked = 1;
						this._tapjoy.SendMessage("hidebanner");
					}
					else
					{
						this._tapjoy.SendMessage("showcoins");
					}
				}
			}
			else if (GUI.Button(new Rect(this.sw1p * 84f, this.sh1p * 53f, 121f, 121f), " ", this.removeadd))
			{
				if (UNLCKMNGR.Coins - 1000 >= 0)
				{
					UNLCKMNGR.Coins -= 1000;
					PlayerPrefs.SetInt("AddUnlocked", 1);
					PlayerPrefs.SetInt("Player coins", UNLCKMNGR.Coins);
					this.Addunlocked = 1;
					this._tapjoy.SendMessage("hidebanner");
				}
				else
				{
					this._tapjoy.SendMessage("showcoins");
				}
			}
		}
		// Everything below draws only while the main menu controller is on its SHOP screen.
		if (MNGRGUI.CurrentScreen == (int)MenuScreen.SHOP)
		{
			if (UNLCKMNGR.CurrentScreen == (int)ShopScreen.COIN)
			{
				GUI.DrawTexture(new Rect(0f, 0f, Screen.width, Screen.height), UNLCKMNGR.drawMenu);
				// ProductID is stored before the Purchase message is sent, so the success callback
				// can tell which pack to credit. Pressing a second pack before the callback
				// arrives replaces the stored ID.
				if (GUI.Button(new Rect(this.sw1p * 10.25f, this.sh1p * 50f, this.sw1p * 14.76f, this.sh1p * 7.7f), string.Empty, this.buybuttonstyle))
				{
					this.ProductID = "zzz.thousandcoins";
					this._SKAPI.SendMessage("Purchase", "zzz.thousandcoins");
				}
				if (GUI.Button(new Rect(this.sw1p * 56.9f, this.sh1p * 50f, this.sw1p * 14.76f, this.sh1p * 7.7f), string.Empty, this.buybuttonstyle))
				{
					this.ProductID = "zzz.fivethousandcoins";
					this._SKAPI.SendMessage("Purchase", "zzz.fivethousandcoins");
				}
				if (GUI.Button(new Rect(this.sw1p * 10.25f, this.sh1p * 79.5f, this.sw1p * 14.76f, this.sh1p * 7.7f), string.Empty, this.buybuttonstyle))
				{
					this.ProductID = "zzz.tenthousandcoins";
					this._SKAPI.SendMessage("Purchase", "zzz.tenthousandcoins");
				}
				if (GUI.Button(new Rect(this.sw1p * 56.9f, this.sh1p * 79.5f, this.sw1p * 14.76f, this.sh1p * 7.7f), string.Empty, this.buybuttonstyle))
				{
					this.ProductID = "zzz.fiftythousandcoins";
					this._SKAPI.SendMessage("Purchase", "zzz.fiftythousandcoins");
				}
			}
			else if (UNLCKMNGR.CurrentScreen == (int)ShopScreen.CHARACTORS)
			{
				// First character page: the free Jawsilla, Furball for 100 coins, and BodyBuilder
				// and Cheerleader for 500 each.
				if (UNLCKMNGR.CharacterPage == (int)CharacterSlot.FIRST)
				{
					GUI.DrawTexture(new Rect(0f, 0f, Screen.width, Screen.height), UNLCKMNGR.drawMenu);
					if (MNGRGUI.SmallScreen)
					{
						// Switching to page two reloads the background at once, because LOAD_UI
						// reads the CharacterPage value just set.
						if (GUI.Button(new Rect(this.sh1p * 80f, this.sh1p * 90f, this.sw1p * 12f, this.sh1p * 12f), string.Empty, this.chrnextbutton))
						{
							UNLCKMNGR.CharacterPage = (int)CharacterSlot.SECOND;
							UNLCKMNGR.LOAD_UI();
						}
					}
					else if (MNGRGUI.MediumScreen)
					{
						if (GUI.Button(new Rect(this.sh1p * 93f, this.sh1p * 90f, this.sw1p * 12f, this.sh1p * 12f), string.Empty, this.chrnextbutton))
						{
							UNLCKMNGR.CharacterPage = (int)CharacterSlot.SECOND;
							UNLCKMNGR.LOAD_UI();
						}
					}
					else if (GUI.Button(new Rect(this.sh1p * 92f, this.sh1p * 88f, this.sw1p * 12f, this.sh1p * 12f), string.Empty, this.chrnextbutton))
					{
						UNLCKMNGR.CharacterPage = (int)CharacterSlot.SECOND;
						UNLCKMNGR.LOAD_UI();
					}
					// Jawsilla needs no purchase, so its toggle is always drawn. It is evaluated
					// first, so selecting another ship later in the same pass clears it.
					UNLCKMNGR.Jawsilla = GUI.Toggle(new Rect(this.sw1p * 25.8f, this.sh1p * 51.38f, this.sw1p * 17f, this.sh1p * 6.98f), UNLCKMNGR.Jawsilla, " ", this.unlockstyle);
					if (UNLCKMNGR.Jawsilla)
					{
						Unlocablemanager.ShipID = "Jawsilla";
						UNLCKMNGR.Jawsilla = true;
						UNLCKMNGR.Furball = false;
						UNLCKMNGR.BodyBuilder = false;
						UNLCKMNGR.Cheerleader = false;
						UNLCKMNGR.AngryRabit = false;
						UNLCKMNGR.Hamerhead = false;
						UNLCKMNGR.Peneat = false;
						UNLCKMNGR.Pbear = false;
					}
					// A locked ship shows a buy button that also selects the ship on success. Once
					// bought, the same place shows a toggle instead, drawn slightly lower.
					if (this.FurballUnlocked == 0)
					{
						if (GUI.Button(new Rect(this.sw1p * 76f, this.sh1p * 37f, this.sw1p * 11.81f, this.sh1p * 17f), " ", this.unlockNormalstyle))
						{
							// Furball costs 100: 150 coins leaves 50, while 99 coins goes to the
							// showcoins branch and nothing changes.
							if (UNLCKMNGR.Coins - 100 >= 0)
							{
								Unlocablemanager.ShipID = "Furball";
								UNLCKMNGR.Jawsilla = false;
								UNLCKMNGR.Furball = true;
								UNLCKMNGR.BodyBuilder = false;
								UNLCKMNGR.Cheerleader = false;
								UNLCKMNGR.AngryRabit = false;
								UNLCKMNGR.Hamerhead = false;
								UNLCKMNGR.Peneat = false;
								UNLCKMNGR.Pbear = false;
								UNLCKMNGR.Coins -= 100;
								this.FurballUnlocked = 1;
								PlayerPrefs.SetInt("FurballUnlocked", 1);
								PlayerPrefs.SetInt("Player coins", UNLCKMNGR.Coins);
							}
							else
							{
								this._tapjoy.SendMessage("showcoins");
							}
						}
					}
					else
					{
						// The toggle's returned value is written back into the static flag.
						// Ticking it clears the other seven flags, so only one ship stays
						// selected.
						UNLCKMNGR.Furball = GUI.Toggle(new Rect(this.sw1p * 73f, this.sh1p * 51.38f, this.sw1p * 17f, this.sh1p * 6.98f), UNLCKMNGR.Furball, " ", this.unlockstyle);
						if (UNLCKMNGR.Furball)
						{
							Unlocablemanager.ShipID = "Furball";
							UNLCKMNGR.Jawsilla = false;
							UNLCKMNGR.Furball = true;
							UNLCKMNGR.BodyBuilder = false;
							UNLCKMNGR.Cheerleader = false;
							UNLCKMNGR.AngryRabit = false;
							UNLCKMNGR.Hamerhead = false;
							UNLCKMNGR.Peneat = false;
							UNLCKMNGR.Pbear = false;
						}
					}
					if (this.BodyBuilderUnlocked == 0)
					{
						if (GUI.Button(new Rect(this.sw1p * 30f, this.sh1p * 67f, this.sw1p * 11.81f, this.sh1p * 17f), " ", this.unlockNormalstyle))
						{
							if (UNLCKMNGR.Coins - 500 >= 0)
							{
								Unlocablemanager.ShipID = "BodyBuilder";
								UNLCKMNGR.Jawsilla = false;
								UNLCKMNGR.Furball = false;
								UNLCKMNGR.BodyBuilder = true;
								UNLCKMNGR.Cheerleader = false;
								UNLCKMNGR.AngryRabit = false;
								UNLCKMNGR.Hamerhead = false;
								UNLCKMNGR.Peneat = false;
								UNLCKMNGR.Pbear = false;
								UNLCKMNGR.Coins -= 500;
								this.BodyBuilderUnlocked = 1;
								PlayerPrefs.SetInt("BodyBuilderUnlocked", 1);
								PlayerPrefs.SetInt("Player coins", UNLCKMNGR.Coins);
							}
							else
							{
								this._tapjoy.SendMessage("showcoins");
							}
						}
					}
					else
					{
						UNLCKMNGR.BodyBuilder = GUI.Toggle(new Rect(this.sw1p * 25.8f, this.sh1p * 81.38f, this.sw1p * 17f, this.sh1p * 6.98f), UNLCKMNGR.BodyBuilder, " ", this.unlockstyle);
						if (UNLCKMNGR.BodyBuilder)
						{
							Unlocablemanager.ShipID = "BodyBuilder";
							UNLCKMNGR.Jawsilla = false;
							UNLCKMNGR.Furball = false;
							UNLCKMNGR.BodyBuilder = true;
							UNLCKMNGR.Cheerleader = false;
							UNLCKMNGR.AngryRabit = false;
							UNLCKMNGR.Hamerhead = false;
							UNLCKMNGR.Peneat = false;
							UNLCKMNGR.Pbear = false;
						}
					}
					if (this.CheerleaderUnlocked == 0)
					{
						if (GUI.Button(new Rect(this.sw1p * 76f, this.sh1p * 67f, this.sw1p * 11.81f, this.sh1p * 17f), " ", this.unlockNormalstyle))
						{
							if (UNLCKMNGR.Coins - 500 >= 0)
							{
								Unlocablemanager.ShipID = "Cheerleader";
								UNLCKMNGR.Jawsilla = false;
								UNLCKMNGR.Furball = false;
								UNLCKMNGR.BodyBuilder = false;
								UNLCKMNGR.Cheerleader = true;
								UNLCKMNGR.AngryRabit = false;
								UNLCKMNGR.Hamerhead = false;
								UNLCKMNGR.Peneat = false;
								UNLCKMNGR.Pbear = false;
								UNLCKMNGR.Coins -= 500;
								PlayerPrefs.SetInt("CheerleaderUnlocked", 1);
								PlayerPrefs.SetInt("Player coins", UNLCKMNGR.Coins);
								this.CheerleaderUnlocked = 1;
							}
							else
							{
								this._tapjoy.SendMessage("showcoins");
							}
						}
					}
					else
					{
						UNLCKMNGR.Cheerleader = GUI.Toggle(new Rect(this.sw1p * 73f, this.sh1p * 81.38f, this.sw1p * 17f, this.sh1p * 6.98f), UNLCKMNGR.Cheerleader, " ", this.unlockstyle);
						if (UNLCKMNGR.Cheerleader)
						{
							Unlocablemanager.ShipID = "Cheerleader";
							UNLCKMNGR.Jawsilla = false;
							UNLCKMNGR.Furball = false;
							UNLCKMNGR.BodyBuilder = false;
							UNLCKMNGR.Cheerleader = true;
							UNLCKMNGR.AngryRabit = false;
							UNLCKMNGR.Hamerhead = false;
							UNLCKMNGR.Peneat = false;
							UNLCKMNGR.Pbear = false;
						}
					}
					// If the player unticks the selected ship, no flag is left true. The selection
					// then falls back to Jawsilla, so ShipID always names a ship after this page
					// draws.
					if (!UNLCKMNGR.Furball && !UNLCKMNGR.BodyBuilder && !UNLCKMNGR.Cheerleader && !UNLCKMNGR.AngryRabit && !UNLCKMNGR.Hamerhead && !UNLCKMNGR.Peneat && !UNLCKMNGR.Pbear)
					{
						UNLCKMNGR.Jawsilla = true;
						Unlocablemanager.ShipID = "Jawsilla";
					}
				}
				// This is a separate if rather than else-if. In the pass where the next button
				// sets SECOND, page two is also drawn after page one.
				if (UNLCKMNGR.CharacterPage == (int)CharacterSlot.SECOND)
				{
					GUI.DrawTexture(new Rect(0f, 0f, Screen.width, Screen.height), UNLCKMNGR.drawMenu);
					if (MNGRGUI.SmallScreen)
					{
						// Returns to page one and reloads its background. Page two keeps the same
						// button height as the next button but uses a smaller x factor.
						if (GUI.Button(new Rect(this.sh1p * 53f, this.sh1p * 90f, this.sw1p * 12f, this.sh1p * 12f), string.Empty, this.chrbackbutton))
						{
							UNLCKMNGR.CharacterPage = (int)CharacterSlot.FIRST;
							UNLCKMNGR.LOAD_UI();
						}
					}
					else if (MNGRGUI.MediumScreen)
					{
						if (GUI.Button(new Rect(this.sh1p * 62f, this.sh1p * 90f, this.sw1p * 12f, this.sh1p * 12f), string.Empty, this.chrbackbutton))
						{
							UNLCKMNGR.CharacterPage = (int)CharacterSlot.FIRST;
							UNLCKMNGR.LOAD_UI();
						}
					}
					else if (GUI.Button(new Rect(this.sh1p * 60f, this.sh1p * 88f, this.sw1p * 12f, this.sh1p * 12f), string.Empty, this.chrbackbutton))
					{
						UNLCKMNGR.CharacterPage = (int)CharacterSlot.FIRST;
						UNLCKMNGR.LOAD_UI();
					}
					// Second page: AngryRabit, Hamerhead and Peneat cost 1000 coins each, and
					// Pbear costs 10000.
					if (this.AngryRabitUnlocked == 0)
					{
						if (GUI.Button(new Rect(this.sw1p * 30f, this.sh1p * 37f, this.sw1p * 11.81f, this.sh1p * 17f), " ", this.unlockNormalstyle))
						{
							if (UNLCKMNGR.Coins - 1000 >= 0)
							{
								UNLCKMNGR.AngryRabit = true;
								UNLCKMNGR.Jawsilla = false;
								UNLCKMNGR.Furball = false;
								UNLCKMNGR.BodyBuilder = false;
								UNLCKMNGR.Cheerleader = false;
								UNLCKMNGR.Hamerhead = false;
								UNLCKMNGR.Peneat = false;
								UNLCKMNGR.Pbear = false;
								Unlocablemanager.ShipID = "AngryRabit";
								this.AngryRabitUnlocked = 1;
								UNLCKMNGR.Coins -= 1000;
								PlayerPrefs.SetInt("AngryRabitUnlocked", 1);
								PlayerPrefs.SetInt("Player coins", UNLCKMNGR.Coins);
							}
							else
							{
								this._tapjoy.SendMessage("showcoins");
							}
						}
					}
					else
					{
						UNLCKMNGR.AngryRabit = GUI.Toggle(new Rect(this.sw1p * 25.8f, this.sh1p * 51.38f, this.sw1p * 17f, this.sh1p * 6.98f), UNLCKMNGR.AngryRabit, " ", this.unlockstyle);
						if (UNLCKMNGR.AngryRabit)
						{
							UNLCKMNGR.AngryRabit = true;
							UNLCKMNGR.Jawsilla = false;
							UNLCKMNGR.Furball = false;
							UNLCKMNGR.BodyBuilder = false;
							UNLCKMNGR.Cheerleader = false;
							UNLCKMNGR.Hamerhead = false;
							UNLCKMNGR.Peneat = false;
							UNLCKMNGR.Pbear = false;
							Unlocablemanager.ShipID = "AngryRabit";
						}
					}
					if (this.HamerheadUnlocked == 0)
					{
						if (GUI.Button(new Rect(this.sw1p * 76f, this.sh1p * 37f, this.sw1p * 11.81f, this.sh1p * 17f), " ", this.unlockNormalstyle))
						{
							if (UNLCKMNGR.Coins - 1000 >= 0)
							{
								Unlocablemanager.ShipID = "Hamerhead";
								UNLCKMNGR.Jawsilla = false;
								UNLCKMNGR.Furball = false;
								UNLCKMNGR.BodyBuilder = false;
								UNLCKMNGR.Cheerleader = false;
								UNLCKMNGR.AngryRabit = false;
								UNLCKMNGR.Hamerhead = true;
								UNLCKMNGR.Peneat = false;
								UNLCKMNGR.Pbear = false;
								UNLCKMNGR.Coins -= 1000;
								this.HamerheadUnlocked = 1;
								PlayerPrefs.SetInt("HamerheadUnlocked", 1);
								PlayerPrefs.SetInt("Player coins", UNLCKMNGR.Coins);
							}
							else
							{
								this._tapjoy.SendMessage("showcoins");
							}
						}
					}
					else
					{
						UNLCKMNGR.Hamerhead = GUI.Toggle(new Rect(this.sw1p * 73f, this.sh1p * 51.38f, this.sw1p * 17f, this.sh1p * 6.98f), UNLCKMNGR.Hamerhead, " ", this.unlockstyle);
						if (UNLCKMNGR.Hamerhead)
						{
							Unlocablemanager.ShipID = "Hamerhead";
							UNLCKMNGR.Jawsilla = false;
							UNLCKMNGR.Furball = false;
							UNLCKMNGR.BodyBuilder = false;
							UNLCKMNGR.Cheerleader = false;
							UNLCKMNGR.AngryRabit = false;
							UNLCKMNGR.Hamerhead = true;
							UNLCKMNGR.Peneat = false;
							UNLCKMNGR.Pbear = false;
						}
					}
					if (this.PeneatUnlocked == 0)
					{
						if (GUI.Button(new Rect(this.sw1p * 30f, this.sh1p * 67f, this.sw1p * 11.81f, this.sh1p * 17f), " ", this.unlockNormalstyle))
						{
							if (UNLCKMNGR.Coins - 1000 >= 0)
							{
								Unlocablemanager.ShipID = "Peneat";
								UNLCKMNGR.Jawsilla = false;
								UNLCKMNGR.Furball = false;
								UNLCKMNGR.BodyBuilder = false;
								UNLCKMNGR.Cheerleader = false;
								UNLCKMNGR.AngryRabit = false;
								UNLCKMNGR.Hamerhead = false;
								UNLCKMNGR.Peneat = true;
								UNLCKMNGR.Pbear = false;
								UNLCKMNGR.Coins -= 1000;
								this.PeneatUnlocked = 1;
								PlayerPrefs.SetInt("PeneatUnlocked", 1);
								PlayerPrefs.SetInt("Player coins", UNLCKMNGR.Coins);
							}
							else
							{
								this._tapjoy.SendMessage("showcoins");
							}
						}
					}
					else
					{
						UNLCKMNGR.Peneat = GUI.Toggle(new Rect(this.sw1p * 25.8f, this.sh1p * 81.38f, this.sw1p * 17f, this.sh1p * 6.98f), UNLCKMNGR.Peneat, " ", this.unlockstyle);
						if (UNLCKMNGR.Peneat)
						{
							Unlocablemanager.ShipID = "Peneat";
							UNLCKMNGR.Jawsilla = false;
							UNLCKMNGR.Furball = false;
							UNLCKMNGR.BodyBuilder = false;
							UNLCKMNGR.Cheerleader = false;
							UNLCKMNGR.AngryRabit = false;
							UNLCKMNGR.Hamerhead = false;
							UNLCKMNGR.Peneat = true;
							UNLCKMNGR.Pbear = false;
						}
					}
					if (this.PbearUnlocked == 0)
					{
						if (GUI.Button(new Rect(this.sw1p * 76f, this.sh1p * 67f, this.sw1p * 11.81f, this.sh1p * 17f), " ", this.unlockNormalstyle))
						{
							// The highest ship price: 10000 coins are needed, and a balance of
							// exactly 10000 passes and leaves 0.
							if (UNLCKMNGR.Coins - 10000 >= 0)
							{
								Unlocablemanager.ShipID = "Pbear";
								UNLCKMNGR.Jawsilla = false;
								UNLCKMNGR.Furball = false;
								UNLCKMNGR.BodyBuilder = false;
								UNLCKMNGR.Cheerleader = false;
								UNLCKMNGR.AngryRabit = false;
								UNLCKMNGR.Hamerhead = false;
								UNLCKMNGR.Peneat = false;
								UNLCKMNGR.Pbear = true;
								UNLCKMNGR.Coins -= 10000;
								PlayerPrefs.SetInt("PbearUnlocked", 1);
								PlayerPrefs.SetInt("Player coins", UNLCKMNGR.Coins);
								this.PbearUnlocked = 1;
							}
							else
							{
								this._tapjoy.SendMessage("showcoins");
							}
						}
					}
					else
					{
						UNLCKMNGR.Pbear = GUI.Toggle(new Rect(this.sw1p * 73f, this.sh1p * 81.38f, this.sw1p * 17f, this.sh1p * 6.98f), UNLCKMNGR.Pbear, " ", this.unlockstyle);
						if (UNLCKMNGR.Pbear)
						{
							Unlocablemanager.ShipID = "Pbear";
							UNLCKMNGR.Jawsilla = false;
							UNLCKMNGR.Furball = false;
							UNLCKMNGR.BodyBuilder = false;
							UNLCKMNGR.Cheerleader = false;
							UNLCKMNGR.AngryRabit = false;
							UNLCKMNGR.Hamerhead = false;
							UNLCKMNGR.Peneat = false;
							UNLCKMNGR.Pbear = true;
						}
					}
					// Same fallback as on page one: with none of the paid ships selected, Jawsilla
					// becomes the ship.
					if (!UNLCKMNGR.Furball && !UNLCKMNGR.BodyBuilder && !UNLCKMNGR.Cheerleader && !UNLCKMNGR.AngryRabit && !UNLCKMNGR.Hamerhead && !UNLCKMNGR.Peneat && !UNLCKMNGR.Pbear)
					{
						UNLCKMNGR.Jawsilla = true;
						Unlocablemanager.ShipID = "Jawsilla";
					}
				}
			}
			else if (UNLCKMNGR.CurrentScreen == (int)ShopScreen.WEAPON)
			{
				GUI.DrawTexture(new Rect(0f, 0f, Screen.width, Screen.height), UNLCKMNGR.drawMenu);
				// Weapon prices are 100, 1000, 1000 and 15000 coins. Buying sets the switch and
				// newulckgun but not the Unlocablemanager slot or the RBW-style key. Those are
				// written on the next pass, when the now-unlocked weapon draws its toggle with the
				// switch already true.
				if (this.RainbowBlasterUnlocked == 0)
				{
					if (GUI.Button(new Rect(this.sw1p * 30f, this.sh1p * 37f, this.sw1p * 11.81f, this.sh1p * 17f), " ", this.unlockNormalstyle))
					{
						if (UNLCKMNGR.Coins - 100 >= 0)
						{
							UNLCKMNGR.RainbowBlasterswitch = true;
							UNLCKMNGR.Coins -= 100;
							PlayerPrefs.SetInt("RainbowBlasterUnlocked", 1);
							PlayerPrefs.SetInt("Player coins", UNLCKMNGR.Coins);
							this.RainbowBlasterUnlocked = 1;
							Unlocablemanager.newulckgun = 8;
						}
						else
						{
							this._tapjoy.SendMessage("showcoins");
						}
					}
				}
				else
				{
					// The slot and the PlayerPrefs key are rewritten on every OnGUI pass while
					// this page shows, not only when the toggle changes, so they always match the
					// switch.
					UNLCKMNGR.RainbowBlasterswitch = GUI.Toggle(new Rect(this.sw1p * 29f, this.sh1p * 51.38f, this.sw1p * 17f, this.sh1p * 6.98f), UNLCKMNGR.RainbowBlasterswitch, " ", this.unlockstyle);
					if (UNLCKMNGR.RainbowBlasterswitch)
					{
						Unlocablemanager.unlockableWeapons[0] = 1;
						PlayerPrefs.SetInt("RBW", 1);
					}
					else
					{
						Unlocablemanager.unlockableWeapons[0] = 0;
						PlayerPrefs.SetInt("RBW", 0);
					}
				}
				if (this.StarBlasterUnlocked == 0)
				{
					if (GUI.Button(new Rect(this.sw1p * 76f, this.sh1p * 37f, this.sw1p * 11.81f, this.sh1p * 17f), " ", this.unlockNormalstyle))
					{
						if (UNLCKMNGR.Coins - 1000 >= 0)
						{
							UNLCKMNGR.StarBlasterswitch = true;
							UNLCKMNGR.Coins -= 1000;
							PlayerPrefs.SetInt("StarBlasterUnlocked", 1);
							PlayerPrefs.SetInt("Player coins", UNLCKMNGR.Coins);
							this.StarBlasterUnlocked = 1;
							Unlocablemanager.newulckgun = 9;
						}
						else
						{
							this._tapjoy.SendMessage("showcoins");
						}
					}
				}
				else
				{
					UNLCKMNGR.StarBlasterswitch = GUI.Toggle(new Rect(this.sw1p * 75f, this.sh1p * 51.38f, this.sw1p * 17f, this.sh1p * 6.98f), UNLCKMNGR.StarBlasterswitch, " ", this.unlockstyle);
					if (UNLCKMNGR.StarBlasterswitch)
					{
						PlayerPrefs.SetInt("STR", 1);
						Unlocablemanager.unlockableWeapons[1] = 1;
					}
					else
					{
						Unlocablemanager.unlockableWeapons[1] = 0;
						PlayerPrefs.SetInt("STR", 0);
					}
				}
				if (this.PlasmacanonUnlocked == 0)
				{
					if (GUI.Button(new Rect(this.sw1p * 30f, this.sh1p * 67f, this.sw1p * 11.81f, this.sh1p * 17f), " ", this.unlockNormalstyle))
					{
						if (UNLCKMNGR.Coins - 1000 >= 0)
						{
							UNLCKMNGR.Plasmacanonswitch = true;
							UNLCKMNGR.Coins -= 1000;
							PlayerPrefs.SetInt("PlasmacanonUnlocked", 1);
							PlayerPrefs.SetInt("Player coins", UNLCKMNGR.Coins);
							this.PlasmacanonUnlocked = 1;
							Unlocablemanager.newulckgun = 10;
						}
						else
						{
							this._tapjoy.SendMessage("showcoins");
						}
					}
				}
				else
				{
					UNLCKMNGR.Plasmacanonswitch = GUI.Toggle(new Rect(this.sw1p * 29f, this.sh1p * 81.38f, this.sw1p * 17f, this.sh1p * 6.98f), UNLCKMNGR.Plasmacanonswitch, " ", this.unlockstyle);
					if (UNLCKMNGR.Plasmacanonswitch)
					{
						PlayerPrefs.SetInt("PLSMA", 1);
						Unlocablemanager.unlockableWeapons[2] = 1;
					}
					else
					{
						PlayerPrefs.SetInt("PLSMA", 0);
						Unlocablemanager.unlockableWeapons[2] = 0;
					}
				}
				if (this.Mau5headUnlocked == 0)
				{
					if (GUI.Button(new Rect(this.sw1p * 76f, this.sh1p * 67f, this.sw1p * 11.81f, this.sh1p * 17f), " ", this.unlockNormalstyle))
					{
						// Mau5head is the most expensive item at 15000 coins. A balance of 14999
						// goes to the showcoins branch.
						if (UNLCKMNGR.Coins - 15000 >= 0)
						{
							UNLCKMNGR.Mau5headlaserswitch = true;
							UNLCKMNGR.Coins -= 15000;
							PlayerPrefs.SetInt("Mau5headUnlocked", 1);
							PlayerPrefs.SetInt("Player coins", UNLCKMNGR.Coins);
							this.Mau5headUnlocked = 1;
							Unlocablemanager.newulckgun = 11;
						}
						else
						{
							this._tapjoy.SendMessage("showcoins");
						}
					}
				}
				else
				{
					UNLCKMNGR.Mau5headlaserswitch = GUI.Toggle(new Rect(this.sw1p * 75f, this.sh1p * 81.38f, this.sw1p * 17f, this.sh1p * 6.98f), UNLCKMNGR.Mau5headlaserswitch, " ", this.unlockstyle);
					if (UNLCKMNGR.Mau5headlaserswitch)
					{
						PlayerPrefs.SetInt("5hEAD", 1);
						Unlocablemanager.unlockableWeapons[3] = 1;
					}
					else
					{
						PlayerPrefs.SetInt("5hEAD", 0);
						Unlocablemanager.unlockableWeapons[3] = 0;
					}
				}
			}
			else if (UNLCKMNGR.CurrentScreen == (int)ShopScreen.SPECIAL)
			{
				// Special page: a 1000-coin pack, plus ad removal for 1000 coins of in-game
				// balance.
				GUI.DrawTexture(new Rect(0f, 0f, Screen.width, Screen.height), UNLCKMNGR.drawMenu);
				if (GUI.Button(new Rect(this.sw1p * 65f, this.sh1p * 64f, this.sw1p * 14.76f, this.sh1p * 7.7f), string.Empty, this.buybuttonstyle))
				{
					this.ProductID = "zzz.thousandcoins";
					this._SKAPI.SendMessage("Purchase", "zzz.thousandcoins");
				}
				// After ad removal is bought, its buy button is replaced by the Unlocked image, so
				// it cannot be bought twice.
				if (this.Addunlocked == 1)
				{
					GUI.DrawTexture(new Rect(this.sw1p * 19f, this.sh1p * 64f, this.sw1p * 17f, this.sh1p * 6.98f), this.Unlocked);
				}
				else if (GUI.Button(new Rect(this.sw1p * 22.5f, this.sh1p * 60f, this.sw1p * 11.81f, this.sh1p * 17f), " ", this.unlockNormalstyle))
				{
					if (UNLCKMNGR.Coins - 1000 >= 0)
					{
						UNLCKMNGR.Coins -= 1000;
						PlayerPrefs.SetInt("AddUnlocked", 1);
						PlayerPrefs.SetInt("Player coins", UNLCKMNGR.Coins);
						this.Addunlocked = 1;
						this._tapjoy.SendMessage("hidebanner");
					}
					else
					{
						this._tapjoy.SendMessage("showcoins");
					}
				}
			}
			// Tab bar and back button, drawn on every shop page. Small screens place the tabs
			// lower (16.14 percent of height against 13).
			if (MNGRGUI.SmallScreen)
			{
				// Leaving the shop saves the selected ship so Start can restore it. It resets the
				// shop page to SPECIAL and hands control back to the main menu, whose own LOAD_UI
				// loads its texture.
				if (GUI.Button(new Rect(this.sw1p * 84.24f, this.sh1p * 0.13f, this.sw1p * 13.76f, this.sh1p * 12.3f), string.Empty, this.Backbutton))
				{
					UNLCKMNGR.CurrentScreen = (int)ShopScreen.SPECIAL;
					PlayerPrefs.SetString("lstactship", Unlocablemanager.ShipID);
					MNGRGUI.CurrentScreen = (int)MenuScreen.MAINMENU;
					MNGRGUI.LOAD_UI();
				}
				if (GUI.Button(new Rect(this.sw1p * 4.4f, this.sh1p * 16.14f, this.sw1p * 23.24f, this.sh1p * 16.8f), string.Empty, this.Hidebutton))
				{
					// Each tab sets CurrentScreen before calling LOAD_UI, since LOAD_UI picks its
					// texture from that value.
					UNLCKMNGR.CurrentScreen = (int)ShopScreen.COIN;
					UNLCKMNGR.LOAD_UI();
				}
				if (GUI.Button(new Rect(this.sw1p * 27.24f, this.sh1p * 16.14f, this.sw1p * 23.24f, this.sh1p * 16.8f), string.Empty, this.Hidebutton))
				{
					UNLCKMNGR.CurrentScreen = (int)ShopScreen.CHARACTORS;
					UNLCKMNGR.LOAD_UI();
				}
				if (GUI.Button(new Rect(this.sw1p * 49.9f, this.sh1p * 16.14f, this.sw1p * 23.24f, this.sh1p * 16.8f), string.Empty, this.Hidebutton))
				{
					UNLCKMNGR.CurrentScreen = (int)ShopScreen.WEAPON;
					UNLCKMNGR.LOAD_UI();
				}
				if (GUI.Button(new Rect(this.sw1p * 72.75f, this.sh1p * 16.14f, this.sw1p * 23.24f, this.sh1p * 16.8f), string.Empty, this.Hidebutton))
				{
					UNLCKMNGR.CurrentScreen = (int)ShopScreen.SPECIAL;
					UNLCKMNGR.LOAD_UI();
				}
			}
			else
			{
				if (GUI.Button(new Rect(this.sw1p * 84.24f, this.sh1p * 0.1f, this.sw1p * 13.76f, this.sh1p * 12.3f), string.Empty, this.Backbutton))
				{
					UNLCKMNGR.CurrentScreen = (int)ShopScreen.SPECIAL;
					PlayerPrefs.SetString("lstactship", Unlocablemanager.ShipID);
					MNGRGUI.CurrentScreen = (int)MenuScreen.MAINMENU;
					MNGRGUI.LOAD_UI();
				}
				if (GUI.Button(new Rect(this.sw1p * 4.4f, this.sh1p * 13f, this.sw1p * 23.24f, this.sh1p * 16.8f), string.Empty, this.Hidebutton))
				{
					UNLCKMNGR.CurrentScreen = (int)ShopScreen.COIN;
					UNLCKMNGR.LOAD_UI();
				}
				if (GUI.Button(new Rect(this.sw1p * 27.24f, this.sh1p * 13f, this.sw1p * 23.24f, this.sh1p * 16.8f), string.Empty, this.Hidebutton))
				{
					UNLCKMNGR.CurrentScreen = (int)ShopScreen.CHARACTORS;
					UNLCKMNGR.LOAD_UI();
				}
				if (GUI.Button(new Rect(this.sw1p * 49.9f, this.sh1p * 13f, this.sw1p * 23.24f, this.sh1p * 16.8f), string.Empty, this.Hidebutton))
				{
					UNLCKMNGR.CurrentScreen = (int)ShopScreen.WEAPON;
					UNLCKMNGR.LOAD_UI();
				}
				if (GUI.Button(new Rect(this.sw1p * 72.75f, this.sh1p * 13f, this.sw1p * 23.24f, this.sh1p * 16.8f), string.Empty, this.Hidebutton))
				{
					UNLCKMNGR.CurrentScreen = (int)ShopScreen.SPECIAL;
					UNLCKMNGR.LOAD_UI();
				}
			}
			// The balance is drawn last, so it appears above the page background and buttons.
			this.PrintText(UNLCKMNGR.Coins.ToString());
		}
	}

	/// <summary>
	/// Pressing Escape schedules Cahnge to run one second later.
	/// </summary>
	public virtual void Update()
	{
		if (Input.GetKeyDown(KeyCode.Escape))
		{
			// Invoke finds the method by its name string. Renaming Cahnge stops this call from
			// reaching it without any compile error.
			this.Invoke("Cahnge", 1f);
		}
	}

	/// <summary>
	/// Credits the coin pack recorded in ProductID and saves the new balance: with 300 coins, a
	/// confirmed "zzz.fivethousandcoins" leaves 5300. Any other ProductID, including an empty one,
	/// adds a single coin without saving it to PlayerPrefs.
	/// </summary>
	public virtual void OnPurchaseSuccessful()
	{
		if (this.ProductID == "zzz.thousandcoins")
		{
			UNLCKMNGR.Coins += 1000;
			// Clearing ProductID means a second success callback for the same purchase no longer
			// matches a pack name.
			this.ProductID = string.Empty;
			PlayerPrefs.SetInt("Player coins", UNLCKMNGR.Coins);
		}
		else if (this.ProductID == "zzz.fivethousandcoins")
		{
			UNLCKMNGR.Coins += 5000;
			this.ProductID = string.Empty;
			PlayerPrefs.SetInt("Player coins", UNLCKMNGR.Coins);
		}
		else if (this.ProductID == "zzz.tenthousandcoins")
		{
			UNLCKMNGR.Coins += 10000;
			this.ProductID = string.Empty;
			PlayerPrefs.SetInt("Player coins", UNLCKMNGR.Coins);
		}
		else if (this.ProductID == "zzz.fiftythousandcoins")
		{
			UNLCKMNGR.Coins += 50000;
			this.ProductID = string.Empty;
			PlayerPrefs.SetInt("Player coins", UNLCKMNGR.Coins);
		}
		else
		{
			UNLCKMNGR.Coins++;
			this.ProductID = string.Empty;
		}
	}

	/// <summary>
	/// Records a failure text in purhaseresult. Coins and ProductID are left unchanged, so the last
	/// requested pack stays recorded.
	/// </summary>
	public virtual void OnPurchaseError()
	{
		this.purhaseresult = "error occured";
	}

	/// <summary>
	/// Records a cancel text. As on error, the balance and ProductID stay as they were.
	/// </summary>
	public virtual void OnPurchaseCancel()
	{
		this.purhaseresult = " cancel";
	}

	/// <summary>
	/// Draws a number right-aligned, from digit images. It walks the string from its last character
	/// to its first, and each image's right and bottom edges sit on the current position. The
	/// position then moves left by 70% of that digit's scaled width, so neighbouring digits overlap
	/// a little.
	/// </summary>
	public virtual void PrintText(string text)
	{
		char[] digits = text.ToCharArray();
		Vector2 position = default(Vector2);
		if (MNGRGUI.SmallScreen)
		{
			position = new Vector2(this.sw1p * 21f, this.sh1p * 9f);
		}
		else if (MNGRGUI.MediumScreen)
		{
			position = new Vector2(this.sw1p * 21f, this.sh1p * 9.3f);
		}
		else
		{
			position = new Vector2(this.sw1p * 21f, this.sh1p * 9f);
		}
		float x = 0f;
		float y = 0f;
		Rect screenRect = default(Rect);
		for (int i = digits.Length - 1; i >= 0; i--)
		{
			// Each character must be 0 to 9, because int.Parse throws on anything else, such as a
			// minus sign, and the result indexes numTextures.
			int index = int.Parse(string.Empty + digits[i]);
			// With a 40-pixel-wide digit and sizeScale 0.1, the digit is drawn 4 pixels wide
			// ending at position.x, and the next one is placed 2.8 pixels further left.
			x = position.x - this.numTextures[index].width * this.sizeScale;
			y = position.y - this.numTextures[index].height * this.sizeScale;
			screenRect = new Rect(x, y, this.numTextures[index].width * this.sizeScale, this.numTextures[index].height * this.sizeScale);
			GUI.DrawTexture(screenRect, this.numTextures[index]);
			position.x -= this.numTextures[index].width * this.sizeScale * 0.7f;
		}
	}

	/// <summary>
	/// Spawns a copy of the popupinap prefab at this object's position with no rotation.
	/// </summary>
	public virtual void Createopopup()
	{
		UnityEngine.Object.Instantiate(this.popupinap, this.transform.position, Quaternion.identity);
	}

	/// <summary>
	/// Opens the coin page of the shop from any screen. If the main menu is not already on SHOP, it
	/// first switches and reloads the main menu UI, so both backgrounds match.
	/// </summary>
	public virtual void mgrcoins(string message)
	{
		if (MNGRGUI.CurrentScreen != (int)MenuScreen.SHOP)
		{
			MNGRGUI.CurrentScreen = (int)MenuScreen.SHOP;
			MNGRGUI.LOAD_UI();
			UNLCKMNGR.CurrentScreen = (int)ShopScreen.COIN;
			UNLCKMNGR.LOAD_UI();
		}
		else
		{
			UNLCKMNGR.CurrentScreen = (int)ShopScreen.COIN;
			UNLCKMNGR.LOAD_UI();
		}
	}

	/// <summary>
	/// Saves the selected ship on quit as well as on the back button, so Start can reselect it on
	/// the next run.
	/// </summary>
	public virtual void OnApplicationQuit()
	{
		PlayerPrefs.SetString("lstactship", Unlocablemanager.ShipID);
	}

	/// <summary>
	/// Called by name from Update one second after Escape. Its body is empty.
	/// </summary>
	public virtual void Cahnge()
	{
	}
}
