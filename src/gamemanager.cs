/// <summary>
/// Runs one play session. Awake resets the static counters that other scripts read and write,
/// because statics keep their values across scene loads, and it picks a HUD layout from the screen
/// size. Start reads stored progress, posts the stored high score and builds the weapon pool from
/// the unlocks. Update then drives play through CurrentState and gameOver: it freezes time while
/// paused, starts the respawn coroutine, ends the game when lives run out, and grants weapon
/// changes, bombs and lives at score thresholds. OnGUI draws the pause button, the pause menu, and
/// the score, lives, bombs and high score as digit textures, and it shows the game-over buttons
/// once GameOvr has run.
/// </summary>
[System.Serializable]
public class gamemanager : UnityEngine.MonoBehaviour {
    /// <summary>
    /// One percent of the screen width in pixels, set in Awake. Every GUI rect is laid out in these
    /// units, so at 800 wide sw1p is 8 and sw1p * 5 places an element 40 pixels from the left.
    /// </summary>
    static private float sw1p;
    /// <summary>
    /// One percent of the screen height, the vertical counterpart of sw1p. Most HUD sizes are
    /// multiples of it, so they scale with the screen height.
    /// </summary>
    static private float sh1p;
    static public int Playerlife;
	static public int Playerbomb;
	/// <summary>
	/// Goes up by one each time Update grants an extra life, alongside Playerlife, and is reset to
	/// zero in Awake.
	/// </summary>
	static public int TotalbombAchieved;
	static public int playerScore;
	/// <summary>
	/// Stored best score read in Start. Nothing here assigns it again, so the HUD shows the value
	/// from the start of the session, and playerScore is compared with it before a new best is
	/// saved.
	/// </summary>
	private int PlayerHighScore;
	/// <summary>
	/// Set only by GameOvr, which Update schedules half a second after lives run out. OnGUI draws
	/// the game-over buttons only while it is true.
	/// </summary>
	private static bool gameOver;
	/// <summary>
	/// Guards AddCPPL so that coins, the play counter and the score post happen once per session,
	/// even though Update calls it every frame after lives reach zero.
	/// </summary>
	private bool ADDPPG = true;
	public UnityEngine.GUIStyle fontstyle;
	public UnityEngine.GUIStyle Menuscreen;
	public UnityEngine.GUIStyle FBbutton;	
	public UnityEngine.GUIStyle TWbutton;	
	public UnityEngine.GUIStyle Respawn;
	public UnityEngine.GUIStyle Weaponstab;
	/// <summary>
	/// Score that triggers the next weapon change. After a change it moves to the current score
	/// plus 20000, not to the old threshold plus a fixed step.
	/// </summary>
	private int nextGunChangerScore = 10000;
	/// <summary>
	/// Bomb threshold. Each award adds 150000 to the old threshold, so awards come at 150000,
	/// 300000, 450000 and so on.
	/// </summary>
	private int nextBombScore = 150000;
	/// <summary>
	/// Extra-life threshold. Each award adds 100000 to its old value, in the same way as
	/// nextBombScore.
	/// </summary>
	private int nextPlayerScore = 100000;
	public UnityEngine.GameObject Admanger;	
	public UnityEngine.Texture2D drawMenu;	
	public string playername;
	public UnityEngine.GameObject postmessaage;
	public UnityEngine.Transform plrsound;
	public HScontroller hsupdate;
	/// <summary>
	/// Pool of bullet ids that a weapon change can pick. Start appends 8 to 11 for unlocked
	/// weapons, and changes draw from this pool, with repeats, once Duparray is empty.
	/// </summary>
	public UnityScript.Lang.Array rnd = new UnityScript.Lang.Array(2, 3, 4, 5, 6, 7);
	/// <summary>
	/// A GameState: STARTED while a respawn is pending, PLAYERDIED to ask Update for a respawn,
	/// RUNNING while playing, OVER at game over, PAUSE while paused.
	/// </summary>
	static public int CurrentState = (int)GameState.STARTED;
	/// <summary>
	/// Score multiplier shared with other scripts. Update raises it by one for each batch of kills,
	/// and RespawnPlayer sets it back to 1.
	/// </summary>
	static public int multipliers;
	static public int no_killedenemies;
    /// <summary>
    /// Kills needed for the next multiplier step. It is drawn with the integer Random.Range, so it
    /// falls between 100 and 149.
    /// </summary>
    static public int randomnumber;
    public int[] WeaponPoolValues;
    /// <summary>
    /// Position where RespawnPlayer creates the new player. It is written outside this class.
    /// </summary>
    static public UnityEngine.Vector3 PlayerLastPlace;
	public flashingtext flasshingtext;	
	public UnityEngine.Transform PLAYER;
	public bool _RandomSwitch = false;
	/// <summary>
	/// Copy of rnd that is drawn without repeats. Each weapon change removes the id it used, and
	/// when the copy is empty _RandomSwitch turns on.
	/// </summary>
	public UnityScript.Lang.Array Duparray = new UnityScript.Lang.Array();
	public int[] arr;
    public UnityEngine.Texture2D ScoreTex;
	public UnityEngine.GUIStyle ScoreStyle;
    public UnityEngine.Texture2D PlayerlifeTex;
    public UnityEngine.Texture2D PlayerbombTex;
    public UnityEngine.Texture2D HighScoreTex;
    public UnityEngine.Texture2D[] numTextures;
    public UnityEngine.Texture2D[] numTextures1;
    public UnityEngine.Texture2D[] numTextures2;
    /// <summary>
    /// Digit scale for PrintText and PrintText4, chosen by layout in Awake.
    /// </summary>
    public float sizeScale = 1.0f;
    /// <summary>
    /// Digit scale for PrintText2, which draws the score.
    /// </summary>
    public float sizeScale2 = 1.0f;
    public float sizeScale3 = 1.0f;
    static public bool isiPhoneiPod;
    static public bool isiPad;
    static public bool IsLayoutSmall;
    static public bool IsLayoutMedium;
    static public bool IsLayoutDefault;
    static public bool IsLayoutLarge;
    public int Play100SP;
    public UnityEngine.Transform movehelp;
    public UnityEngine.Transform shoothelp;
    public UnityEngine.Transform Bombhelp;	
	public UnityEngine.GUIStyle Pausebutton;
    public UnityEngine.Texture2D pausevindow;
	public UnityEngine.GUIStyle resume;	
	public UnityEngine.GUIStyle restart;	
	public UnityEngine.GUIStyle Quitlevel;	
	public UnityEngine.GameObject joystick;	
    public UnityEngine.GameObject target;
    static public bool bomonexplotion;
    
