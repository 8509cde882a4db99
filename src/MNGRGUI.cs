/*
 * Runs the title scene's menu with Unity's immediate-mode GUI: a name entry screen, the title
 * menu, a high score screen with a scores tab and a stats tab, and a help screen, chosen by the
 * static CurrentScreen. Awake sorts the screen resolution into one static size flag. Start
 * restores saved player data, picks the first screen and works out one-percent screen units.
 * LOAD_UI loads the full-screen baseplate for the current screen. OnGUI draws that screen and, on
 * button presses, sets CurrentScreen and ScoreSubScreen before calling LOAD_UI. Update handles
 * Escape and one-finger drag scrolling with inertia, writing the scrollPosition that both scroll
 * views read.
 */
using UnityEngine;

[System.Serializable]
public class MNGRGUI : MonoBehaviour {
	/// <summary>
	/// Row under the current touch, or -1 when none; moving the finger, cancelling, or having other
	/// than one finger down resets it.
	/// </summary>
	private int selected=-1;
	/// <summary>
	/// Release speed along y in pixels per second, set on a fast flick and eased to zero over
	/// inertiaDuration by Update; zero means no inertia is running.
	/// </summary>
	private float scrollVelocity=0.0f;
	/// <summary>
	/// Time.time at the last drag release, the start point of the inertia ramp.
	/// </summary>
	private float timeTouchPhaseEnded;
	private float inertiaDuration = 0.5f;
	private float previousDelta = 0;
	/// <summary>
	/// Shared by touch scrolling in Update and by the scroll views in DoWindow and DoWindow2, so an
	/// offset left on one tab carries over to the other.
	/// </summary>
	public Vector2 scrollPosition;
	/// <summary>
	/// Row count that sets the scroll content height; OnGUI sets it per screen and tab, and
	/// TouchToRowIndex clamps to it.
	/// </summary>
	public int numRows;
	public Vector2 rowSize;
	public Vector2 windowMargin;
	public Vector2 listMargin;
    /// <summary>
    /// Holds a MenuScreen value as an int. Being static, it keeps its value across scene loads;
    /// Start decides which values survive.
    /// </summary>
    public static int CurrentScreen=(int)MenuScreen.MAINMENU;
    public static int ScoreSubScreen=(int)HighScoreScreen.SCORES;
    private Rect windowRect;
    
    /// <summary>
    /// Baseplate drawn over the whole screen behind the current screen's controls; static so the
    /// static LOAD_UI can replace it.
    /// </summary>
    public static Texture2D drawMenu;
    public Texture2D achvtext;
    public Texture2D Achtick;
    public Texture2D scrollbackground;    

    public GUISkin skin;
    public GUIStyle verticalScrollbar;
    public GUIStyle horizontalScrollbar;
    
    //******************Login ***************//

	 public static string Playername;
     public int PlayerHighScore;
     public string Playerdata;
     /// <summary>
     /// Resolution buckets set by Awake and read by every layout branch. They are static and only
     /// ever set true, never cleared.
     /// </summary>
     public static bool SmallScreen;
     public static bool MediumScreen;
     public static bool LargeScreen;
     public static bool ExtraLargeScreen;   
	
	/// <summary>
	/// One percent of screen width and height in pixels, set in Start. Layout rects are multiples
	/// of these, so on an 800 px wide screen sw1p*40.5f is 324 px.
	/// </summary>
	float sw1p;
	float sh1p;
	
		//Styles//
   
	public GUIStyle Usernamestyle;
	public GUIStyle playerdatastyle;
	public GUIStyle playerdatastyle1;
	public GUIStyle playButton;	
	public GUIStyle shopbutton;	
	public GUIStyle scorebutton;	
	public GUIStyle howtoplaybutton;	
	public GUIStyle Backbutton;	
	public GUIStyle login;	
	public GUIStyle Hidebutton;	

   
   //******Highscore Data******//    
    public HScontroller log;
    
	/// <summary>
	/// Text for the four high score columns, each drawn as one tall label in DoWindow.
	/// </summary>
	public static string HS_playername;
    public static string HS_playerrank;        
    public static string HS_playerScore;        
    public static string HS_playerachv;
    
    public GUIStyle LabelStyle;
    public GUIStyle LabelStyle2;
    /// <summary>
    /// Gates the login button: Start sets it true and a press clears it, so one press starts one
    /// login coroutine.
    /// </summary>
    public static bool canlogin=false;
    
    //****number place value ****//
	public Texture2D slash;
	/// <summary>
	/// Digit sprites indexed by digit value; PrintText reads entry d to draw digit d.
	/// </summary>
	public Texture2D[]  numTextures;
	/// <summary>
	/// Scale for each digit sprite; DoWindow2 sets it per size bucket just before PrintText reads
	/// it.
	/// </summary>
	public float        sizeScale = 1.0f;
   
   //******Play 100 times sprites****//
   
   public int Play100SP;
	/// <summary>
	/// Bound to the title screen toggle on every GUI event; static, so its value outlives this
	/// instance.
	/// </summary>
	public static bool soundonoff;
	public GUIStyle soundonoffstyle;
	
	public int selGridInt = 0;
	public string[] selStrings = new string[] 
	{"Grid 1", "Grid 2", "Grid 3", "Grid 4"};
    
    //****************Screen Size changes***********//
		
