/*
 * Runs the unlockables screen: a scrolling IMGUI list with four category tabs, where coins saved
 * in PlayerPrefs buy ships and weapons and in-app purchases add coins. Start loads the balance and
 * every unlock flag from PlayerPrefs. Update keeps one tab selected in cScr and turns single
 * touches into row picks, drag scrolling and flick inertia on scrollPosition. OnGUI draws only on
 * the unlockables screen, sizes windowRect, then calls DoWindow, which draws the tabs and the list
 * for cScr and writes choices into Unlocablemanager. A coin button stores ProductID and sends
 * Purchase to _SKAPI, and OnPurchaseSuccessful reads ProductID back to credit coins.
 */
using UnityEngine;

[System.Serializable]
public class Unlocables : MonoBehaviour
{
	//Holds all the data for the options menu.
    public GUISkin optionsSkin;
    /// <summary>
    /// Row under a touch that has not moved; -1 means none, and a drag or cancel resets it so the
    /// release counts as a flick instead of a pick.
    /// </summary>
    private int selected = -1;
    /// <summary>
    /// Flick speed in pixels per second; while nonzero, Update keeps coasting the list.
    /// </summary>
    private float scrollVelocity = 0;
    /// <summary>
    /// Time.time of the flick release; inertia fades over inertiaDuration counted from here.
    /// </summary>
    private float timeTouchPhaseEnded = 0;
    private float inertiaDuration = 0.5f;
    private float previousDelta = 0;

    //Note that the width of the row is driven by the GUI.BeginScrollView. Hence, the row width is not in the public variables list
    public Vector2 scrollPosition;
    /// <summary>
    /// numRows times rowSize.y sets the scrollable content height in DoWindow, and rowSize.y also
    /// divides touch offsets in TouchToRowIndex, so both have to match the drawn layout.
    /// </summary>
    public int numRows;
    public Vector2 rowSize;
    public Vector2 windowMargin;
    public Vector2 listMargin;
    /// <summary>
    /// Rebuilt in OnGUI from the screen size minus windowMargin on each side, before DoWindow reads
    /// its width and height.
    /// </summary>
    private Rect windowRect;
    public GUIStyle rowSelectedStyle;
    
    public GUIStyle buybuttonstyle;
	
	public GUIStyle specialsstyle;
	public GUIStyle shipsstyle;
	public GUIStyle weaponsstyle;
	public GUIStyle coinsstyle;
	/// <summary>
	/// Tab flags behind the four toggles; DoWindow clears the others when one is on, and Update
	/// maps the first true one to cScr. Only specials starts on.
	/// </summary>
	private bool specialswitch = true;
	private bool shipswitch = false;
	private bool weaponswitch = false;
	private bool coinswitch;
	public Texture backgroundtex;
	public Texture coin1000;
	public Texture coin5000;
	public Texture coin10000;
	public Texture coin50000;
	/// <summary>
	/// Balance mirrored to the "Player coins" PlayerPrefs key after each purchase or credit.
	/// </summary>
	public int Coins;
	
	public GUIStyle unlockNormalstyle;
	public GUIStyle unlockstyle;
	
	public Texture Pinkship;
	public Texture Purpleship;
	public Texture Grayship;
	public Texture Blackship;
	public Texture Fireship;
	
	public Texture RainbowBlaster;
	public Texture StarBlaster;
	public Texture Plasmacanon;
	public Texture Mau5head;
	
	
	/// <summary>
	/// Choice flags for unlocked ships; turning one on clears the other four, so at most one ship
	/// is chosen and its name goes to Unlocablemanager.ShipID.
	/// </summary>
	public bool Pinkshipswich = false;
	public bool Purpleshipswitch = false;
	public bool Grayshipswitch = false;
	public bool Blackshipswitch = false;
	public bool Fireshipswitch = false;
	
	//player prefs
	//0 = notunlocked , 1 == unlocked
	public int PinkshipUnlocked;
	public int PurpleshipUnlocked;
	public int GrayshipUnlocked;
	public int BlackshipUnlocked;
	public int FireshipUnlocked;
	