	public virtual void Awake()
	{
        // AddCPPL writes Achievementmanager.Play100SP under this key at game end. While the stored
        // value is zero, Start spawns the help objects and Update removes the bomb help.
        Play100SP = UnityEngine.PlayerPrefs.GetInt("PPG");
		UnityEngine.Resources.UnloadUnusedAssets();
		_RandomSwitch = false;
		Playerlife = 3;	
		Playerbomb = 3;
		CurrentState = (int)GameState.RUNNING;
		gameOver = false;
		ADDPPG = true;
		TotalbombAchieved = 0;
		// A 480 by 320 screen gives sw1p 4.8 and sh1p 3.2.
		sw1p = ((float)UnityEngine.Screen.width / 100);
		sh1p = ((float)UnityEngine.Screen.height / 100);
		multipliers = 1;
		 randomnumber = UnityEngine.Random.Range(100,150);
        // Only the exact resolutions listed get fixed digit scales. Any other size falls to the
        // default branch, where the scale follows the height: 1080 pixels high gives sh1p 10.8 and
        // sizeScale about 0.32.
        if(UnityEngine.Screen.width == 480 && UnityEngine.Screen.height == 320){
            IsLayoutSmall = true;
            sizeScale = 0.1f;
            sizeScale2 = 0.1f;
        }
        else if(UnityEngine.Screen.width == 800 && UnityEngine.Screen.height == 480 || UnityEngine.Screen.width == 854 && UnityEngine.Screen.height == 480){
            IsLayoutMedium = true;
            sizeScale = 0.15f;
            sizeScale2 = 0.2f;
        }
        else if(UnityEngine.Screen.width == 1024 && UnityEngine.Screen.height == 600){
            IsLayoutLarge = true;
            sizeScale = 0.15f;
            sizeScale2 = 0.22f;
        }
        else{
            IsLayoutDefault = true;
            sizeScale = (sh1p * 0.03f);
            sizeScale2 = 0.2f;
        }
    }
	
	public virtual void Start()
	{
		bomonexplotion = false;
        // The help objects are created at the origin only while the stored play count is zero.
        if(Play100SP == 0){
		    UnityEngine.Object.Instantiate(movehelp, new UnityEngine.Vector3(0,0,0), this.transform.rotation);
		    UnityEngine.Object.Instantiate(shoothelp, new UnityEngine.Vector3(0,0,0), this.transform.rotation);
		    UnityEngine.Object.Instantiate(Bombhelp, new UnityEngine.Vector3(0,0,0), this.transform.rotation);
                
        }
		no_killedenemies = 0;
        playerScore = 0;
        playername = UnityEngine.PlayerPrefs.GetString("PLNM");
        PlayerHighScore = UnityEngine.PlayerPrefs.GetInt("PHSR");
        // Posts the stored high score at start, before any new score exists.
        hsupdate.StartCoroutine_Auto(hsupdate.postScore(playername,PlayerHighScore));
        CurrentState = (int)GameState.RUNNING;
        CurrentState = (int)GameState.RUNNING;
        // Picks the starting bullet: the stored unlocked gun if it is nonzero, otherwise 1. Each
        // unlocked weapon below then overwrites it, so the last unlocked of 8 to 11 wins; with
        // slots 0 and 2 unlocked, the player starts with 10.
        if( Unlocablemanager.newulckgun != 0)
            bullet.bulletid = Unlocablemanager.newulckgun;
        else
            bullet.bulletid = 1;
        if( Unlocablemanager.unlockableWeapons[0] == 1 ){
            rnd.Push(8);
            bullet.bulletid = 8;
            }
        if( Unlocablemanager.unlockableWeapons[1] == 1 ){
            rnd.Push(9); 
            bullet.bulletid = 9; 
        }
        if( Unlocablemanager.unlockableWeapons[2] == 1){
            bullet.bulletid = 10;       
            rnd.Push(10);
        }
        if( Unlocablemanager.unlockableWeapons[3] == 1){
            bullet.bulletid = 11;       
            rnd.Push(11);
        }
        // The copy is made after the unlocked ids are pushed, so the no-repeat pool holds them
        // too.
        Duparray = new UnityScript.Lang.Array(rnd);
        // Loaded by resource path and drawn as the game-over title in OnGUI.
        drawMenu = (UnityEngine.Texture2D)UnityEngine.Resources.Load("Textures/Ingame/ZZZ_Gameover_gameover");
    }
    