	  public void Awake(){
		    // Only exact resolutions match. 480x320 is small, 800x480 and 854x480 are medium,
		    // 1024x600 is large, and 1280x800 or any other size, such as a portrait 320x480, is
		    // extra large. && binds tighter than ||, so the medium test compares two whole pairs.
		    if(Screen.width==480 && Screen.height==320)
		    {
		      print("sc1");
		      SmallScreen=true;
		    }
		    else if(Screen.width==800 && Screen.height==480 ||Screen.width==854 && Screen.height==480)
		       MediumScreen=true;
		    else if(Screen.width==1280 && Screen.height==800)
		      ExtraLargeScreen=true;
		    else if(Screen.width==1024 && Screen.height==600)
               LargeScreen=true;  
            else ExtraLargeScreen=true;         
	  
      } 
      
      
      
      public void Start() 
      {
            // PlayerPrefs gives 0 or an empty string for missing keys, so a first run has a zero
            // count, a zero score and an empty name, and the empty name sends it to USERNAME
            // below.
            Play100SP = PlayerPrefs.GetInt("PPG");
            canlogin=true;
            // Starts the score fetch as a coroutine on log, which runs across frames while the
            // menu draws.
            log.StartCoroutine_Auto(log.getScores());
            Playername = PlayerPrefs.GetString("PLNM");
            PlayerHighScore = PlayerPrefs.GetInt("PHSR");
            // CurrentScreen is static, so it survives a scene reload. With no stored name, the
            // name entry screen is shown first. SHOP is kept when coming back to this scene,
            // and every other value resets to the title.
            if(Playername==string.Empty)
              CurrentScreen=(int)MenuScreen.USERNAME;
		    else if(CurrentScreen==(int)MenuScreen.SHOP)
               CurrentScreen=(int)MenuScreen.SHOP;
           else CurrentScreen=(int)MenuScreen.MAINMENU;
        // Must be set before LOAD_UI and the first OnGUI, which build every rect from them; Start
        // runs before the first OnGUI.
        sw1p = Screen.width/100.0f;     
		sh1p = Screen.height/100.0f;
		
		LOAD_UI();

      }
      