	/// <summary>
	/// Weapon choice flags; unlike ships they are independent, each mirrored as 1 or 0 into its own
	/// slot of Unlocablemanager.unlockableWeapons.
	/// </summary>
	public bool RainbowBlasterswitch;
	public bool StarBlasterswitch;
	public bool Plasmacanonswitch;
	public bool Mau5headlaserswitch;
	
	//player prefs
	//0 = notunlocked , 1 == unlocked
	public int RainbowBlasterUnlocked;
	public int StarBlasterUnlocked;
	public int PlasmacanonUnlocked;
	public int Mau5headUnlocked;
	
	
	//script states
	//0 = specials
	//1 = ships
	//2 = weappons
	//3 = coins 
	public int cScr = (int)PurchaseCategory.SPECIAL;
	
	
	//iap
	public string ProductID;
	/// <summary>
	/// Receives the Purchase message carrying the same string stored in ProductID;
	/// OnPurchaseSuccessful later matches ProductID to pick the coin amount.
	/// </summary>
	public GameObject _SKAPI;
	/// <summary>
	/// Status text drawn under the balance and set by the three purchase callbacks.
	/// </summary>
	public string purhaseresult = " ";
	

   public void Start()
   {	
   		
   		// PlayerPrefs.GetInt returns 0 for a missing key, so a first run starts with no coins and
   		// every item locked.
   		Coins= PlayerPrefs.GetInt ("Player coins");
   		//ship unlcokables
   		PinkshipUnlocked = PlayerPrefs.GetInt ("PinkshipUnlocked");
   		PurpleshipUnlocked = PlayerPrefs.GetInt ("PurpleshipUnlocked");
   		GrayshipUnlocked = PlayerPrefs.GetInt ("GrayshipUnlocked");
   		BlackshipUnlocked = PlayerPrefs.GetInt ("BlackshipUnlocked");
   		FireshipUnlocked = PlayerPrefs.GetInt ("FireshipUnlocked");
   		
   		//weapon unlockables
   		RainbowBlasterUnlocked = PlayerPrefs.GetInt ("RainbowBlasterUnlocked");
   		StarBlasterUnlocked = PlayerPrefs.GetInt ("StarBlasterUnlocked");
   		PlasmacanonUnlocked = PlayerPrefs.GetInt ("PlasmacanonUnlocked");
   		Mau5headUnlocked = PlayerPrefs.GetInt ("Mau5headUnlocked");
   		
   }
   
   
   