    public virtual void Update()
    {   
        // Escape quits from any state, because this check runs before the state checks.
        if(UnityEngine.Input.GetKeyDown(UnityEngine.KeyCode.Escape)) 
            UnityEngine.Application.Quit();
        // timeScale is rewritten every frame from the state, so pausing only needs CurrentState
        // set to PAUSE.
        if(CurrentState == (int)GameState.PAUSE)
            UnityEngine.Time.timeScale = 0;
        else
            UnityEngine.Time.timeScale = 1;
        // During a first play, the tagged bomb help object is removed once a bomb has been used.
        if(Play100SP == 0 && Playerbomb < 3){
            UnityEngine.GameObject myItem = null;
            myItem = UnityEngine.GameObject.FindWithTag("Bombhelp");
            UnityEngine.Object.Destroy(myItem);
		}
		// Each time the kill count reaches randomnumber, the multiplier rises and a new target is
		// drawn. With a target of 120, the 120th kill gives multiplier 2, resets the count to 0,
		// and sets a new target between 100 and 149.
		if(no_killedenemies >= randomnumber){
			multipliers ++;
		    no_killedenemies = 0;    
	        randomnumber = UnityEngine.Random.Range(100,150);
		}
        // Copies both pools into plain int arrays every frame, so WeaponPoolValues and arr follow
        // rnd and Duparray as entries are removed.
        WeaponPoolValues = (int[])rnd.ToBuiltin(typeof(int));
        arr = (int[])Duparray.ToBuiltin(typeof(int));
        // This branch runs every frame while lives are at or below zero. Each frame schedules
        // GameOvr again, while the guard inside AddCPPL keeps its effects to a single run.
        if(Playerlife <= 0){
            Invoke("GameOvr",0.5f);
			CurrentState= (int)GameState.OVER;
			AddCPPL();	
		}
		// PLAYERDIED is a respawn request from elsewhere. Moving to STARTED first keeps the
		// coroutine from starting twice.
		if(CurrentState == (int)GameState.PLAYERDIED){
			CurrentState = (int)GameState.STARTED; 
            StartCoroutine(RespawnPlayer());
        }
        // While running, a missing Player object with lives left also starts a respawn. Moving to
        // STARTED keeps the coroutine from starting again on the next frame.
        if(CurrentState == (int)GameState.RUNNING){
			target = UnityEngine.GameObject.FindWithTag("Player");
			if(target == null && Playerlife > 0){
				CurrentState = (int)GameState.STARTED; 
				StartCoroutine(RespawnPlayer());
			}
		}
		// At 12000 points the threshold becomes 32000 and a new bullet id is drawn.
		if(playerScore > nextGunChangerScore){
	        nextGunChangerScore = playerScore + 20000;
	        flasshingtext.WEACT();
			// With no unlocks, Duparray holds 2 to 7, so the first six changes give six different
			// guns in random order. From the seventh change on, ids come from rnd and may repeat.
			if(_RandomSwitch == true)
				bullet.bulletid = System.Convert.ToInt32(rnd[UnityEngine.Random.Range(0,rnd.length)]);
			else{
				int i = UnityEngine.Random.Range(0,Duparray.length); 
            	bullet.bulletid = System.Convert.ToInt32(Duparray[i]);
				Duparray.RemoveAt(i);
				if(Duparray.length <= 0)
					_RandomSwitch = true;
			}
    	}
    	// At most one bomb is granted per frame. A score that jumps past two thresholds collects
    	// the second bomb on the next frame, because the threshold moves up only 150000 at a time.
    	if(playerScore > nextBombScore){
			Playerbomb ++;
			nextBombScore = nextBombScore + 150000;
			flasshingtext.EXTBOMB();
		}
		// Lives use the same stepping as bombs. A score of 210000 grants one life per frame until
		// nextPlayerScore reaches 300000.
		if(playerScore > nextPlayerScore){
			Playerlife ++;
			TotalbombAchieved ++;
			nextPlayerScore = nextPlayerScore + 100000;	
			flasshingtext.EXTLFE();
		}
	}
	