      /// <summary>
      /// Chooses and loads the baseplate from CurrentScreen, ScoreSubScreen and the size flags.
      /// Callers must set those values first, as every caller in this class does.
      /// </summary>
      public static void LOAD_UI()
      {
      	
      	// Asks Unity to unload assets no longer referenced before the next baseplate is loaded.
      	Resources.UnloadUnusedAssets();
      	
      	//******username Canvas ******//
      	if(CurrentScreen==(int)MenuScreen.USERNAME)
      	{
          // The name entry screen uses one texture for every screen size.
          drawMenu=(Texture2D)Resources.Load("Textures/GUIScreen/1024_600/ZZZ_Username_baseplate");
        }
        
        //****Menu Canvas******//
        else if(CurrentScreen==(int)MenuScreen.MAINMENU)
        {
           		// LargeScreen and the final else load the same 1024_600 texture, so extra large
           		// screens use it too.
           		if(SmallScreen)
             	drawMenu=(Texture2D)Resources.Load("Textures/GUIScreen/320_480/ZZZ_titlescreen_Baseplate");
	     		else if(MediumScreen)
		     	drawMenu=(Texture2D)Resources.Load("Textures/GUIScreen/480_800/ZZZ_titlescreen_Baseplate");
		     	else if(LargeScreen)
			    drawMenu=(Texture2D)Resources.Load("Textures/GUIScreen/1024_600/ZZZ_title screen_Baseplate");
			   	else
			    drawMenu=(Texture2D)Resources.Load("Textures/GUIScreen/1024_600/ZZZ_title screen_Baseplate"); 
        }
        
        //*******score Canvas*******//
        else if(CurrentScreen==(int)MenuScreen.SHOP)
        {
        	      // SHOP draws nothing here. The shop loads its own UI through UNLCKMNGR.
        	      return;
        }
        else if(CurrentScreen==(int)MenuScreen.HIGHSCORES)
        {
        	
        	   	// Scores and stats share HIGHSCORES. ScoreSubScreen must be set before this call to
        	   	// get the right baseplate.
        	   	if(ScoreSubScreen==(int)HighScoreScreen.SCORES)
        	   	{
        	   	// There is no large branch: large and extra large screens both fall to the
        	   	// 1024_600 texture. If ScoreSubScreen matches neither tab, drawMenu keeps its old
        	   	// texture.
        	   	if(SmallScreen)
             	drawMenu=(Texture2D)Resources.Load("Textures/GUIScreen/320_480/ZZZ_scorescreen_Baseplate");
	     		else if(MediumScreen)
		     	drawMenu=(Texture2D)Resources.Load("Textures/GUIScreen/480_800/ZZZ_scorescreen_baseplate");
		     	else
			    drawMenu=(Texture2D)Resources.Load("Textures/GUIScreen/1024_600/ZZZ_scorescreen_baseplate");
			   	}
			   	else if(ScoreSubScreen==(int)HighScoreScreen.STATUS)
			   	{
			   	if(SmallScreen)
             	drawMenu=(Texture2D)Resources.Load("Textures/GUIScreen/320_480/ZZZ_StatsScreen_baseplate");
	     		else if(MediumScreen)
		     	drawMenu=(Texture2D)Resources.Load("Textures/GUIScreen/480_800/ZZZ_StatsScreen_baseplate");
		     	else
			    drawMenu=(Texture2D)Resources.Load("Textures/GUIScreen/1024_600/ZZZ_statsscreen_baseplate");
			   	}
        }
        else if(CurrentScreen==(int)MenuScreen.HOWTOPLAY)
        {
        	// Large and extra large screens share the 1024_600 help texture.
        	if(SmallScreen)
             	drawMenu=(Texture2D)Resources.Load("Textures/GUIScreen/320_480/ZZZ_Help");
	     		else if(MediumScreen)
		     	drawMenu=(Texture2D)Resources.Load("Textures/GUIScreen/480_800/ZZZ_Help");
		     	else
			    drawMenu=(Texture2D)Resources.Load("Textures/GUIScreen/1024_600/ZZZ_Help");
		   
        }
      } 
      

		
      /// <summary>
      /// Unity calls this one or more times per frame, once per GUI event. Each call redraws the
      /// current screen from scratch, and GUI.Button returns true on the event where a press lands.
      /// </summary>
      public void OnGUI()
      {
      	if(CurrentScreen==(int)MenuScreen.USERNAME)
      	{

	     GUI.DrawTexture(new Rect(0, 0, Screen.width, Screen.height),drawMenu);
	    // The text field returns the edited string on each event, so Playername follows typing
	    // live; the small layout places it higher.
	    if(SmallScreen)
	      Playername=GUI.TextField(new Rect(sw1p*8.8f,sh1p*42,sw1p*64.04f,sh1p*15.7f),Playername,Usernamestyle);
	    else Playername=GUI.TextField(new Rect(sw1p*8.8f,sh1p*45.3f,sw1p*64.04f,sh1p*15.7f),Playername,Usernamestyle);
	     // Once a press clears canlogin the button is no longer drawn, until canlogin is set true
	     // again.
	     if(canlogin)
	     {
	     	if(SmallScreen)
	     	{
	        // Button sizes are fixed pixels per bucket (80, 125 or 194), while positions scale
	        // with the screen.
	        if( GUI.Button(new Rect(sw1p*78,sh1p*36,80,80),string.Empty,login ) )
	          {
	          	canlogin=false;
                log.StartCoroutine_Auto(log.login(Playername));
	          }
	        }
	        else if(MediumScreen)
	        {
	        if( GUI.Button(new Rect(sw1p*78,sh1p*36,125,125),string.Empty,login ) )
	          {
	          	canlogin=false;
                log.StartCoroutine_Auto(log.login(Playername));
	          }
	        }else if(ExtraLargeScreen)
	        {
	        if( GUI.Button(new Rect(sw1p*78,sh1p*36.5f,194,194),string.Empty,login ) )
	          {
	          	canlogin=false;
                log.StartCoroutine_Auto(log.login(Playername));
	          }
	        }
	        else
	        {
	        	// Reached by LargeScreen, because ExtraLargeScreen is tested first; the size is
	        	// the same, but the button sits higher.
	        	if( GUI.Button(new Rect(sw1p*78,sh1p*33,194,194),string.Empty,login ) )
	          {
	          	canlogin=false;
                log.StartCoroutine_Auto(log.login(Playername));
	          }
	        }
	     }
        }
        else if(CurrentScreen==(int)MenuScreen.MAINMENU)
        {
         
        GUI.DrawTexture(new Rect(0, 0, Screen.width, Screen.height),drawMenu);
           if(SmallScreen)
            { 
            soundonoff= GUI.Toggle(new Rect(sw1p*84,sh1p*73,50,50),soundonoff," ",soundonoffstyle);   
            // Play requests scene index 1, then points drawMenu at the loading variant of the
            // title baseplate.
            if(GUI.Button(new Rect(sw1p*40.5f,sh1p*42,sw1p*26,sh1p*10),string.Empty,playButton))
            {
            	print("320_480");
            	Application.LoadLevel(1);
                drawMenu=(Texture2D)Resources.Load("Textures/GUIScreen/320_480/ZZZ_title screen_Baseplateloading");

            }
            
            if(GUI.Button(new Rect(sw1p*40.5f,sh1p*56,sw1p*26,sh1p*9.5f),string.Empty,shopbutton))
            {
                // The shop UI is loaded before switching, so it is ready on the first frame of
                // SHOP.
                UNLCKMNGR.LOAD_UI();
	        	CurrentScreen=(int)MenuScreen.SHOP;

            }
            // Both screen values are set before LOAD_UI, which reads them to pick the scores
            // baseplate. numRows sets the scroll height: 429 rows on small screens and 571
            // elsewhere.
            if(GUI.Button(new Rect(sw1p*40.5f,sh1p*69,sw1p*26,sh1p*10),string.Empty,scorebutton))
            {
	        	CurrentScreen=(int)MenuScreen.HIGHSCORES;
	        	ScoreSubScreen=(int)HighScoreScreen.SCORES;
                LOAD_UI();
	        	numRows=429;
	        }	
	        if(GUI.Button(new Rect(sw1p*40.5f,sh1p*82,sw1p*26,sh1p*10),string.Empty,howtoplaybutton))
            {
	        	CurrentScreen=(int)MenuScreen.HOWTOPLAY;
                LOAD_UI();
	        }	
            }
            else if(MediumScreen)
            {
            soundonoff= GUI.Toggle(new Rect(sw1p*84,sh1p*72,75,75),soundonoff," ",soundonoffstyle);   
            if(GUI.Button(new Rect(sw1p*40.5f,sh1p*42,sw1p*26,sh1p*10),string.Empty,playButton))
            {
            	Application.LoadLevel(1);
                drawMenu=(Texture2D)Resources.Load("Textures/GUIScreen/480_800/ZZZ_title screen_Baseplateloading");

            }
            if(GUI.Button(new Rect(sw1p*40.5f,sh1p*56,sw1p*26,sh1p*9.5f),string.Empty,shopbutton))
            {

                UNLCKMNGR.LOAD_UI();
	        	CurrentScreen=(int)MenuScreen.SHOP;

            }
            if(GUI.Button(new Rect(sw1p*40.5f,sh1p*69,sw1p*26,sh1p*10),string.Empty,scorebutton))
           {
	        	CurrentScreen=(int)MenuScreen.HIGHSCORES;
	        	ScoreSubScreen=(int)HighScoreScreen.SCORES;
                LOAD_UI();
	        	numRows=571;
	        }	
	        if(GUI.Button(new Rect(sw1p*40.5f,sh1p*82,sw1p*26,sh1p*10),string.Empty,howtoplaybutton))
            {
	        	CurrentScreen=(int)MenuScreen.HOWTOPLAY;
                LOAD_UI();
	        }	
            }else
            {
            soundonoff= GUI.Toggle(new Rect(sw1p*86,sh1p*77,75,75),soundonoff," ",soundonoffstyle);   
	        // One layout covers both large and extra large screens.
	        if(GUI.Button(new Rect(sw1p*41.21f,sh1p*38.9f,sw1p*25,sh1p*10.15f),string.Empty,playButton))
            {
            	Application.LoadLevel(1);
                drawMenu=(Texture2D)Resources.Load("Textures/GUIScreen/1024_600/ZZZ_title screen_Baseplateloading");
            }
            if(GUI.Button(new Rect(sw1p*41.21f,sh1p*52,sw1p*25,sh1p*10.15f),string.Empty,shopbutton))
            {
                UNLCKMNGR.LOAD_UI();
	        	CurrentScreen=(int)MenuScreen.SHOP;

            }
            if(GUI.Button(new Rect(sw1p*41.21f,sh1p*65.5f,sw1p*25,sh1p*10.15f),string.Empty,scorebutton))
           {
	        	CurrentScreen=(int)MenuScreen.HIGHSCORES;
	        	ScoreSubScreen=(int)HighScoreScreen.SCORES;
                LOAD_UI();
	        	numRows=571;
	        }	
	        if(GUI.Button(new Rect(sw1p*41.21f,sh1p*77.34f,sw1p*25,sh1p*10.15f),string.Empty,howtoplaybutton))
            {
	        	CurrentScreen=(int)MenuScreen.HOWTOPLAY;
                LOAD_UI();
	        }	
	        }
        }
      else if(CurrentScreen==(int)MenuScreen.SHOP)
      {
       	  // While SHOP is current, this component draws nothing, not even drawMenu.
       	  return;	
      }
      else if(CurrentScreen==(int)MenuScreen.HIGHSCORES)
      {
          	GUI.DrawTexture(new Rect(0, 0, Screen.width, Screen.height),drawMenu);
	        // The scores tab draws only the table. The stats tab draws the player labels first,
	        // outside any scroll view, then the achievement list.
	        if(ScoreSubScreen==(int)HighScoreScreen.SCORES)
	        {
        	windowRect = new Rect(windowMargin.x, windowMargin.y, Screen.width-(2*windowMargin.x), Screen.height-(2*windowMargin.y));
            DoWindow(0);
	        }
	        else if(ScoreSubScreen==(int)HighScoreScreen.STATUS)
	        {
	        	Doplayerdata();
                DoWindow2(0);
	        }
	        
             if(GUI.Button(new Rect(sw1p*84.24f,sh1p*0.13f,sw1p*13.76f,sh1p*12.3f),string.Empty,Backbutton))
             {
	        	CurrentScreen=(int)MenuScreen.MAINMENU;
                LOAD_UI();
	        }
	        
	        // The two tab buttons share the Hidebutton style and differ only in position. The left
	        // one selects scores and restores that tab's row count for the bucket.
	        if(GUI.Button(new Rect(sw1p*5.24f,sh1p*12.04f,sw1p*22.05f,sh1p*13.7f),string.Empty,Hidebutton))
            {
	          ScoreSubScreen=(int)HighScoreScreen.SCORES;
	          LOAD_UI();
	         if(SmallScreen)
                numRows=429;
                else if(MediumScreen)
                numRows=571;
                else
                numRows=571;
	        }	
	        // The stats tab uses 40 rows and refreshes Playerdata and the achievement count
	        // through GetPlayerdata before Doplayerdata next draws them.
	        if(GUI.Button(new Rect(sw1p*28.5f,sh1p*12.04f,sw1p*22.05f,sh1p*13.7f),string.Empty,Hidebutton))
            {
	          ScoreSubScreen=(int)HighScoreScreen.STATUS;
	          LOAD_UI();
	          numRows=40;
                  GetPlayerdata();
	        }	
	        

      }
      else if(CurrentScreen==(int)MenuScreen.HOWTOPLAY)
	      {
            GUI.DrawTexture(new Rect(0, 0, Screen.width, Screen.height),drawMenu);
	     	if(GUI.Button(new Rect(sw1p*84.24f,sh1p*0.13f,sw1p*13.76f,sh1p*12.3f),string.Empty,Backbutton))
             {
	        	CurrentScreen=(int)MenuScreen.MAINMENU;
                LOAD_UI();
	        }
	      }
        
           
      }
    
       
      