   // the function that runs the states always, this works as a button holder.
	public void Update()
	{
	//scripte state changes starts here
		if (specialswitch)
		{
		cScr = (int)PurchaseCategory.SPECIAL;
		
		}else if(shipswitch)
		{
		cScr = (int)PurchaseCategory.SHIP;
		}else if(weaponswitch)
		{
		cScr = (int)PurchaseCategory.WEAPON;
		}else if(coinswitch)
		{
		cScr = (int)PurchaseCategory.COIN;
		}
		
		// When the player toggles the active tab off, all four flags are false, so the chain above
		// leaves cScr unchanged and this chain turns the same flag back on, keeping one tab
		// selected.
		if (cScr == (int)PurchaseCategory.SPECIAL){
		
		specialswitch = true;
		
		}else if(cScr == (int)PurchaseCategory.SHIP)
		{
		shipswitch = true;
		}else if(cScr == (int)PurchaseCategory.WEAPON)
		{
		weaponswitch = true;
		}else if(cScr == (int)PurchaseCategory.COIN)
		{
		coinswitch = true;
		}
	//scripte state changes ends here
	
	
	//scroling in the options menu starts here
      if(iPhoneInput.touchCount != 1)
      {
         selected = -1;
         if(scrollVelocity != 0)
         {
            //do inertia scrolling
            float t = (Time.time - timeTouchPhaseEnded)/inertiaDuration;
            float frameVelocity = Mathf.Lerp(scrollVelocity, 0, t);
            scrollPosition.y += frameVelocity * Time.deltaTime;
            if(t >= 1)
            scrollVelocity = 0;
         }
      }
      else
      {
         iPhoneTouch touch = iPhoneInput.touches[0];
         
         // A fresh touch picks the row under it and halts any coasting from an earlier flick.
         if (touch.phase == iPhoneTouchPhase.Began)
         {
            //set as selected and stop any inertia
            selected = TouchToRowIndex(touch.position);
            previousDelta = 0;
            scrollVelocity = 0;
         }
         else if (touch.phase == iPhoneTouchPhase.Canceled)
         {
            //deselect and stop inertia
            selected = -1;
            previousDelta = 0;
         }
         else if (touch.phase == iPhoneTouchPhase.Moved)
         {
            //scroll
            selected = -1;
            previousDelta = touch.deltaPosition.y;
            // Drags move the content by the touch delta in screen pixels; clearing selected above
            // makes the release a flick, not a pick.
            scrollPosition.y += touch.deltaPosition.y;
         }
         else if (touch.phase == iPhoneTouchPhase.Ended)
         {
            //log the selected row if it wasn't a flick, otherwise flick
            if(selected > -1)
            {
               Debug.Log("Player selected row " + selected);
            }
            else
            {
               // Only a last-frame move of at least 10 pixels starts inertia, at delta over
               // deltaTime pixels per second; the release time is stored either way.
               if(Mathf.Abs(touch.deltaPosition.y) >= 10)
               scrollVelocity = touch.deltaPosition.y / touch.deltaTime;
               timeTouchPhaseEnded = Time.time;
            }
         } 
      } 
	//scrolling in the options menu ends here
   }