	public virtual void OnGUI()
	{
        // The pause button appears only while the state is RUNNING. Pressing it zeroes timeScale
        // at once and hides the joystick, and Update keeps timeScale at zero while the state stays
        // PAUSE.
        if(CurrentState == (int)GameState.RUNNING){
            if(IsLayoutSmall == true){
        if(UnityEngine.GUI.Button(new UnityEngine.Rect(sw1p * 4, sh1p * 7, 50, 50),string.Empty,Pausebutton))
        {
            UnityEngine.Time.timeScale = 0;
            CurrentState = (int)GameState.PAUSE;
            joystick.SetActiveRecursively(false);
        }
            }
            else if(IsLayoutMedium == true){
        if(UnityEngine.GUI.Button(new UnityEngine.Rect(sw1p * 5, sh1p * 11, 75, 75),string.Empty,Pausebutton))
        {
            UnityEngine.Time.timeScale = 0;
            CurrentState = (int)GameState.PAUSE;
            joystick.SetActiveRecursively(false);
        }
            }
            else{
        if(UnityEngine.GUI.Button(new UnityEngine.Rect(sw1p * 5, sh1p * 10, 90, 90),string.Empty,Pausebutton))
        {
            UnityEngine.Time.timeScale = 0;
            CurrentState = (int)GameState.PAUSE;
            joystick.SetActiveRecursively(false);
        }
            }
        }
	    // Pause menu: resume restores time, the joystick and RUNNING. Restart loads scene 1 and
	    // quit loads scene 0, and both set timeScale back to 1 before loading, so time runs in the
	    // next scene.
	    if(CurrentState == (int)GameState.PAUSE){
            if(IsLayoutSmall == true){
            UnityEngine.GUI.DrawTexture(new UnityEngine.Rect(sw1p * 13, sh1p * 4,350, 350), pausevindow);
        if(UnityEngine.GUI.Button(new UnityEngine.Rect(sw1p * 28, sh1p * 36,200, 70),string.Empty,resume))
        {
            UnityEngine.Time.timeScale = 1;
            joystick.SetActiveRecursively(true);    
            CurrentState = (int)GameState.RUNNING;
        }   
        if(UnityEngine.GUI.Button(new UnityEngine.Rect(sw1p * 28, sh1p * 56,200, 70),string.Empty,restart))
        {
            UnityEngine.Time.timeScale = 1;
			UnityEngine.Application.LoadLevel(1);
        }
        if(UnityEngine.GUI.Button(new UnityEngine.Rect(sw1p * 28, sh1p * 76,200, 70),string.Empty,Quitlevel))
        {
            UnityEngine.Time.timeScale = 1;
            UnityEngine.Application.LoadLevel(0);
        }
            }
            else if(IsLayoutMedium == true){
            UnityEngine.GUI.DrawTexture(new UnityEngine.Rect(sw1p * 18, sh1p * 4,500, 500), pausevindow);
        if(UnityEngine.GUI.Button(new UnityEngine.Rect(sw1p * 30, sh1p * 33,300, 100),string.Empty,resume))
        {
            UnityEngine.Time.timeScale = 1;
            joystick.SetActiveRecursively(true); 
            CurrentState = (int)GameState.RUNNING;
        }   
        if(UnityEngine.GUI.Button(new UnityEngine.Rect(sw1p * 30, sh1p * 52,300, 100),string.Empty,restart))
        {
            UnityEngine.Time.timeScale = 1;
			UnityEngine.Application.LoadLevel(1);
        }
        if(UnityEngine.GUI.Button(new UnityEngine.Rect(sw1p * 30, sh1p * 72,300, 100),string.Empty,Quitlevel))
        {
            UnityEngine.Time.timeScale = 1;
            UnityEngine.Application.LoadLevel(0);
        }
            }
            else if(IsLayoutLarge == true){
            UnityEngine.GUI.DrawTexture(new UnityEngine.Rect(sw1p * 21, sh1p * 7,612, 612), pausevindow);
        if(UnityEngine.GUI.Button(new UnityEngine.Rect(sw1p * 34, sh1p * 36,300, 100),string.Empty,resume))
        {
            UnityEngine.Time.timeScale = 1;
            joystick.SetActiveRecursively(true);    
            CurrentState = (int)GameState.RUNNING;
        }   
        if(UnityEngine.GUI.Button(new UnityEngine.Rect(sw1p * 34, sh1p * 52,300, 100),string.Empty,restart))
        {
            UnityEngine.Time.timeScale = 1;
			UnityEngine.Application.LoadLevel(1);
        }
        if(UnityEngine.GUI.Button(new UnityEngine.Rect(sw1p * 34, sh1p * 68,300, 100),string.Empty,Quitlevel))
        {
            UnityEngine.Time.timeScale = 1;
            UnityEngine.Application.LoadLevel(0);
        }
            } 
            else{
            UnityEngine.GUI.DrawTexture(new UnityEngine.Rect(sw1p * 21, sh1p * 7,612, 612), pausevindow);
        if(UnityEngine.GUI.Button(new UnityEngine.Rect(sw1p * 34, sh1p * 32,300, 100),string.Empty,resume))
        {
            UnityEngine.Time.timeScale = 1;
            joystick.SetActiveRecursively(true);    
            CurrentState = (int)GameState.RUNNING;
        }   
        if(UnityEngine.GUI.Button(new UnityEngine.Rect(sw1p * 34, sh1p * 44,300, 100),string.Empty,restart))
        {
            UnityEngine.Time.timeScale = 1;
			UnityEngine.Application.LoadLevel(1);
        }
        if(UnityEngine.GUI.Button(new UnityEngine.Rect(sw1p * 34, sh1p * 56,300, 100),string.Empty,Quitlevel))
        {
            UnityEngine.Time.timeScale = 1;
            UnityEngine.Application.LoadLevel(0);
        }
            }
        }
        // The score is drawn only when it is non-negative, because PrintText2 maps each character
        // to a digit texture and a minus sign would not parse.
        if(IsLayoutSmall == true){
		    if(playerScore >= 0){
			    PrintText2(new UnityEngine.Vector2(sw1p*6,sh1p*10),(playerScore));
            }
        }
        else if(IsLayoutMedium == true){
		    if(playerScore >= 0){
			    PrintText2(new UnityEngine.Vector2(sw1p*5,sh1p*12),(playerScore));
            }
        }
		else if(playerScore >= 0){
			PrintText2(new UnityEngine.Vector2(sw1p*5,sh1p*10),(playerScore));
        }
        if(IsLayoutSmall == true)
            UnityEngine.GUI.DrawTexture(new UnityEngine.Rect(sw1p*2.51f,sh1p *1.17f,sh1p *12.25f,sh1p *4.5f), ScoreTex);
        else if(IsLayoutMedium == true)
            UnityEngine.GUI.DrawTexture(new UnityEngine.Rect(sw1p*2.51f,sh1p *1.17f,sh1p *13.5f,sh1p *6.2f), ScoreTex);
        else
            UnityEngine.GUI.DrawTexture(new UnityEngine.Rect(sw1p*2.51f,sh1p *1.17f,sh1p *12.25f,sh1p *4.5f), ScoreTex);
                    
        // Lives and bombs are drawn as 0 when negative, for the same reason: only digit characters
        // can be drawn.
        if(IsLayoutSmall == true){
		    if(Playerlife >= 0)
			    PrintText4(new UnityEngine.Vector2(sw1p*37,sh1p*6),(Playerlife));	
		    else
			    PrintText4(new UnityEngine.Vector2(sw1p*37,sh1p*6),(0));
        }
        else if(IsLayoutMedium == true){
		    if(Playerlife >= 0)
			    PrintText4(new UnityEngine.Vector2(sw1p*37,sh1p*6),(Playerlife));	
		    else
			    PrintText4(new UnityEngine.Vector2(sw1p*37,sh1p*6),(0));
        }
        else{
		    if(Playerlife >= 0)
			    PrintText4(new UnityEngine.Vector2(sw1p*37,sh1p*5.5f),(Playerlife));	
		    else
			    PrintText4(new UnityEngine.Vector2(sw1p*37,sh1p*5.5f),(0));
        }
        UnityEngine.GUI.Label(new UnityEngine.Rect((sw1p * 39),(sh1p * 0.7f),(sh1p * 6.25f),(sh1p * 6.25f)),PlayerlifeTex);
    
        if(IsLayoutSmall == true){
		    if(Playerbomb >= 0)
			    PrintText4(new UnityEngine.Vector2(sw1p*51,sh1p*6),(Playerbomb));	
		    else
			    PrintText4(new UnityEngine.Vector2(sw1p*51,sh1p*6),(0));
        }
        else if(IsLayoutMedium == true){
		    if(Playerbomb >= 0)
			    PrintText4(new UnityEngine.Vector2(sw1p*51,sh1p*6),(Playerbomb));	
		    else
			    PrintText4(new UnityEngine.Vector2(sw1p*51,sh1p*6),(0));
        }
        else{
		    if(Playerbomb >= 0)
			    PrintText4(new UnityEngine.Vector2(sw1p*51,sh1p*5.5f),(Playerbomb));	
		    else
			    PrintText4(new UnityEngine.Vector2(sw1p*51,sh1p*5.5f),(0));
        }
        UnityEngine.GUI.Label(new UnityEngine.Rect((sw1p * 53),(sh1p * 0.9f),(sh1p * 6.25f),(sh1p * 6.25f)),PlayerbombTex);
	    
        // The high score is drawn with PrintText, which uses numTextures at sizeScale.
        if(IsLayoutSmall == true)
             PrintText(new UnityEngine.Vector2(sw1p*53.5f,sh1p*12.6f),PlayerHighScore);
        else if(IsLayoutMedium == true)
             PrintText(new UnityEngine.Vector2(sw1p*51,sh1p*12.9f),PlayerHighScore);
        else
             PrintText(new UnityEngine.Vector2(sw1p*52,sh1p*12.9f),PlayerHighScore);
        if(IsLayoutSmall == true)
            UnityEngine.GUI.DrawTexture(new UnityEngine.Rect(sw1p*36,sh1p *8.2f,sh1p * 22,sh1p *6), HighScoreTex);
        else if (IsLayoutMedium == true)
            if(UnityEngine.Screen.width == 800)
                UnityEngine.GUI.DrawTexture(new UnityEngine.Rect(sw1p*35,sh1p *8.5f,sh1p *21,sh1p *5.6f), HighScoreTex);
            else
                UnityEngine.GUI.DrawTexture(new UnityEngine.Rect(sw1p*36,sh1p *8.5f,sh1p *21,sh1p *5.6f), HighScoreTex);
        else
            UnityEngine.GUI.DrawTexture(new UnityEngine.Rect(sw1p*35,sh1p *8.5f,sh1p *23,sh1p *5.07f), HighScoreTex);

    // Game-over menu: retry loads scene 1 and menu loads scene 0. The weapons button sets the
    // static menu and shop screens before loading scene 0, so the menu opens on the weapon shop.
    if(gameOver)
    {
        if(IsLayoutSmall == true){
	        if(UnityEngine.GUI.Button(new UnityEngine.Rect((sw1p * 20), (sh1p * 30), (sw1p * 60), (sh1p * 18)),string.Empty,Respawn))
		        UnityEngine.Application.LoadLevel(1);
	        if(UnityEngine.GUI.Button(new UnityEngine.Rect((sw1p * 20), (sh1p * 48), (sw1p * 60), (sh1p * 18)),string.Empty,Menuscreen))
		        UnityEngine.Application.LoadLevel(0);
            if(UnityEngine.GUI.Button(new UnityEngine.Rect((sw1p * 20), (sh1p * 67), (sw1p * 60), (sh1p * 18)),string.Empty,Weaponstab))
            {
                MNGRGUI.CurrentScreen = (int)MenuScreen.SHOP;
                UNLCKMNGR.CurrentScreen = (int)ShopScreen.WEAPON;
                UnityEngine.Application.LoadLevel(0);
            }
	        // The share buttons pass the score as text to handlers on postmessaage. The
	        // DrawTexture after the second button sits outside that if, so the game-over title is
	        // drawn every frame.
	        if(UnityEngine.GUI.Button(new UnityEngine.Rect((sw1p * 15), (sh1p * 84), (sw1p * 32), (sh1p * 13)),string.Empty,FBbutton))
		        postmessaage.SendMessage("_postMessage", playerScore.ToString());
            if(UnityEngine.GUI.Button(new UnityEngine.Rect((sw1p * 51), (sh1p * 84), (sw1p * 32), (sh1p * 13)),string.Empty,TWbutton))
			    postmessaage.SendMessage("_postMessagetwitter", playerScore.ToString());
			    UnityEngine.GUI.DrawTexture(new UnityEngine.Rect((sw1p * 16), (sh1p * 12.5f), (sh1p * 100), (sh1p * 24)),drawMenu);
        }
        else{
	        if(UnityEngine.GUI.Button(new UnityEngine.Rect((sw1p * 18), (sh1p * 30), (sw1p * 60), (sh1p * 18)),string.Empty,Respawn))
		        UnityEngine.Application.LoadLevel(1);
	        if(UnityEngine.GUI.Button(new UnityEngine.Rect((sw1p * 18), (sh1p * 48), (sw1p * 60), (sh1p * 18)),string.Empty,Menuscreen))
		        UnityEngine.Application.LoadLevel(0);
            if(UnityEngine.GUI.Button(new UnityEngine.Rect((sw1p * 17.5f), (sh1p * 67), (sw1p * 60.5f), (sh1p * 18)),string.Empty,Weaponstab))
            {
                MNGRGUI.CurrentScreen = (int)MenuScreen.SHOP;
                UNLCKMNGR.CurrentScreen = (int)ShopScreen.WEAPON;
                UnityEngine.Application.LoadLevel(0);
            }
	        if(UnityEngine.GUI.Button(new UnityEngine.Rect((sw1p * 18), (sh1p * 85.5f), (sw1p * 30), (sh1p * 13)),string.Empty,FBbutton))
		        postmessaage.SendMessage("_postMessage", playerScore.ToString());
            if(UnityEngine.GUI.Button(new UnityEngine.Rect((sw1p * 48), (sh1p * 85.5f), (sw1p * 30), (sh1p * 13)),string.Empty,TWbutton))
			    postmessaage.SendMessage("_postMessagetwitter", playerScore.ToString());
			    UnityEngine.GUI.DrawTexture(new UnityEngine.Rect((sw1p * 20f), (sh1p * 12.5f), (sh1p * 100), (sh1p * 24)),drawMenu);
        }
    }
    }

    
    public virtual System.Collections.IEnumerator RespawnPlayer()
    {
        // WaitForSeconds counts scaled time, so the wait does not advance while the game is
        // paused.
        yield return new UnityEngine.WaitForSeconds(1);
        // A player is created only if none exists after the wait. It appears at PlayerLastPlace
        // together with a sound object, and the multiplier, kill count and kill target all
        // restart.
        UnityEngine.GameObject player = UnityEngine.GameObject.FindWithTag("Player");
        if(player == null){
        UnityEngine.Transform respawn = null;
				respawn = (UnityEngine.Transform)UnityEngine.Object.Instantiate(PLAYER, PlayerLastPlace, UnityEngine.Quaternion.identity);
				while(respawn == null ) 
    			  respawn = (UnityEngine.Transform)UnityEngine.Object.Instantiate(PLAYER,PlayerLastPlace, UnityEngine.Quaternion.identity);
					UnityEngine.Object.Instantiate(plrsound, PlayerLastPlace, UnityEngine.Quaternion.identity);
					CurrentState = (int)GameState.RUNNING;
					multipliers = 1;
					randomnumber = UnityEngine.Random.Range(100,150);
				    no_killedenemies = 0;   
        }
    }
	