     /// <summary>
     /// Maps a touch to a list row. Example: screen height 480 and touch y 380 give guiY 100;
     /// scroll 50 makes it 150; windowMargin.y 20 and listMargin.y 10 bring it to 120; with
     /// rowSize.y 40 the row is 3.
     /// </summary>
     private int TouchToRowIndex(Vector2 touchPos)
     {
		// Invert position, since iPhone coordinates are different from
		// GUI coordinates
		float guiY = Screen.height - touchPos.y;
		// MUST add the scroll offset, otherwise the index will be off
		guiY += scrollPosition.y;
		// Subtract the window margin, because it isn't accounted for in
		// the scrollPosition, but position of elements within the window
		// ARE accounted for
		guiY -= windowMargin.y;
		// Subtract the list vertical margin, because the top of the
		// first element appears below the margin
		guiY -= listMargin.y;
		
		// Divide by the height of each element
		int rowIndex = (int)(guiY / rowSize.y);
		// Clamp the index so that it doesn't go beyond the list length,
		// some elements will probably be clickable below the list, if
		// those areas are touched
		rowIndex = Mathf.Min(rowIndex, numRows - 1);
		// Only the upper bound is clamped. A touch above the list can give a negative index, and
		// because the cast truncates toward zero, values between -1 and 0 map to row 0.
		return rowIndex;
	}
      
      	
      	public void Update()
      	{
        	
		// The else belongs to the inner if: Escape quits from the title screen, and from any other
		// screen, including SHOP, it returns to the title.
		if(Input.GetKeyDown(KeyCode.Escape))
        if(CurrentScreen==(int)MenuScreen.MAINMENU)
        Application.Quit();
        else {
        CurrentScreen=(int)MenuScreen.MAINMENU;
                LOAD_UI();
        }

		// No iPhoneInput activity, inertia stuff goes here!
		if (iPhoneInput.touchCount != 1) {
			selected = -1;
			if (scrollVelocity != 0.0f) {
				// t is the fraction of inertiaDuration since release, and Lerp clamps it to 0..1.
				// Example: 0.25 s after release, t is 0.5 and the list moves at half of
				// scrollVelocity this frame.
				float t = (Time.time - timeTouchPhaseEnded) / inertiaDuration;
				float frameVelocity = Mathf.Lerp(scrollVelocity, 0, t);
				scrollPosition.y += frameVelocity * Time.deltaTime;
				// Once t reaches 1 the Lerp gives 0, and clearing scrollVelocity stops this branch
				// running on later frames.
				if (t >= 1)
					scrollVelocity = 0.0f;
			}
			return;
		}
		
		// Get the FIRST touch (ignore all others)
		iPhoneTouch touch = iPhoneInput.touches[0];
		switch(touch.phase) {
		// A new touch picks a row and stops any inertia still running.
		case iPhoneTouchPhase.Began:
			selected = TouchToRowIndex(touch.position);
			previousDelta = 0;
			scrollVelocity = 0.0f;
			break;
		case iPhoneTouchPhase.Canceled:
			selected = -1;
			previousDelta = 0;
			break;
		case iPhoneTouchPhase.Moved:
			// If the finger is moved, it's no longer that row being selected
			selected = -1;
			previousDelta = touch.deltaPosition.y;
			// deltaPosition.y is in screen pixels with y pointing up, so dragging upward raises
			// scrollPosition.y and the content follows the finger.
			scrollPosition.y += touch.deltaPosition.y;
			break;
		case iPhoneTouchPhase.Ended:
			// A tap without movement keeps its row and only logs it; a release after a drag may
			// start inertia.
			if (selected > -1)
				Debug.Log("Player selected row " + selected);
			else {
				// A last-frame move under 10 px leaves scrollVelocity at the zero set on Began, so
				// no inertia runs. Example: 30 px in 0.02 s gives 1500 px per second.
				if (Mathf.Abs(touch.deltaPosition.y) >= 10)
					scrollVelocity = (touch.deltaPosition.y / touch.deltaTime);
				timeTouchPhaseEnded = Time.time;
			}
			break;
		}
      }
      
      
      
      
    //******username Highschore update******//
    public void GetPlayerdata()
    {
		// Playerdata is six spaces followed by the name.
		Playerdata="      "+Playername;
		// Counts entries equal to 1 in TOTACH. GaindACH is rewritten on each pass, so it ends at
		// the total; an empty array leaves it unchanged.
		int total=0;
		for(int i=0;i<Achievementmanager.TOTACH.Length;i++)
		{
		if(Achievementmanager.TOTACH[i]==1)
		total++;
		Achievementmanager.GaindACH=total;
	    }
    }
      
      
      //*************highscore rows***********************//