   public void OnGUI()
   {
   		// Nothing is drawn unless the shared screen id is the unlockables screen.
   		if(MNGRGUI.CurrentScreen == (int)ScreenId.UNLOCKABLES)
   		{
   			GUI.Label (new Rect(400, 30,400, 20), "YOU CURRENTLY HAVE :" + Coins + "  COINS");
   			GUI.Label (new Rect(400, 50,400, 20), " result = " + purhaseresult);
   			if (GUI.Button(new Rect(600 ,10 , 254, 82),"back "))
			{
			// Back only switches MNGRGUI.CurrentScreen; tabs, scroll and balance stay as they are
			// for the next visit.
			MNGRGUI.CurrentScreen = (int)ScreenId.MAINMENU;
			}
   		// windowRect has to be set before DoWindow, which derives the list area from it.
   		windowRect = new Rect(windowMargin.x, windowMargin.y, Screen.width - (2*windowMargin.x), Screen.height - (2*windowMargin.y));
   		DoWindow (0);
   		}
   		
   		
   		
   }
   
   
   /// <summary>
   /// Draws the four category tabs at fixed pixel positions, then one scroll view whose content
   /// depends on cScr. Toggle and button results are written straight back to fields during this
   /// GUI event.
   /// </summary>
   public void DoWindow(int windowID)
   {   //GUI.BeginScrollview aurgments
   		//Rect( Left, Top, Width, Height)
   
      Rect viewRect;
      // listArea is the window shrunk by listMargin on every side and becomes the visible size of
      // the scroll view, which sits at (10, 200) rather than at the window origin.
      Vector2 listArea = new Vector2(windowRect.width - 2*listMargin.x, windowRect.height - 2*listMargin.y);
      viewRect = new Rect(10, 200, listArea.x, listArea.y);
      // Content height is numRows times rowSize.y; rows drawn below it, such as the Fireship
      // control near y 1675, can only be scrolled to if this height reaches them.
      Rect scrollRect = new Rect(0,0, rowSize.x, numRows * rowSize.y);
      

// Each toggle that reads on clears the other three. Clicking another tab works because that toggle
// returns true and clears the first; clicking the active tab turns it off until Update restores
// it.
specialswitch = GUI.Toggle (new Rect(20,80,211, 79),specialswitch," ",specialsstyle);
		if(specialswitch)
		{
			shipswitch = false ;
			weaponswitch = false;
			coinswitch = false;
		}


shipswitch = GUI.Toggle ( new Rect(241,80,211,79 ),shipswitch," ",shipsstyle); 

		if(shipswitch)
		{
			specialswitch = false ;
			weaponswitch = false;
			coinswitch = false;
		}


weaponswitch = GUI.Toggle ( new Rect(462,80,211,79 ),weaponswitch," ",weaponsstyle);
		if(weaponswitch)
		{
			specialswitch = false ;
			shipswitch = false;
			coinswitch = false;
		}
		
		
		
coinswitch = GUI.Toggle ( new Rect(683,80,211,79 ),coinswitch," ",coinsstyle);
		if(coinswitch)
		{
			specialswitch = false ;
			shipswitch = false;
			weaponswitch = false;
		}
		
		
      // The returned position is stored, so GUI-driven scrolling and the touch scrolling in Update
      // share scrollPosition.
      scrollPosition = GUI.BeginScrollView(viewRect, scrollPosition, scrollRect, false, false);
      
      	// visible list rect.
      Rect arect = new Rect(0, 0, rowSize.x, rowSize.y);
      
  
     	
     	//special start
      if (cScr == (int)PurchaseCategory.SPECIAL)
      {
      
      
      
     
      }
      
      
    
 // Each ship texture sits above its control: a buy button while locked, then a toggle in the same
 // rect once unlocked.
 if (cScr == (int)PurchaseCategory.SHIP)
      {
      	
      	GUI.DrawTexture(new Rect( 10, 10, 205, 132), Pinkship);
      	if(PinkshipUnlocked == 0) 
      	{
      	
			if (GUI.Button(new Rect(10 ,134 , 254, 82)," ",unlockNormalstyle))
			{
				// The balance has to stay above zero after paying: with exactly 10 coins, 10 - 10
				// is 0 and nothing is bought.
				if(Coins - 10 > 0)
				{
				PinkshipUnlocked = 1;
				Coins = Coins - 10;
				
				// The unlock flag and the reduced balance are saved together, so the purchase
				// survives a restart.
				PlayerPrefs.SetInt ("PinkshipUnlocked", 1);
				PlayerPrefs.SetInt ("Player coins", Coins);
				}//endif
			}//endbutton
      		
      	}else
      	{
			// Turning a ship on sets ShipID and clears the other ship flags like radio buttons;
			// turning it off leaves ShipID at its last value.
			Pinkshipswich = GUI.Toggle (new Rect(10 ,134 , 254, 82),Pinkshipswich," ",unlockstyle);
			if(Pinkshipswich){
			
				Unlocablemanager.ShipID = "Pinkship";
				Purpleshipswitch = false;
				Grayshipswitch = false;
				Blackshipswitch = false;
				Fireshipswitch = false;
			}
		}
		
		
 		GUI.DrawTexture(new Rect( 10, 344, 205, 132), Purpleship);
      	if(PurpleshipUnlocked == 0) 
      	{
      	
			if (GUI.Button(new Rect(10 ,478 , 254, 82)," ",unlockNormalstyle))
			{
				// Ship prices are 10, 50, 100, 1000 and 1000 coins, each with the same above-zero
				// check.
				if(Coins - 50 > 0)
				{
				Coins = Coins - 50;
				PurpleshipUnlocked = 1;
				
				PlayerPrefs.SetInt ("PurpleshipUnlocked", 1);
				PlayerPrefs.SetInt ("Player coins", Coins);
				}//endif
			}
      	}else
    	{
			Purpleshipswitch = GUI.Toggle (new Rect(10 ,478 , 254, 82),Purpleshipswitch," ",unlockstyle);
			if(Purpleshipswitch)
			{
				Unlocablemanager.ShipID = "Purpleship";
				Pinkshipswich = false;
				Grayshipswitch = false;
				Blackshipswitch = false;
				Fireshipswitch = false;
			}
		}
      	
      	
      
      
      	GUI.DrawTexture(new Rect( 10, 722, 205, 132), Grayship);
      	if(GrayshipUnlocked == 0) 
      	{
      		if(GUI.Button(new Rect(10 ,856 , 254, 82)," ",unlockNormalstyle))
			{
				if(Coins - 100 > 0)
				{
				Coins = Coins - 100;
				GrayshipUnlocked = 1;
				
				PlayerPrefs.SetInt ("GrayshipUnlocked", 1);
				PlayerPrefs.SetInt ("Player coins", Coins);
				}//endif
			}
      	}else
      	{
			Grayshipswitch = GUI.Toggle (new Rect(10 ,856 , 254, 82),Grayshipswitch," ",unlockstyle);
			if (Grayshipswitch)
			{
				Unlocablemanager.ShipID = "Grayship";
				Pinkshipswich = false;
				Purpleshipswitch = false;
				Blackshipswitch = false;
				Fireshipswitch = false;
			}
		}
      	
      	
      	GUI.DrawTexture(new Rect( 10, 1020, 205, 132), Blackship);
      	if(BlackshipUnlocked == 0) 
      	{
      			if(GUI.Button(new Rect(10 ,1154 , 254, 82)," ",unlockNormalstyle))
			{
				if(Coins - 1000 > 0)
				{
				Coins = Coins - 1000;
				BlackshipUnlocked = 1;
				
				PlayerPrefs.SetInt ("BlackshipUnlocked", 1);
				PlayerPrefs.SetInt ("Player coins", Coins);
				}//endif
			}
      	}else
      	{
			Blackshipswitch = GUI.Toggle (new Rect(10 ,1154 , 254, 82),Blackshipswitch," ",unlockstyle);
			if (Blackshipswitch)
			{
				Unlocablemanager.ShipID = "Blackship";
				Pinkshipswich = false;
				Purpleshipswitch = false;
				Grayshipswitch = false;
				Fireshipswitch = false;
			}
      	}
      	
      	GUI.DrawTexture(new Rect( 10, 1460, 205, 132), Fireship);
      	if(FireshipUnlocked == 0) 
      	{
      		if (GUI.Button(new Rect(10 ,1675 , 254, 82)," ",unlockNormalstyle))
			{
				if(Coins - 1000 > 0)
				{
				Coins = Coins - 1000;
				
				PlayerPrefs.SetInt ("FireshipUnlocked", 1);
				PlayerPrefs.SetInt ("Player coins", Coins);
				FireshipUnlocked = 1;
				}//endif
			}
      	}else
      	{
			Fireshipswitch = GUI.Toggle (new Rect(10 ,1675 , 254, 82),Fireshipswitch," ",unlockstyle);
			if (Fireshipswitch)
			{
				Unlocablemanager.ShipID = "Fireship";
				Pinkshipswich = false;
				Purpleshipswitch = false;
				Grayshipswitch = false;
				Blackshipswitch = false;
			}
      	}
      	
      
      
      
      }//ship slection ends

// Weapon buttons sit at y 134, 478, 862 and 1340 below wider textures; prices are 100, 1000, 1000
// and 15000 coins.
if (cScr == (int)PurchaseCategory.WEAPON)
      {
      

      	GUI.DrawTexture(new Rect( 10, 10, 668, 135), RainbowBlaster);
      	if(RainbowBlasterUnlocked == 0) 
      	{
      		if (GUI.Button(new Rect(10 ,134 , 254, 82)," ",unlockNormalstyle))
			{
				if(Coins - 100 > 0)
				{
				Coins = Coins - 100;
				
				PlayerPrefs.SetInt ("RainbowBlasterUnlocked", 1);
				PlayerPrefs.SetInt ("Player coins", Coins);
				RainbowBlasterUnlocked = 1;
				}//endif
			}
      	}else
      	{
			// The toggle result is copied into slot 0 on each GUI pass of this tab, and several
			// weapons can be on at once.
			RainbowBlasterswitch = GUI.Toggle (new Rect(10 ,134 , 254, 82),RainbowBlasterswitch," ",unlockstyle);
			if(RainbowBlasterswitch )Unlocablemanager.unlockableWeapons[0] = 1;
			else Unlocablemanager.unlockableWeapons[0] = 0;
		}
      	
      	
      	
      	
      	GUI.DrawTexture(new Rect( 10, 344, 824, 129), StarBlaster);
      	if(StarBlasterUnlocked == 0) 
      	{
      		if (GUI.Button(new Rect(10 ,478 , 254, 82)," ",unlockNormalstyle))
			{
				if(Coins - 1000 > 0)
				{
				Coins = Coins - 1000;
				
				PlayerPrefs.SetInt ("StarBlasterUnlocked", 1);
				PlayerPrefs.SetInt ("Player coins", Coins);
				StarBlasterUnlocked = 1;
				}//endif
			}
      	}else
      	{
			StarBlasterswitch = GUI.Toggle (new Rect(10 ,478 , 254, 82),StarBlasterswitch," ",unlockstyle);
			if(StarBlasterswitch )Unlocablemanager.unlockableWeapons[1] = 1;
			else Unlocablemanager.unlockableWeapons[1] = 0;
		}
      	
      

      	GUI.DrawTexture(new Rect( 10, 722, 858, 130), Plasmacanon);
      	if(PlasmacanonUnlocked == 0) 
      	{
      		if (GUI.Button(new Rect(10 ,862 , 254, 82)," ",unlockNormalstyle))
			{
				if(Coins - 1000 > 0)
				{
				Coins = Coins - 1000;
				
				PlayerPrefs.SetInt ("PlasmacanonUnlocked", 1);
				PlayerPrefs.SetInt ("Player coins", Coins);
				PlasmacanonUnlocked = 1;
				}//endif
			}
      	}else
      	{
			Plasmacanonswitch = GUI.Toggle (new Rect(10 ,862 , 254, 82),Plasmacanonswitch," ",unlockstyle);
			if(Plasmacanonswitch )Unlocablemanager.unlockableWeapons[2] = 1;
			else Unlocablemanager.unlockableWeapons[2] = 0;
		}
      	
      	
      	GUI.DrawTexture(new Rect( 10, 1200,858, 130), Mau5head);
      	if(Mau5headUnlocked == 0) 
      	{
      		if (GUI.Button(new Rect(10 ,1340 , 254, 82)," ",unlockNormalstyle))
			{
				if(Coins - 15000 > 0)
				{
				Coins = Coins - 15000;
				
				PlayerPrefs.SetInt ("Mau5headUnlocked", 1);
				PlayerPrefs.SetInt ("Player coins", Coins);
				Mau5headUnlocked = 1;
				}//endif
			}
      	}else
      	{
			Mau5headlaserswitch = GUI.Toggle (new Rect(10 ,1340 , 254, 82),Mau5headlaserswitch," ",unlockstyle);
			if(Mau5headlaserswitch )Unlocablemanager.unlockableWeapons[3] = 1;
			else Unlocablemanager.unlockableWeapons[3] = 0;
		}
      }
	
	// Coin packs are bought through _SKAPI, not with coins; the balance changes only later, in
	// OnPurchaseSuccessful.
	if (cScr == (int)PurchaseCategory.COIN)
      {
       	
      	GUI.DrawTexture(new Rect( 10, 10,507, 124), coin1000);
      	if(GUI.Button(new Rect(10 , 134 , 244,75), "",buybuttonstyle))
      	{
      		 // ProductID is stored before sending Purchase so the success callback can tell which
      		 // pack to credit; pressing another pack before it arrives replaces the stored ID.
      		 ProductID = "com.caldavel.spaceblaster.1000coins";
      		_SKAPI.SendMessage("Purchase","com.caldavel.spaceblaster.1000coins");
      		
      	}
      	
      	GUI.DrawTexture(new Rect( 10, 344, 507, 124), coin5000);
      	if(GUI.Button(new Rect(10 , 478 , 244,75), "",buybuttonstyle))
      	{
      		 ProductID = "com.caldavel.spaceblaster.5000coins";
      		_SKAPI.SendMessage("Purchase","com.caldavel.spaceblaster.5000coins");
      	}
      	
      	GUI.DrawTexture(new Rect( 10, 722, 507, 124), coin10000);
      	if(GUI.Button(new Rect(10 , 856 , 244,75), "",buybuttonstyle))
      	{
      		 ProductID = "com.caldavel.spaceblaster.10000coins";
      		_SKAPI.SendMessage("Purchase","com.caldavel.spaceblaster.10000coins");
      		
      	}
      	
      	GUI.DrawTexture(new Rect( 10, 1020, 507, 124), coin50000);
      	if(GUI.Button(new Rect(10 , 1154 , 244,75), "",buybuttonstyle))
      	{
      		 ProductID = "com.caldavel.spaceblaster.50000coins";
      		_SKAPI.SendMessage("Purchase","com.caldavel.spaceblaster.50000coins");
      		
      	}
      
      }
      
 	// Closes the scroll view opened above; it pairs with BeginScrollView whatever cScr is.
 	GUI.EndScrollView();
   }
   
   
   