	public virtual void AddCPPL()
	{
		// At game over, converts each whole 100000 points into a coin, so 250000 points gives 2
		// coins. It then saves the coin total, increments and saves the play counter, and saves
		// and posts the score if it beats the stored best. Finally it posts how many TOTACH
		// entries equal 1 and destroys the tagged joystick.
		if(ADDPPG == true){
		int score;
		score = playerScore/100000;
		 UNLCKMNGR.Coins += UnityEngine.Mathf.FloorToInt(score);
		 UnityEngine.PlayerPrefs.SetInt("Player coins",UNLCKMNGR.Coins);
		 Achievementmanager.Play100SP ++;
		ADDPPG = false;
        UnityEngine.PlayerPrefs.SetInt("PPG",Achievementmanager.Play100SP);
           if(playerScore > PlayerHighScore) {
               UnityEngine.PlayerPrefs.SetInt("PHSR",playerScore);
               hsupdate.StartCoroutine_Auto(hsupdate.postScore(playername,playerScore));
           }
        int earned = 0;
        for(int w=0;w<Achievementmanager.TOTACH.Length; w ++){
            if(Achievementmanager.TOTACH[w] == 1)
                earned ++;
        }
        hsupdate.StartCoroutine_Auto(hsupdate.postach(playername,earned));
		    UnityEngine.GameObject DelJoyStick = null;
        DelJoyStick = UnityEngine.GameObject.FindGameObjectWithTag("Joystick");
        UnityEngine.Object.Destroy(DelJoyStick);
		}
	}
	