     public void DoWindow(int windowID) 
     {

        // Draws the scores table as a scroll view at a per-bucket position; windowID is not read.
        Rect listPosition;
        listPosition=default(Rect);
	    if(SmallScreen)
	   	listPosition= new Rect(sw1p*0.1f, sh1p*39,sw1p*95,sh1p*46);
	    else if(MediumScreen)
	     listPosition= new Rect(sw1p*0.1f, sh1p*36,sw1p*95,sh1p*50);
	    else
        listPosition= new Rect(sw1p*0.7f, sh1p*39,sw1p*96.5f,sh1p*46);
		
		
		// The content height is numRows times rowSize.y; with rowSize.y at 20 and 571 rows, that
		// gives 11420 px to scroll through.
		Rect contentRect = new Rect(0, 0, rowSize.x, numRows * rowSize.y);
		// Yellow applies only while BeginScrollView draws, and it is reset so the labels inside
		// draw untinted.
		GUI.color = Color.yellow;
		scrollPosition = GUI.BeginScrollView(listPosition, scrollPosition, contentRect, false, false);
		GUI.color = Color.white;
          
          if(SmallScreen)
          {
	      // Each column is a single label 4000 px tall, so a multi-line string shows every entry
	      // in one draw and the scroll view clips it.
	      GUI.Label(new Rect(sw1p*10, sh1p*2, sw1p*25.09f,4000), HS_playername, LabelStyle2);
	      GUI.Label(new Rect(sw1p*41.06f, sh1p*2, sw1p*7.12f,4000), HS_playerrank, LabelStyle2);
	      GUI.Label(new Rect(sw1p*60, sh1p*2, sw1p*26.9f,4000), HS_playerScore, LabelStyle2);
	      GUI.Label(new Rect(sw1p*86.06f, sh1p*2, sw1p*7.12f,4000), HS_playerachv, LabelStyle2);
          }
          else if(MediumScreen)
          {
	      GUI.Label(new Rect(sw1p*10, sh1p*2, sw1p*25.09f,4000), HS_playername, LabelStyle);
	      GUI.Label(new Rect(sw1p*41.06f, sh1p*2, sw1p*7.12f,4000), HS_playerrank, LabelStyle);
	      GUI.Label(new Rect(sw1p*60, sh1p*2, sw1p*26.9f,4000), HS_playerScore, LabelStyle);
	      GUI.Label(new Rect(sw1p*86.06f, sh1p*2, sw1p*7.12f,4000), HS_playerachv, LabelStyle);
          }
          else
          {
	      GUI.Label(new Rect(sw1p*10, sh1p*1.2f, sw1p*25.09f,4000), HS_playername, LabelStyle);
	      GUI.Label(new Rect(sw1p*41.06f, sh1p*1.2f, sw1p*7.12f,4000), HS_playerrank, LabelStyle);
	      GUI.Label(new Rect(sw1p*57, sh1p*1.2f, sw1p*26.9f,4000), HS_playerScore, LabelStyle);
	      GUI.Label(new Rect(sw1p*85, sh1p*1.2f, sw1p*7.12f,4000), HS_playerachv, LabelStyle);
          }
	    GUI.EndScrollView();
      }
      
      
      