   /// <summary>
   /// Maps a touch to a list row: flips touch y from a bottom-left origin to GUI top-left, adds the
   /// scroll offset, subtracts both top margins and divides by row height. With screen height 768,
   /// touch y 600, scroll 100, margins 20 and 10 and row height 100: 168 + 100 - 30 = 238, row 2,
   /// then clamped to 0..numRows-1.
   /// </summary>
   private int TouchToRowIndex(Vector2 touchPos)
   {
      float scrollViewPos;
      //flip y around
      scrollViewPos = Screen.height - touchPos.y;
      //adjust for scroll position
      scrollViewPos += scrollPosition.y;
      //shift for window margin
      scrollViewPos -= windowMargin.y;
      //shift for ScrollView list margin
      scrollViewPos -= listMargin.y;
      //find the row
      int index = (int)(scrollViewPos / rowSize.y);
      //make sure it's a valid row
      index = Mathf.Clamp(index, 0, numRows - 1);
      //pass it back
      return index;
   }

/// <summary>
/// Credits the pack named by ProductID (1000, 5000, 10000 or 50000 coins), saves the balance and
/// blanks ProductID, so a repeat call without a new request adds nothing; the status text reads
/// success even when no pack matched.
/// </summary>
public void OnPurchaseSuccessful()
	{
		if(ProductID == "com.caldavel.spaceblaster.1000coins"){
		Coins = Coins + 1000; 
		ProductID = " "; 
		PlayerPrefs.SetInt ("Player coins", Coins);
		
		}else if(ProductID  == "com.caldavel.spaceblaster.5000coins"){
		Coins = Coins + 5000; 
		ProductID = " ";  
		PlayerPrefs.SetInt ("Player coins", Coins);
		
		}else if(ProductID  == "com.caldavel.spaceblaster.10000coins"){
		Coins = Coins + 10000; ProductID = " "; 
		PlayerPrefs.SetInt ("Player coins", Coins);
		
		}else if(ProductID  == "com.caldavel.spaceblaster.50000coins"){
		Coins = Coins + 50000; 
		ProductID = " "; 
		PlayerPrefs.SetInt ("Player coins", Coins);
		
		}else ProductID = " ";
		
		purhaseresult = " succes full";
	}

	/// <summary>
	/// Error and cancel only change the status text; Coins and ProductID are left as they were.
	/// </summary>
	public void OnPurchaseError() 	{ purhaseresult = "error occured"; }

	public void OnPurchaseCancel() 	{ purhaseresult = " cancel"; }
}