	public virtual void OnApplicationQuit()
    {
           // On quit, saves and posts a score that beats the stored best, and posts the
           // achievement count, even if AddCPPL already did so.
           if(playerScore > PlayerHighScore) {
               UnityEngine.PlayerPrefs.SetInt("PHSR",playerScore);
               hsupdate.StartCoroutine_Auto(hsupdate.postScore(playername,playerScore));
           }
        int earned = 0;
        for(int w=0;w<Achievementmanager.TOTACH.Length; w ++){
            if(Achievementmanager.TOTACH[w] == 1)
                earned ++;
        }
        hsupdate.StartCoroutine_Auto(hsupdate.postach(playername,earned));

	}
	
	//Basic Score Handling
     public virtual void PrintText(System.Object position, System.Object Text)
     {
         // Draws a number as digit textures, one texture per character. Each rect is shifted left
         // and up by its scaled size, so the given position is the bottom-right corner of the
         // first digit. The draw position then moves right by 70 percent of a glyph, so digits
         // overlap: a 100-pixel glyph at scale 0.2 is 20 wide, and the next one starts 14 further
         // right. Any character other than 0 to 9 makes int.Parse throw.
         string MyTextString = Text.ToString();
         char[] Chars = MyTextString.ToCharArray();
         UnityEngine.Vector2 Text_Position = (UnityEngine.Vector2)position;
         float x = 0.0f;
         float y = 0.0f;
         UnityEngine.Rect pos = new UnityEngine.Rect();
         for(int i = 0; i <= Chars.Length-1 ; i ++)
         {
             int Tex_Num = int.Parse(string.Empty +Chars[i]);
             x = Text_Position.x - numTextures[Tex_Num].width * sizeScale; 
             y = Text_Position.y - numTextures[Tex_Num].height * sizeScale ;
             pos = new UnityEngine.Rect(x, y, (numTextures[Tex_Num].width * sizeScale), numTextures[Tex_Num].height * sizeScale);
             UnityEngine.GUI.DrawTexture(pos, numTextures[Tex_Num]);
             Text_Position.x = Text_Position.x + (numTextures[Tex_Num].width * sizeScale * 0.7f);
         }
     }
     public virtual void PrintText2(System.Object position, System.Object Text)
     {
         // Same layout as PrintText, but with numTextures1 at sizeScale2.
         string MyTextString = Text.ToString();
         char[] Chars = MyTextString.ToCharArray();
         UnityEngine.Vector2 Text_Position = (UnityEngine.Vector2)position;
         float x = 0.0f;
         float y = 0.0f;
         UnityEngine.Rect pos = new UnityEngine.Rect();
         for(int i = 0; i <= Chars.Length-1 ; i ++)
         {
             int Tex_Num = int.Parse(string.Empty +Chars[i]);
             x = Text_Position.x - numTextures1[Tex_Num].width * sizeScale2; 
             y = Text_Position.y - numTextures1[Tex_Num].height * sizeScale2 ;
             pos = new UnityEngine.Rect(x, y, (numTextures1[Tex_Num].width * sizeScale2), numTextures1[Tex_Num].height * sizeScale2);
             UnityEngine.GUI.DrawTexture(pos, numTextures1[Tex_Num]);
             Text_Position.x = Text_Position.x + (numTextures1[Tex_Num].width * sizeScale2 * 0.7f);
         }
     }
     public virtual void PrintText3(System.Object position, System.Object Text)
     {
         // Same layout as PrintText, but with numTextures at sizeScale3.
         string MyTextString = Text.ToString();
         char[] Chars = MyTextString.ToCharArray();
         UnityEngine.Vector2 Text_Position = (UnityEngine.Vector2)position;
         float x = 0.0f;
         float y = 0.0f;
         UnityEngine.Rect pos = new UnityEngine.Rect();
         for(int i = 0; i <= Chars.Length-1 ; i ++)
         {
             int Tex_Num = int.Parse(string.Empty +Chars[i]);
             x = Text_Position.x - numTextures[Tex_Num].width * sizeScale3; 
             y = Text_Position.y - numTextures[Tex_Num].height * sizeScale3 ;
             pos = new UnityEngine.Rect(x, y, (numTextures[Tex_Num].width * sizeScale3), numTextures[Tex_Num].height * sizeScale3);
             UnityEngine.GUI.DrawTexture(pos, numTextures[Tex_Num]);
             Text_Position.x = Text_Position.x + (numTextures[Tex_Num].width * sizeScale3 * 0.7f);
         }
     }
     public virtual void PrintText4(System.Object position, System.Object Text)
     {
         // Same layout as PrintText, but with numTextures2 at sizeScale; this draws the lives and
         // bombs.
         string MyTextString = Text.ToString();
         char[] Chars = MyTextString.ToCharArray();
         UnityEngine.Vector2 Text_Position = (UnityEngine.Vector2)position;
         float x = 0.0f;
         float y = 0.0f;
         UnityEngine.Rect pos = new UnityEngine.Rect();
         for(int i = 0; i <= Chars.Length-1 ; i ++)
         {
             int Tex_Num = int.Parse(string.Empty +Chars[i]);
             x = Text_Position.x - numTextures2[Tex_Num].width * sizeScale; 
             y = Text_Position.y - numTextures2[Tex_Num].height * sizeScale ;
             pos = new UnityEngine.Rect(x, y, (numTextures2[Tex_Num].width * sizeScale), numTextures2[Tex_Num].height * sizeScale);
             UnityEngine.GUI.DrawTexture(pos, numTextures2[Tex_Num]);
             Text_Position.x = Text_Position.x + (numTextures2[Tex_Num].width * sizeScale * 0.7f);
         }
     }
     public virtual void PrintText5(System.Object position, System.Object Text)
     {
         // Same layout as PrintText, but with numTextures2 at sizeScale3.
         string MyTextString = Text.ToString();
         char[] Chars = MyTextString.ToCharArray();
         UnityEngine.Vector2 Text_Position = (UnityEngine.Vector2)position;
         float x = 0.0f;
         float y = 0.0f;
         UnityEngine.Rect pos = new UnityEngine.Rect();
         for(int i = 0; i <= Chars.Length-1 ; i ++)
         {
             int Tex_Num = int.Parse(string.Empty +Chars[i]);
             x = Text_Position.x - numTextures2[Tex_Num].width * sizeScale3; 
             y = Text_Position.y - numTextures2[Tex_Num].height * sizeScale3 ;
             pos = new UnityEngine.Rect(x, y, (numTextures2[Tex_Num].width * sizeScale3), numTextures2[Tex_Num].height * sizeScale3);
             UnityEngine.GUI.DrawTexture(pos, numTextures2[Tex_Num]);
             Text_Position.x = Text_Position.x + (numTextures2[Tex_Num].width * sizeScale3 * 0.7f);
         }
     }
     
     
     /// <summary>
     /// Destroys each object in the array in order; an empty array does nothing.
     /// </summary>
     public virtual void desro(UnityEngine.GameObject [] gos)
     {
         int i = 0;
         while(gos.Length > i )
         {
             UnityEngine.Object.Destroy(gos[i]); 
             i ++;
         }
     }
     
     /// <summary>
     /// Invoked by Update half a second of scaled time after lives run out. Setting gameOver here
     /// is what makes OnGUI show the game-over menu.
     /// </summary>
     public virtual void GameOvr()
     {
         CurrentState = (int)GameState.OVER;
         gameOver = true;
     }
}