      //*****************player achievment rows*********************//
      
    public void Doplayerdata()
    {
    	// These labels sit in screen space, outside any scroll view. Large and extra large screens
    	// use playerdatastyle1.
    	if(SmallScreen)
    	{
    	GUI.Label(new Rect(sw1p*28, sh1p*35 , sw1p*52.24f, sh1p*4.4f), Playername, playerdatastyle);	
    	GUI.Label(new Rect(sw1p*51, sh1p*39, sw1p*52.24f, sh1p*4.4f), PlayerHighScore.ToString(), playerdatastyle);	
    	GUI.Label(new Rect(sw1p*62, sh1p*43.6f, sw1p*52.24f, sh1p*4.4f), Achievementmanager.GaindACH.ToString(), playerdatastyle);	
    	}
    	else if(MediumScreen)
    	{
    	GUI.Label(new Rect(sw1p*28, sh1p*35.5f, sw1p*52.24f, sh1p*4.4f), Playername, playerdatastyle);	
    	GUI.Label(new Rect(sw1p*51, sh1p*39.3f, sw1p*52.24f, sh1p*4.4f), PlayerHighScore.ToString(), playerdatastyle);	
    	GUI.Label(new Rect(sw1p*62, sh1p*44.3f, sw1p*52.24f, sh1p*4.4f), Achievementmanager.GaindACH.ToString(), playerdatastyle);	
   	    }
   	    else
   	    {
   	    GUI.Label(new Rect(sw1p*28, sh1p*38.2f, sw1p*52.24f, sh1p*4.4f), Playername, playerdatastyle1);	
    	GUI.Label(new Rect(sw1p*51, sh1p*42.2f, sw1p*52.24f, sh1p*4.4f), PlayerHighScore.ToString(), playerdatastyle1);	
    	GUI.Label(new Rect(sw1p*62.5f, sh1p*46.2f, sw1p*52.24f, sh1p*4.4f), Achievementmanager.GaindACH.ToString(), playerdatastyle1);	
   	    }
    }
      
    public void DoWindow2(int windowID) 
    {
        // Draws the stats tab's scroll view: a play counter out of 100, the achievement text
        // image, and a tick for each earned achievement.
        Rect listPosition;
        listPosition=default(Rect);
	    if(SmallScreen)
	   	listPosition= new Rect(sw1p*0.7f, sh1p*61,sw1p*95,sh1p*25);
	    else if(MediumScreen)
	     listPosition= new Rect(sw1p*0.7f, sh1p*61,sw1p*94.5f,sh1p*25);
	    else
        listPosition= new Rect(sw1p*0.7f, sh1p*60,sw1p*96,sh1p*26);
	
		// Sized like DoWindow; the stats tab sets numRows to 40.
		Rect contentRect = new Rect(0, 0, rowSize.x, numRows * rowSize.y);
		GUI.color = Color.yellow;
		scrollPosition = GUI.BeginScrollView(listPosition, scrollPosition, contentRect, false, false);
		GUI.color = Color.white;
        GUI.color = Color.white;
        
        if(SmallScreen)
        {
        	sizeScale=0.3f;
        	// Counts above 100 show as 100, so the counter never reads more than 100/100.
        	if(Play100SP > 100)
	        PrintText(new Vector2(sw1p*69, sh1p*8), "100");
	        else
	        PrintText(new Vector2(sw1p*69, sh1p*8), Play100SP.ToString());
			// The slash is a fixed 26 px image drawn between the count and the 100 drawn after it.
			GUI.DrawTexture (new Rect(sw1p*67,sh1p*1,26,26),slash);
	        PrintText(new Vector2(sw1p*80, sh1p*8), "100");
        }
        else if(MediumScreen)
        {
        	sizeScale=0.3f;
        	if(Play100SP > 100)
	        PrintText(new Vector2(sw1p*67, sh1p*6), "100");
	        else
	        PrintText(new Vector2(sw1p*67, sh1p*6), Play100SP.ToString());
			GUI.DrawTexture (new Rect(sw1p*66,sh1p*1,26,26),slash);
	        PrintText(new Vector2(sw1p*74, sh1p*6), "100");        	
        }
        else if(LargeScreen)
        {
        	sizeScale=0.4f;
        	if(Play100SP > 100)
	        PrintText(new Vector2(sw1p*57, sh1p*6), "100");
	        else
	        PrintText(new Vector2(sw1p*57, sh1p*6), Play100SP.ToString());
			GUI.DrawTexture (new Rect(sw1p*56,sh1p*1.5f,26,26),slash);
	        PrintText(new Vector2(sw1p*63, sh1p*6), "100");        	
        }
         else if(ExtraLargeScreen)
        {
        	sizeScale=0.4f;
        	if(Play100SP > 100)
	        PrintText(new Vector2(sw1p*48, sh1p*4.5f), "100");
	        else
	        PrintText(new Vector2(sw1p*48, sh1p*4.5f), Play100SP.ToString());
			GUI.DrawTexture (new Rect(sw1p*47,sh1p*1,26,26),slash);	
	        PrintText(new Vector2(sw1p*53, sh1p*4.5f), "100");        	
        }
        else
        {
        	sizeScale=0.4f;
        	if(Play100SP > 100)
	        PrintText(new Vector2(sw1p*50, sh1p*5), "100");
	        else
	        PrintText(new Vector2(sw1p*50, sh1p*5), Play100SP.ToString());
			GUI.DrawTexture (new Rect(sw1p*52,sh1p*1,26,26),slash);	
	        PrintText(new Vector2(sw1p*58, sh1p*5), "100");        	
        }
        
        
        // Small screens draw the achievement text narrower, at 400 by 274 px.
        if(SmallScreen)
        GUI.DrawTexture (new Rect(sw1p*12,sh1p*1,400,274),achvtext);
        else GUI.DrawTexture (new Rect(sw1p*15,sh1p*1,637,274),achvtext);

         // Each tick needs its TOTACH entry to equal 1, and TOTACH must have at least ten entries
         // or indexing throws. Ticks step down the achievement image at a y that is set per
         // bucket.
         if(Achievementmanager.TOTACH[0]==1 ){
         // Large screens fall to the final else in each tick, because ExtraLargeScreen is tested
         // first.
         if(SmallScreen)
         GUI.DrawTexture (new Rect(sw1p*7,sh1p*0.5f,32,32),Achtick);
         else if(MediumScreen)
         GUI.DrawTexture (new Rect(sw1p*12,sh1p*0.1f,32,32),Achtick);
         else if(ExtraLargeScreen)
         GUI.DrawTexture (new Rect(sw1p*12,sh1p*0.5f,32,32),Achtick);
         else GUI.DrawTexture (new Rect(sw1p*12,sh1p*0.5f,32,32),Achtick);}

        
        if(Achievementmanager.TOTACH[1]==1){
        if(SmallScreen)
         GUI.DrawTexture (new Rect(sw1p*7,sh1p*7,32,32),Achtick);
         else if(MediumScreen)
        GUI.DrawTexture (new Rect(sw1p*12,sh1p*5,32,32),Achtick);
        else if(ExtraLargeScreen)
        GUI.DrawTexture (new Rect(sw1p*12,sh1p*4,32,32),Achtick);
        else  GUI.DrawTexture (new Rect(sw1p*12,sh1p*5,32,32),Achtick);}

        if(Achievementmanager.TOTACH[2]==1){
          if(SmallScreen)
           GUI.DrawTexture (new Rect(sw1p*7,sh1p*15,32,32),Achtick);
           else if(MediumScreen)
         GUI.DrawTexture (new Rect(sw1p*12,sh1p*11,32,32),Achtick);
         else if(ExtraLargeScreen)
         GUI.DrawTexture (new Rect(sw1p*12,sh1p*7.8f,32,32),Achtick);
         else  GUI.DrawTexture (new Rect(sw1p*12,sh1p*9.5f,32,32),Achtick);	
        }

        if(Achievementmanager.TOTACH[3]==1){
	        if(SmallScreen)
	         GUI.DrawTexture (new Rect(sw1p*7,sh1p*23,32,32),Achtick);
	         else if(MediumScreen)
	         GUI.DrawTexture (new Rect(sw1p*12,sh1p*17,32,32),Achtick);
	         else if(ExtraLargeScreen)
	         GUI.DrawTexture (new Rect(sw1p*12,sh1p*11,32,32),Achtick);
	        else   GUI.DrawTexture (new Rect(sw1p*12,sh1p*14,32,32),Achtick);	
        }
        
        if(Achievementmanager.TOTACH[4]==1){
	        if(SmallScreen)
	         GUI.DrawTexture (new Rect(sw1p*7,sh1p*32,32,32),Achtick);
	        else if(MediumScreen)
	         GUI.DrawTexture (new Rect(sw1p*12,sh1p*23,32,32),Achtick);
	         else if(ExtraLargeScreen)
	         GUI.DrawTexture (new Rect(sw1p*12,sh1p*14,32,32),Achtick);
	        else   GUI.DrawTexture (new Rect(sw1p*12,sh1p*18,32,32),Achtick);	
        }
        
        if(Achievementmanager.TOTACH[5]==1){
	        if(SmallScreen)
	         GUI.DrawTexture (new Rect(sw1p*7,sh1p*42,32,32),Achtick);
	        else if(MediumScreen)
	         GUI.DrawTexture (new Rect(sw1p*12,sh1p*28,32,32),Achtick);
	        else if(ExtraLargeScreen)
	         GUI.DrawTexture (new Rect(sw1p*12,sh1p*17,32,32),Achtick);
	        else    GUI.DrawTexture (new Rect(sw1p*12,sh1p*22,32,32),Achtick);	
        }
        
        if(Achievementmanager.TOTACH[6]==1){
	        if(SmallScreen)
	         GUI.DrawTexture (new Rect(sw1p*7,sh1p*48,32,32),Achtick);
	        else if(MediumScreen)
	         GUI.DrawTexture (new Rect(sw1p*12,sh1p*34,32,32),Achtick);
	        else if(ExtraLargeScreen)
	         GUI.DrawTexture (new Rect(sw1p*12,sh1p*20.5f,32,32),Achtick);
	        else    GUI.DrawTexture (new Rect(sw1p*12,sh1p*26,32,32),Achtick);	
        }
        
        if(Achievementmanager.TOTACH[7]==1){
	        if(SmallScreen)
	         GUI.DrawTexture (new Rect(sw1p*7,sh1p*58,32,32),Achtick);
	        else if(MediumScreen)
             GUI.DrawTexture (new Rect(sw1p*12,sh1p*40,32,32),Achtick);
             else if(ExtraLargeScreen)
             GUI.DrawTexture (new Rect(sw1p*12,sh1p*24.5f,32,32),Achtick);
	        else    GUI.DrawTexture (new Rect(sw1p*12,sh1p*31,32,32),Achtick);	
        }
        
        if(Achievementmanager.TOTACH[8]==1){
	        if(SmallScreen)
	         GUI.DrawTexture (new Rect(sw1p*7,sh1p*66,32,32),Achtick);
	        else if(MediumScreen)
	         GUI.DrawTexture (new Rect(sw1p*12,sh1p*45.5f,32,32),Achtick);
	         else if(ExtraLargeScreen)
	         GUI.DrawTexture (new Rect(sw1p*12,sh1p*27.5f,32,32),Achtick);
	        else    GUI.DrawTexture (new Rect(sw1p*12,sh1p*36,32,32),Achtick);	
        }
        
        if(Achievementmanager.TOTACH[9]==1)
		{
	        if(SmallScreen)
	         GUI.DrawTexture (new Rect(sw1p*7,sh1p*73,32,32),Achtick);
	        else if(MediumScreen)
	         GUI.DrawTexture (new Rect(sw1p*12,sh1p*50,32,32),Achtick);
	         else if(ExtraLargeScreen)
	         GUI.DrawTexture (new Rect(sw1p*12,sh1p*30.5f,32,32),Achtick);
	        else    GUI.DrawTexture (new Rect(sw1p*12,sh1p*41,32,32),Achtick);	
	    }
		GUI.EndScrollView();
      }
    
    
       //***Method to number place value***//
	    public void PrintText( System.Object position, System.Object Text)
		{
			string number = Text.ToString();
			char[] numAR = number.ToCharArray();
			Vector2 numP = (Vector2)position;
			float xPos;
			xPos=default(float);
			float yPos;
			yPos=default(float);
			
			Rect numRect;
			numRect=default(Rect);
		
			for(int i = numAR.Length ; i > 0; i--)
			{
				
				// Each character must be 0 to 9. A sign or any other character makes int.Parse
				// throw, and numTextures needs an entry for each digit shown.
				int digit = int.Parse(string.Empty + numAR[i-1] );
				xPos = ( numP.x - (numTextures[digit].width  * sizeScale));
				yPos = ( numP.y - (numTextures[digit].height * sizeScale) );
				numRect = new Rect(xPos, yPos, (numTextures[digit].width  * sizeScale), (numTextures[digit].height * sizeScale) );
				GUI.DrawTexture(numRect, numTextures[digit]); 		
				// Stepping by 0.7 of the width makes neighbouring digits overlap by 30 percent.
				numP.x = ( numP.x - ((numTextures[digit].width  * sizeScale)*0.7f) );
				
			}
		}
}
