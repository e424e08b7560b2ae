/*
 * Runs one level of a dot-connecting puzzle. The player taps a start circle, touches a dot, then
 * drags to neighbouring dots; each traced edge is cleared from an adjacency matrix until none are
 * left or the countdown reaches zero. Start reads saved progress, hint and freeze counts and
 * unlock arrays from PlayerPrefs, then fetchLevelData loads the level through handleLevelMenu and
 * copies its graph. Update tracks the pointer and schedules the one-second countdown, while OnGUI
 * draws everything and does all hit-testing. The shared flags isButton, isButton2, GameComplete,
 * ishint and isinfo decide which overlay and buttons are live. Reset replays the same level,
 * Levelcompl followed by fetchLevelData moves to the next one, and paid hint and freeze counts are
 * mirrored to PlayerPrefs and to text files through savestate.
 */
using UnityEngine;
using System.Collections;
using System.IO;

/// <summary>
/// Scene component whose fields all live for one scene load, except isReplay, which is static and
/// so shared by every instance.
/// </summary>
public class deadlydots : MonoBehaviour {

	/// <summary>
	/// Last pointer position in GUI coordinates, with y measured from the top. The value -100 keeps
	/// it clear of every dot until the first touch, and Reset and Levelcompl put it back there.
	/// </summary>
	private float tx=-100,ty=-100;
	/// <summary>
	/// Line width passed to every DrawLine call; checkResolution sets it to 8 on screens narrower
	/// than 400 pixels.
	/// </summary>
	private int thickness=12;
	private int texturethickness=30;
	/// <summary>
	/// X position of the hint and freeze count labels in the info overlay; checkResolution
	/// overwrites it for every screen width.
	/// </summary>
	private float hintx = Screen.width*0.64f;
	public Texture2D back_button;
	public Texture bg1;
	public Texture2D main_menu;
	public Texture background,button_bg;
	public Texture2D[] tap;
	public Texture2D go_for_next;
	/// <summary>
	/// isButton turns true after the start circle is tapped and enables input and the countdown;
	/// isButton2 means the fail overlay is showing.
	/// </summary>
	public bool isButton,isButton2;
	public Texture point1,point1_blue;
	public GUISkin custom1;
	public Texture[] timer_bg;
	public Texture level_bg;
	/// <summary>
	/// Chooses the completion overlay: it is set true only when level 100 or higher is completed,
	/// which gives the replay/menu screen without a next button.
	/// </summary>
	private bool isButton3;
	public Texture trans_bg,level_fail;
	private Rect rect1,rect2,rect3,rect4,rect5;
	/// <summary>
	/// pointA1[j] and pointB1[j] are the two ends of edge j, and rect11[i] is the screen rect of
	/// dot i. AvailablePath uses the same vertex indices.
	/// </summary>
	private Vector2[] pointA1;
	private Rect[] rect11;
	private Vector2[] pointB1;
	/// <summary>
	/// False until the first dot is touched; after that OnGUI's hit test extends the path instead
	/// of starting it.
	/// </summary>
	private bool isEndPoint;
	/// <summary>
	/// Set on the first mouse press and left true until Reset or Levelcompl, so from then on tx/ty
	/// follow the pointer every frame.
	/// </summary>
	public bool MouseUp;
	public Texture2D replay;
	public Texture2D well_done;
	/// <summary>
	/// Vertex where the traced path currently ends; the next edge must start here.
	/// </summary>
	private int currentVertex;
	/// <summary>
	/// vertex_bool marks dots already touched, which are drawn blue; line_bool marks edges that
	/// stay drawn.
	/// </summary>
	private bool[] vertex_bool,line_bool;
	/// <summary>
	/// True once a dot has been touched in the current try; together with LevelCom false it makes a
	/// release or a time-out count as a failure.
	/// </summary>
	public static bool isReplay;
	/// <summary>
	/// start→end is the edge just traced, currentPoint is the tip of the path, and move is the
	/// pointer used for the rubber-band line.
	/// </summary>
	private Vector2 start,end,move,currentPoint;
	/// <summary>
	/// GameComplete opens a completion overlay; LevelCom is set inside levelCompleted and keeps the
	/// fail check from firing after a win.
	/// </summary>
	public bool GameComplete;
	public bool LevelCom;
	private float vertexWidth,vertexHeight;
	/// <summary>
	/// Working copy of the level's edge matrix; entries are cleared as edges are traced, while
	/// dtd.AvailablePath keeps the original for Reset.
	/// </summary>
	private int[,] AvailablePath;
	private bool accessValue;
	/// <summary>
	/// Screen rect of the level's figure texture, built in Start.
	/// </summary>
	private Rect reference;
	/// <summary>
	/// Seconds left; loaded from dtd.timer for each level and replay.
	/// </summary>
	private int timer=30;
	private bool countdownPending;
	public Texture summary;
	public Texture[] stop_timer_ul,hints_left_ul;
	private int counter4;
	public GUIStyle guistyle;
	/// <summary>
	/// One flag per level, 100 in all, indexed by level4-1; 1 means the level has been cleared at
	/// least once.
	/// </summary>
	private int[] clearedOnce;
	//Audio
	public AudioClip click, win, lose;
	/// <summary>
	/// Vibration is used only when this equals 1.
	/// </summary>
	private int vib;
	//font
	private Font myfont;
	//help class object
	private help h1;
	private playdtd dtd;
	public GUISkin custom3;
	private Font myfont2;
	/// <summary>
	/// Set to 1 if the "productId2" key exists at all (its value is not read); CheckUnlockCondition
	/// uses it to pick the unlock rule.
	/// </summary>
	private int PID2;
	/// <summary>
	/// When true, the completion overlay shows the unlock prompt and a store button in place of the
	/// next-level button.
	/// </summary>
	private bool nextLocked;
	/// <summary>
	/// Hints left. The hint button never decrements the value 1000, so that value behaves as
	/// unlimited.
	/// </summary>
	private int savehint;
	/// <summary>
	/// Per-level count of hints paid for; once a level's entry is 1, hints on that level replay at
	/// no cost.
	/// </summary>
	private int[] dontusehintagain1;
	/// <summary>
	/// hintStep indexes hintPath, hintPath lists edge indices in reveal order, and hintPlaying is
	/// true while the hint animation runs.
	/// </summary>
	private int hintStep;
	private int[] hintPath;
	private bool hintPlaying;
	/// <summary>
	/// True while waitforsecond is pending; OnGUI returns early during that time, so nothing after
	/// the hint block is drawn.
	/// </summary>
	private bool waitline;
	/// <summary>
	/// Edges revealed so far by the running hint; it accumulates, so earlier steps stay visible.
	/// </summary>
	private bool[] hint_bool;
	/// <summary>
	/// timerFrozen stops the countdown in Update; canFreezeTimer decides whether the freeze button
	/// over the timer exists at all.
	/// </summary>
	private bool timerFrozen;
	private bool canFreezeTimer;
	private int timerFrame;
	private int PIDtimer;
	private int[] dontusetimeragain1;
	public Texture info,hint;
	private bool isinfo;
	public Texture unlock;
	private bool ishint;

	/// <summary>
	/// attempts counts tries per level until the level is first cleared. In unlockarray, 0 marks a
	/// level as unlocked and 1 as locked, both indexed by level4-1.
	/// </summary>
	private int[] attempts;
	private int[] unlockarray;
	/// <summary>
	/// Set by replay, next and retry; the end of OnGUI reloads the scene once isSkip is 1 and
	/// isShow is 2.
	/// </summary>
	private bool fulladslevel;
	
	public Texture UnlockPrompt, UnlockButton;
	private int showPrompts; //==1 buyprompts visible....==2 reviewapp visible
	/// <summary>
	/// The NotShow values come from prefs once in promptstart; the showOnce values are read again
	/// on every promptgui pass.
	/// </summary>
	private int BuypromptnotShow, RevpromptnotShow, MorepromptnotShow;
	private int BuyPromptshowOnce, RevPromptshowOnce, MorePromptshowOnce;
	private AllPrompts obj_Allprompt;
	
	/// <summary>
	/// Highest level index reachable from level select, saved as "label2".
	/// </summary>
	private int label,hinttimercount;
	
	private Rect main_menurect;
	private float hinty,timey;
	
	private bool isreplaydialogcalled,stopattemptcounter;

	 
	/// <summary>
	/// Loads saved state before the first frame. It relies on LEVEL4 and LEVEL4ATMPT already being
	/// in PlayerPrefs, because unlockarray and attempts are only assigned when those keys exist and
	/// are indexed afterwards. dtd must exist before fetchLevelData, and fetchLevelData must run
	/// before reference is sized from dtd.figure.
	/// </summary>
	void Start ()
	{	
		if(PlayerPrefs.HasKey("label2")) //gets the last index check for Level select button.
			{
				
				label=PlayerPrefs.GetInt("label2");
			}

		if(PlayerPrefs.HasKey("counthint"))
			{
				savehint=PlayerPrefs.GetInt("counthint");
			}
		 
		 if(PlayerPrefs.HasKey("counttimer"))
			{
				PIDtimer=PlayerPrefs.GetInt("counttimer");
			}
		
			h1 = new help();	
			dtd = new playdtd();
			
			// Holds 100 zero flags; on the first run they are saved so later loads find the key.
			clearedOnce = new int[100];
			if (!PlayerPrefs.HasKey("LEVEL4_DONT")) 
			{
				PlayerPrefsX.SetIntArray("LEVEL4_DONT", clearedOnce);
			} 
			else 
			{
				clearedOnce = PlayerPrefsX.GetIntArray("LEVEL4_DONT");
			}
			
			
			if(PlayerPrefs.HasKey("LEVEL4")) //gets the last index check for Level select button.
			{
				
				unlockarray=PlayerPrefsX.GetIntArray("LEVEL4");
			}
			
			if(PlayerPrefs.HasKey("LEVEL4ATMPT"))
			{
				
				attempts=PlayerPrefsX.GetIntArray("LEVEL4ATMPT");
			}
			
			if(PlayerPrefs.HasKey("productId2")) //If purchase exist, then set product id = 1
			{
				PID2=1;
			}	
			
			// savehint defaults to 0 when "counthint" is missing, so this block runs unless a
			// negative count was saved.
			if(savehint>=0) 	
			{
				dontusehintagain1=new int[100];
				if(!PlayerPrefs.HasKey("dontusehintagain4"))
				{
					PlayerPrefsX.SetIntArray("dontusehintagain4",dontusehintagain1);
				}
				else
				{
					dontusehintagain1=PlayerPrefsX.GetIntArray("dontusehintagain4");
				}
			}	
			
			// PIDtimer is the number of timer freezes left; 1000 marks the unlimited purchase.
			// timerFrame picks the timer_bg frame: 0 means no freeze button, 2 means running, 1
			// means frozen.
			if(PIDtimer>=0) 	
			{
				dontusetimeragain1=new int[100];
				if(!PlayerPrefs.HasKey("dontusetimeragain2"))
				{
					PlayerPrefsX.SetIntArray("dontusetimeragain2",dontusetimeragain1);
				}
				else
				{
					dontusetimeragain1=PlayerPrefsX.GetIntArray("dontusetimeragain2");
				}
				canFreezeTimer=true;
				timerFrame=2;
			}
			else
			{
				canFreezeTimer=false;
				timerFrame=0;
			}
			// With no freezes left, the button is still offered on a level where a freeze was
			// already spent. For example, PIDtimer 0 with dontusetimeragain1[level4-1] equal to 1
			// keeps the free toggle; otherwise the button is hidden.
			if(PIDtimer==0 && PlayerPrefs.HasKey("dontusetimeragain2"))
			{
				if(dontusetimeragain1[MainScene.level4-1]==1)
				{canFreezeTimer=true;
				timerFrame=2;}
				else
				{canFreezeTimer=false;
				timerFrame=0;}
			}
			
		
			// Advances the level-select index when the current level is unlocked and is the one
			// label points at. For example, with label 4, level4 5 and unlockarray[4] equal to 0,
			// label 5 is saved.
			if(unlockarray[MainScene.level4-1] == 0 && MainScene.level4-1 == label)
			{
				label=label + 1;
				PlayerPrefs.SetInt("label2",label); 
			}
			
		vib = PlayerPrefs.GetInt("vib"); //sets bool value for on off vibration
		
		// Loads dtd for MainScene.level4 and copies its graph, dots and timer into this object.
		fetchLevelData();
		// Sizes follow a 480×800 layout: each pixel of texture width becomes Screen.width/480
		// pixels. On a 960-wide screen a 120-pixel-wide figure is drawn 240 wide.
		reference = new Rect(Screen.width * 0.43f, Screen.height * 0.05f, Screen.width *dtd.figure.width/480f,
				                   Screen.height * dtd.figure.height/800f);
		
		checkResolution();
		promptstart();
		main_menurect=new Rect(Screen.width*0.22f,Screen.height*0.56f,Screen.width*main_menu.width/480f,
				                   Screen.height*main_menu.height/800f);
	}
	
	//wait foe end of line to be drawn
	IEnumerator waitforsecond()
	{
		// Runs once per revealed hint edge. Clearing waitline lets OnGUI reveal the next edge and
		// draw normally again, and the increment moves to the next hintPath entry.
		yield return new WaitForSeconds(1);
		waitline=false;
		hintStep++;
	}
	
	
	//fetch all data after a level is completed loss or win
	private void fetchLevelData()
	{
		// Must run first: everything copied below is read from dtd after the loader for the
		// current level has run.
		handleLevelMenu();
		isButton = false; isButton2 = false; MouseUp = false;
		
		// Copied element by element so tracing edges never changes dtd.AvailablePath, which Reset
		// copies from again to restore the level.
		AvailablePath = new int[dtd.AvailablePath.GetLength(0), dtd.AvailablePath.GetLength(1)];
		for(int i=0; i < AvailablePath.GetLength(0); i++)
		{
			for(int j=0; j < AvailablePath.GetLength(1); j++)
			{
				AvailablePath[i,j] = dtd.AvailablePath[i,j];
			}
		}
		
		// The flag arrays are new and all false for the new level; rect11 and the point arrays are
		// shared array references, which this class only reads.
		vertex_bool = new bool[dtd.rect11.Length]; line_bool = new bool[dtd.pointA1.Length];
		rect11 = dtd.rect11; pointA1 = dtd.pointA1; pointB1 = dtd.pointB1;
		// Hit-zone unit of 30 layout pixels; on a 960×1600 screen this gives 60×60.
		vertexWidth = Screen.width*30/480f; vertexHeight = Screen.height*30/800f;
		timer=dtd.timer;
		
		hint_bool=new bool[dtd.pointA1.Length]; hintPath=dtd.hintPath;
	}
	
	//check for resolution for changing font and rect area position
	private void checkResolution()
	{				
		// Picks fonts, line thickness and overlay label positions for four width ranges: below
		// 400, 400–499, 500–699, and 700 or more. A 768-wide screen takes the last range, so hintx
		// = 768 × 0.68 ≈ 522.
		if(Screen.width<400)//for samsung galaxy ace tested
		   {				
			myfont = Resources.Load("ufonts.com_kraboudja")as Font;
		    myfont2 = Resources.Load("ufonts.com_kraboudja 2")as Font;
			thickness=8;
			texturethickness=28;
			hinty=Screen.height*0.41f;
			timey=Screen.height*0.33f;
			hintx=Screen.width*0.56f;
	       }
		else if(Screen.width>=400 && Screen.width<500)//ipod
		   {
			myfont = Resources.Load("ufonts.com_kraboudja 6")as Font;
		    myfont2 = Resources.Load("ufonts.com_kraboudja 6")as Font;
			thickness=12;
			texturethickness=30;
			hinty=Screen.height*0.43f;
			timey=Screen.height*0.35f;
			hintx=Screen.width*0.64f;						
	       }		
		else if(Screen.width>=500 && Screen.width<700)//for NOOK hd
		   {			
			myfont = Resources.Load("ufonts.com_kraboudja 10")as Font;
		    myfont2 = Resources.Load("ufonts.com_kraboudja 6")as Font;
			thickness=12;
			texturethickness=30;
			hinty=Screen.height*0.43f;
			timey=Screen.height*0.35f;
			hintx=Screen.width*0.64f;			
	       }
		else if(Screen.width>=700)//for ipad
		   {		
			myfont = Resources.Load("ufonts.com_kraboudja 4")as Font;
		    myfont2 = Resources.Load("ufonts.com_kraboudja 6")as Font;
			thickness=12;
			texturethickness=30;
			hinty=Screen.height*0.44f;
			timey=Screen.height*0.35f;
			hintx=Screen.width*0.68f;			
	       }		
	}
	
	//Determines touches for level
	void Update () 
	{
		// countdownPending keeps only one wait coroutine running at a time, so the timer drops at most
		// once per second. timerFrozen stops the countdown altogether.
		if(!timerFrozen)
		{
			// The countdown runs only after the start tap, while no fail overlay, completion,
			// overlay or hint animation is active. The coroutine is started only while timer is
			// above zero.
			if(!countdownPending && isButton && !GameComplete && !isButton2 && !ishint && !isinfo && !hintPlaying)
			{
				countdownPending=true;
				if(timer>0)
				{
					StartCoroutine("wait");
				}
			}
		}
		
		if(isButton && !isButton2 && !GameComplete)
		{
			
			// Any press sets MouseUp, and it stays set, so tx/ty keep following the pointer
			// whether or not it is held.
			if(Input.GetMouseButtonDown(0))
			{
				MouseUp=true;
			}
			
			if(MouseUp && !isinfo && !ishint)
			{
					tx = Input.mousePosition.x;
					// Input.mousePosition is measured from the bottom of the screen, while GUI
					// rects are measured from the top, so y is flipped.
					ty = Screen.height-Input.mousePosition.y;
			}
		}
	}
	
	//wait for 1 seconds and decrease timer
	IEnumerator wait()
	{
		// The second is skipped if a hint or the info overlay opened during the wait. countdownPending is
		// reset either way, so Update schedules the next tick.
		yield return new WaitForSeconds(1);
		countdownPending=false;
		if(timer>0&& !ishint&& !isinfo&& !hintPlaying){timer-=1;
			countdownPending=false;
		}
	}
	
	//Returns if line segment is touching 2 points
	private bool levelCompleted()
	{
		// The level counts as complete only when no AvailablePath entry is 1, meaning every edge
		// has been traced. The call also plays the win sound, updates unlocks and does first-clear
		// bookkeeping, and it is made once after each traced edge.
		for(int i=0; i < AvailablePath.GetLength(0); i++)
		{
			for(int j=0; j < AvailablePath.GetLength(1); j++)
			{
				if(AvailablePath[i,j] == 1) return false;
			}
		}
		LevelCom = true;
		audio.Stop();
		audio.PlayOneShot(win);
		// Level 100 is left out because CheckUnlockCondition writes unlockarray[MainScene.level4],
		// which is the next level's slot.
		if(MainScene.level4 < 100)
		{
		CheckUnlockCondition();
		}
		// clearedOnce[] flags a level as cleared once. LEVEL4ATMPT is only bumped on the first clear,
		// so replays of a beaten level don't change it.
		if(clearedOnce[MainScene.level4-1] == 0){
			clearedOnce[MainScene.level4-1] = 1;
			PlayerPrefsX.SetIntArray("LEVEL4_DONT",clearedOnce);
			
			attempts[MainScene.level4-1]=attempts[MainScene.level4-1]+1;
			PlayerPrefsX.SetIntArray("LEVEL4ATMPT",attempts);
		}
		return true;
	}
	
	//Checks whether next level should be unlocked according to the purchase chosen
	private void CheckUnlockCondition()
	{
		
		// Without the purchase flag, only levels 1–5 change unlock state. Finishing level 5 stores
		// 1 (locked) for level 6 and sets nextLocked; finishing levels 1–4 stores 0 for the next
		// level. From level 6 on nothing is written, and nextLocked keeps its current value.
		if(PID2==0)//monetised elements for  free file
		{	
		   if(MainScene.level4<6)//monetised elements for  level 1 to 5 for free file
		   {
			 if(MainScene.level4==5)
			   {
				nextLocked=true;
				unlockarray[MainScene.level4]=1;
				PlayerPrefsX.SetIntArray("LEVEL4",unlockarray);
	 	        }
			else
			  {
				nextLocked=false;
				unlockarray[MainScene.level4]=0;
				PlayerPrefsX.SetIntArray("LEVEL4",unlockarray);
			  }  
		
           }
		}
		else if(PID2==1)//monetised elements for paid file
		{
		 // With the purchase flag, every level below 100 unlocks the next one.
		 if(MainScene.level4<100)
		   {
				nextLocked=false;
				unlockarray[MainScene.level4]=0;
				PlayerPrefsX.SetIntArray("LEVEL4",unlockarray);
			}		
		}
	}
	
	//Renders on screen GUI's
	void OnGUI() 
	{	
#region full ads...
	// Disables every control while a full-screen ad is up: isSkip 0, isShow 3, level time within
	// its limit and an ad texture loaded.
	if(JalvonixEngineData.showFullAds == 1){	
	if((JalvonixEngineData.isSkip == 0 & JalvonixEngineData.isShow ==3) & (JalvonixEngineData.temp_FullAds_LevelTime <= JalvonixEngineData.FullAds_LevelTime) & JalvonixEngineData.Tex_fullAds != null)	{		
			GUI.enabled = false;
		}else{
			GUI.enabled = true;
		}
	}else{
		GUI.enabled = true;
	}
#endregion
	
	// While a prompt is due on the completion screen, controls are disabled so only the prompt
	// reacts. Otherwise Escape returns to MainScene with SubModeIndex 4, unless the wait timer is
	// showing.
	if(((showPrompts==1 && JalvonixEngineData.FileType=="1") || showPrompts==2 || showPrompts==3) && GameComplete == true){
			 GUI.enabled = false;
	}else if(Input.GetKeyDown(KeyCode.Escape) && !JalvonixEngineData.showWaitTimerValue){
		PlayerPrefs.SetInt("SubModeIndex",4);
		Application.LoadLevel("MainScene");
	}
	
	// Completion, fail, info and hint each disable the board and buttons drawn after this point;
	// each overlay turns GUI.enabled back on for its own buttons.
	if(GameComplete == true || isButton2 == true || isinfo == true ||  ishint==true)
	{
		 GUI.enabled = false;
	}
	// Also disables the board once the wait-timer counter has reached its nonzero limit while no
	// ad is showing.
	if(JalvonixEngineData.isShow != 3  &&  JalvonixEngineData.temp_WaitTimer_Counter == JalvonixEngineData.WaitTimer_Counter && JalvonixEngineData.WaitTimer_Counter !=0){
		GUI.enabled = false;
	}
	
	// On a 720×1280 screen, a 480×800 background scales to exactly 720×1280.
	GUI.DrawTexture(new Rect(0,0,Screen.width*background.width/480f,Screen.height*background.height/800f),background);
	GUI.DrawTexture(new Rect(Screen.width*0.002f,Screen.height*0.08f,Screen.width*bg1.width/480f,Screen.height*bg1.height*1.09f/800f),bg1);

	// The hint reveals one more hint edge (hintPath[hintStep]) per second, through waitforsecond, until
	// hintStep passes the edge count.
	if(hintPlaying)//draw hint line its 100 millseconds
	   {		
		 // Keeps hintStep inside the edge count. After the last step only the blue dots are drawn,
		 // and hintPlaying ends on the pass where waitline is false.
		 if(hintStep<pointA1.Length && hintStep>=0)
		    {		
				if(!waitline)
				   {
					// waitline makes this block run once per step; waitforsecond clears it one
					// second later.
					waitline=true;
					StartCoroutine("waitforsecond");
					// Marks the edge whose index equals hintPath[hintStep]. Earlier marks stay
					// set, so the hint builds up edge by edge.
					for(int i=0;i<pointA1.Length;i++)
					   {
						if(i==hintPath[hintStep])
	           				{hint_bool[i]=true;}
					    }						   
				   }
				   	for(int j=0;j<pointA1.Length;j++)
				      {
						if(hint_bool[j])
						   {
							   h1.DrawLine(pointA1[j], pointB1[j], Color.blue, thickness);
						   }
			          }
			}
			 for(int i = 0; i < AvailablePath.GetLength(0); i++)
		       {
					GUI.DrawTexture(rect11[i], point1_blue);
			   }
       }
	// While a hint step is pending, the rest of OnGUI is skipped, so no board, buttons or overlays
	// are drawn or hit-tested. Once waitline clears, hintPlaying is turned off, which also lets
	// Update's countdown resume.
	if(waitline==true)//wait till all the line are not draw with intances
	   {
		return; /// will work in 2 update or ontick methods.
	   }
	else
	   {
		hintPlaying=false;
	   }

	GUI.skin=custom1;
	// The same rect is used for the invisible button below, so the button covers the timer art
	// exactly.
	GUI.DrawTexture(new Rect(Screen.width*0.8f,Screen.height*0.12f,Screen.width*timer_bg[0].width/480f,Screen.height*timer_bg[0].height/800f),timer_bg[timerFrame]);
	if(canFreezeTimer)
	   {
		// A press counts only after the start tap. Each branch toggles between running (frame 2)
		// and frozen (frame 1), then returns at once, skipping the rest of this OnGUI pass.
		if(GUI.Button(new Rect(Screen.width*0.8f,Screen.height*0.12f,Screen.width*timer_bg[0].width/480f,Screen.height*timer_bg[0].height/800f), string.Empty) && isButton) 
			{				
			// With no freezes left, the toggle works only on a level where a freeze was already
			// spent.
			if(PIDtimer==0)
			   {
				if(dontusetimeragain1[MainScene.level4-1]==1) 						//if already used timer checkcondition
					{					
					if(timerFrame==1){timerFrozen=false;timerFrame=2;return;}
					else if(timerFrame==2){timerFrozen=true;timerFrame=1;return;}
					}			   
			   }
			else if(PIDtimer>0 && PIDtimer<1000)
			   {
				// The first use on a level costs one freeze, and later toggles there are free. For
				// example, PIDtimer 3 becomes 2, the level's entry becomes 1, and the count is
				// saved to prefs and to ID11.txt in both storage folders.
				if(dontusetimeragain1[MainScene.level4-1]==0) 						//if timer is not used
					{
					PIDtimer=PIDtimer-1;
					dontusetimeragain1[MainScene.level4-1]=dontusetimeragain1[MainScene.level4-1]+1;
					PlayerPrefsX.SetIntArray("dontusetimeragain2",dontusetimeragain1);
					PlayerPrefs.SetInt("counttimer",PIDtimer);
					savestate(PIDtimer.ToString(),11);
					}
				if(timerFrame==1){timerFrozen=false;timerFrame=2;return;}
				else if(timerFrame==2){timerFrozen=true;timerFrame=1;return;}				
			   }
			else if(PIDtimer==1000)
			   {
				if(timerFrame==1){timerFrozen=false;timerFrame=2;return;}
				else if(timerFrame==2){timerFrozen=true;timerFrame=1;return;}				
			   }				
		   }
	   }
	else if(!canFreezeTimer)
	   {
		timerFrozen=false;
		timerFrame=0;
	   }	
	// Redraws every edge fixed by tracing on each pass; IMGUI keeps nothing between events.
	for(int i = 0; i < pointA1.Length; i++)//draw line to connect touch circle
	   {
		if(line_bool[i])
		    {
			h1.DrawLine(pointA1[i], pointB1[i], Color.blue, thickness);
			}	
	   }
	
	// Before the path starts, a touch within 1.5 vertex units either side of a dot's rect corner
	// starts it there. For example, with vertexWidth 60 and a dot at x 300, any tx from 210 to 390
	// hits. The loop does not stop at the first hit, so where zones overlap the highest index
	// wins.
	if(!isEndPoint)
	   {
		for(int i = 0; i < AvailablePath.GetLength(0); i++)//level start point must be within touch point
		   {
			if((tx >= (rect11[i].x - vertexWidth -  vertexWidth/2)  && tx <= (rect11[i].x + vertexWidth +  vertexWidth/2)) && 
				(ty >= (rect11[i].y -  vertexHeight -  vertexHeight/2)) && (ty <= (rect11[i].y +  vertexHeight +  vertexHeight/2)))
			   { 
				audio.PlayOneShot(click);
				if(vib==1)
				{
					Handheld.Vibrate();
				}
				
				currentVertex = i; vertex_bool[i] = true; 
				isEndPoint=true; 								
				isReplay=true;								
				// Path points are the rect corner plus dtd's vertex offset; the edge search below
				// compares them exactly with pointA1/pointB1.
				start.x = rect11[i].x+ dtd.vertexWidth; start.y = rect11[i].y + dtd.vertexHeight;
				currentPoint.x = rect11[i].x + dtd.vertexWidth; currentPoint.y = rect11[i].y +  dtd.vertexHeight;
				
			   }
		   }
	   }
	else
	   {
		// When extending the path, the x window is uneven: from half a unit left of the rect to
		// 1.5 units right, while y keeps ±1.5. For a dot at x 300 with width 60, that gives 270 to
		// 390.
		for(int i = 0; i < AvailablePath.GetLength(0); i++)//line end point will be permited within this point range
		   {
			if( ( tx >= (rect11[i].x -  vertexWidth/2)  && tx <= (rect11[i].x + vertexWidth +  vertexWidth/2) ) && 
				(ty >= (rect11[i].y - vertexHeight -  vertexHeight/2)) && (ty <= (rect11[i].y +  vertexHeight +  vertexHeight/2)))
			   { 
				// AvailablePath is an adjacency matrix of the remaining edges: 1 means the edge
				// from currentVertex to i is still untraced. Both [a,b] and [b,a] are cleared so the
				// edge can't be traced again from the other end.
				if(AvailablePath[currentVertex, i] == 1)
				   {
					AvailablePath[currentVertex, i] = 0; AvailablePath[i, currentVertex] = 0; 
					audio.PlayOneShot(click);
					if(vib==1)
					{
						Handheld.Vibrate();
					}
					vertex_bool[i] = true; isReplay=true;
					// The touched dot becomes the tip, and start is taken from the previous
					// vertex, so start→end is the edge just traced.
					currentPoint.x = end.x = rect11[i].x + dtd.vertexWidth; currentPoint.y = end.y = rect11[i].y + dtd.vertexHeight;
					
					start.x = rect11[currentVertex].x + dtd.vertexWidth; 
					start.y = rect11[currentVertex].y + dtd.vertexHeight;
	
					// currentVertex moves only after start has been read from its old value.
					currentVertex = i;
						// Runs after the edge is cleared, so tracing the last edge completes the
						// level. Below level 100 the standard overlay (isButton3 false) is chosen;
						// at level 100 the replay/menu overlay is chosen.
						if(levelCompleted())
						   {
							if(MainScene.level4<100)
							   {
								GameComplete = true;
								isButton3 = false;
								isReplay=false;							   
							   }
							else{	    //>=100 lvl
								GameComplete = true;
								isButton3 = true;
								LevelCom = true;							    
							   }
						   }
					// Finds the listed edge equal to start→end in either direction and marks it to
					// stay drawn.
					for(int j=0; j < pointA1.Length; j++)
					   {
							//if return again that line will be drawn permantly coz  the line restriction will be removoed.						
							if((start.x==pointA1[j].x && start.y==pointA1[j].y && end.x==pointB1[j].x 
								&& end.y==pointB1[j].y) || (start.x==pointB1[j].x  && 
								     start.y==pointB1[j].y && end.x==pointA1[j].x && end.y==pointA1[j].y))
							   { 		
								line_bool[j]=true; 						
							   }
						} 	
				   }
			   }
			else{
					// The pointer is outside this dot, so the rubber-band line runs from the path
					// tip to the pointer until the level is complete.
					move.x = tx; move.y = ty;
					if(!GameComplete)
					   {
						h1.DrawLine(currentPoint, move, Color.blue, thickness);
					   }		
					// Marks the last traced edge again, so it stays set even on passes where no
					// dot is hit.
					for(int j = 0; j < pointA1.Length; j++)//draw permanent lines
					   {	
						if((start.x==pointA1[j].x && start.y==pointA1[j].y && end.x==pointB1[j].x && 
							  end.y==pointB1[j].y) || (start.x==pointB1[j].x && start.y==pointB1[j].y && 
								  end.x==pointA1[j].x && end.y==pointA1[j].y))
						   {
							line_bool[j]=true;
						   }
					   } 		
				}
		   }
	   }
	


	// Touched dots are drawn blue and the others plain, over the lines drawn above.
	for(int i=0;i<AvailablePath.GetLength(0);i++)//draw touch rect area and avaible touch points
	   {
		if(!vertex_bool[i])
		   {
			GUI.DrawTexture(rect11[i], point1);
		   }
		else
		   {
			GUI.DrawTexture(rect11[i], point1_blue);
		   }
	   }

#region tap....

	// Until this circle is tapped, Update neither tracks the pointer nor counts down; the tap is
	// ignored while the info or hint overlay is open.
	if(!isButton)//drawing initial tap circle
	   {
		GUI.DrawTexture(new Rect(Screen.width*0.15f,Screen.height*0.41f,Screen.width* button_bg.width/480f,Screen.height* button_bg.height/800f), button_bg);
		if(GUI.Button(new Rect(Screen.width*0.19f,Screen.height*0.44f,Screen.width*tap[0].width/480f,Screen.height*tap[0].height/800f), string.Empty, custom1.customStyles[3]) && !ishint && !isinfo) 
		    {				
			    isButton = true;				
				System.GC.Collect();
		 	}
	   }

#endregion	
	
#region hint...

	// The top-left button returns to MainScene with SubModeIndex 4, the same as Escape.
	if(GUI.Button(new Rect(Screen.width*0.022f,Screen.height*0.003f,Screen.width*hint.width/480f,Screen.height*hint.height/800f), string.Empty, custom1.customStyles[37])) 
	    {
			PlayerPrefs.SetInt("SubModeIndex",4);
			Application.LoadLevel("MainScene");
		}

	GUI.skin=null;
	// custom3 with myfont2 styles the level number label; custom1 is restored right after.
	GUI.skin=custom3;
	custom3.label.font=myfont2;
	GUI.DrawTexture(reference, dtd.figure);
		
	GUI.DrawTexture(new Rect(Screen.width*0.22f,Screen.height*0.0001f,Screen.width*level_bg.width/480f,Screen.height*level_bg.height/800f),level_bg);
	GUI.Label(new Rect(Screen.width*0.33f,0,Screen.width*150/480f,Screen.height*75/800f), "Nivel " + MainScene.level4);
	
	GUI.skin=null;
	GUI.skin=custom1;
	// With no hints left and none spent on this level, the button only toggles the overlay,
	// setting ishint and isinfo together. A hint already paid for on this level replays at no
	// cost. With 1–999 left, the first use on a level costs one and is saved to prefs and
	// ID10.txt; 1000 plays without cost.
	if(GUI.Button(new Rect(Screen.width*0.78f,Screen.height*0.003f,Screen.width*hint.width/480f,Screen.height*hint.height/800f), string.Empty,custom1.customStyles[32])) 
	    {		
		if(savehint==0) 							//if hint is 0
			{			
			if(dontusehintagain1[MainScene.level4-1]==0) 						//if already used hint is 0
				{				
				if (!ishint)
					{
						ishint=true;
						isinfo=true;					
						return;
					}
				else if(ishint)
					{	
						ishint=false;
						isinfo=false;				
						return;
					}								
				}				
			else if(dontusehintagain1[MainScene.level4-1]==1) 						//if already used hint is 1
				{				
				ishint=false;
				// Usehint clears earlier hint edges and restarts at step 0.
				Usehint();
				hintPlaying=true;
				}			
			}		
		else if(savehint>0 &&savehint<1000)
			{				
			ishint=false;		
			Usehint();	
			hintPlaying=true;
			if(dontusehintagain1[MainScene.level4-1]==0) 						//if hint is not used
				{
				savehint=savehint-1;
				dontusehintagain1[MainScene.level4-1]=dontusehintagain1[MainScene.level4-1]+1;
				PlayerPrefsX.SetIntArray("dontusehintagain4",dontusehintagain1);
				PlayerPrefs.SetInt("counthint",savehint);
				savestate(savehint.ToString(),10);
				}			
			}
		else if(savehint==1000)
			{			
			ishint=false;			
			Usehint();			
			hintPlaying=true;			
			}			
		}
	
	// The info button toggles both overlay flags together and returns at once.
	if(GUI.Button(new Rect(Screen.width*0.78f,Screen.height*0.82f,Screen.width*info.width/480f,Screen.height*info.height/800f), string.Empty,custom1.customStyles[31])) 
	    {	
		if (!isinfo)
			{
				isinfo=true;
				ishint=true;					
				return;
			}
		else if(isinfo)
			{	
				isinfo=false;
				ishint=false;				
				return;
			}
		}	

#endregion
	
	
	// Completion at level 100: only replay and main menu are offered. A due prompt keeps these
	// buttons disabled.
	if(GameComplete && isButton3)
	    {
		if((showPrompts==1 && JalvonixEngineData.FileType=="1") || showPrompts==2 || showPrompts==3){
			GUI.enabled = false;
		}else{
			GUI.enabled = true;
		}
		
		GUI.DrawTexture(new Rect(0,0, Screen.width, Screen.height), trans_bg);
		GUI.DrawTexture(new Rect(Screen.width*0.01f,Screen.height*0.15f,Screen.width*well_done.width/480f,Screen.height*well_done.height/800f), well_done);


		
		
		// Each button is rotated -15° about its own centre. GUI.matrix is saved and restored so
		// the rotation does not carry over to later controls.
		Matrix4x4 m3 = GUI.matrix;
		GUIUtility.RotateAroundPivot(-15f, new Vector2(Screen.width*0.76f+Screen.width*replay.width/480f*0.5f,Screen.height*0.45f+Screen.height*replay.height/800f*0.5f));
		if(GUI.Button(new Rect(Screen.width*0.76f,Screen.height*0.45f,
								 Screen.width*replay.width/480f,Screen.height*replay.height/800f), string.Empty,custom1.customStyles[4])) 
		    { 						
			    	audio.Stop();
				    // Every replay, next or retry advances the full-screen ad level counter; when
				    // it reaches one below FullAds_Level, dontcall1 is reset to 0.
				    JalvonixEngineData.temp_FullAds_Level ++;
					if(JalvonixEngineData.temp_FullAds_Level == JalvonixEngineData.FullAds_Level-1)
					  {
						PlayerPrefs.SetInt("dontcall1",0);
					  }
				    Reset();					
					wait_timer_counter();			
					if(vib==1)
					{
						Handheld.Vibrate();
					}
					// Makes the end of OnGUI reload this scene once the ad flags allow it.
					fulladslevel=true;
			 }
		GUI.matrix = m3;
		
		Matrix4x4 m2 = GUI.matrix;
		GUIUtility.RotateAroundPivot(-15f, new Vector2(main_menurect.x + main_menurect.width * 0.5f,
		                                                              main_menurect.y + main_menurect.height * 0.5f));
		if(GUI.Button(main_menurect, string.Empty,custom1.customStyles[28])) 
		    {
				PlayerPrefs.SetInt("SubModeIndex",4);				
				Application.LoadLevel("MainScene");
			}	
		GUI.matrix = m2;
		
		
	   	
	   }
	// Normal completion below level 100, with menu, replay and either next or unlock.
	if(GameComplete && !isButton3)
	   {
		if((showPrompts==1 && JalvonixEngineData.FileType=="1") || showPrompts==2 || showPrompts==3){
			GUI.enabled = false;
		}else{
			GUI.enabled = true;
		}
		GUI.DrawTexture(new Rect(0,0, Screen.width, Screen.height), trans_bg);
		// nextLocked swaps the well-done art for the unlock prompt.
		if(!nextLocked)
		   {
			GUI.DrawTexture(new Rect(Screen.width*0.02f,Screen.height*0.16f,Screen.width*well_done.width/480f,
			                         Screen.height*well_done.height/800f), well_done);
		   }
		else
		   {
			GUI.DrawTexture(new Rect(Screen.width*0.02f,Screen.height*0.2f,Screen.width*UnlockPrompt.width/480f,Screen.height*UnlockPrompt.height/800f), UnlockPrompt);
		   }
		Matrix4x4 m2 = GUI.matrix;
		GUIUtility.RotateAroundPivot(-15f, new Vector2(main_menurect.x + main_menurect.width * 0.5f,
		                                                              main_menurect.y + main_menurect.height * 0.5f));
		if(GUI.Button(main_menurect, string.Empty,custom1.customStyles[28])) 
		    {
				PlayerPrefs.SetInt("SubModeIndex",4);				
				Application.LoadLevel("MainScene");
			}

		GUI.matrix = m2;
		
		
		Matrix4x4 m = GUI.matrix;
		GUIUtility.RotateAroundPivot(-15f, new Vector2(Screen.width*0.48f+Screen.width*replay.width/480f*0.5f,Screen.height*0.51f+Screen.height*replay.height/800f*0.5f));	
		if(GUI.Button(new Rect(Screen.width*0.48f,Screen.height*0.51f,Screen.width*replay.width/480f,Screen.height*replay.height/800f), string.Empty,custom1.customStyles[4])) 
		{ 						
			    	audio.Stop();
					// Sets the exact flag pair the reload check at the end of OnGUI waits for, so
					// this replay reloads the scene unless a later step in the same pass changes
					// it.
					JalvonixEngineData.isSkip = 1;
					JalvonixEngineData.isShow = 2;
				    JalvonixEngineData.temp_FullAds_Level ++;
					if(JalvonixEngineData.temp_FullAds_Level == JalvonixEngineData.FullAds_Level-1)
					  {
						PlayerPrefs.SetInt("dontcall1",0);
					  }
				    Reset();
					
					wait_timer_counter();			
					if(vib==1)
					{
						Handheld.Vibrate();
					}
					fulladslevel=true;
			 }
       GUI.matrix = m;
					
		Matrix4x4 m1 = GUI.matrix;
		GUIUtility.RotateAroundPivot(-15f, new Vector2(Screen.width*0.72f+Screen.width*go_for_next.width/480f*0.5f,Screen.height*0.46f+Screen.height*go_for_next.height/800f*0.5f));		
		if(!nextLocked)
		   {
			if(GUI.Button(new Rect(Screen.width*0.72f,Screen.height*0.46f,Screen.width*go_for_next.width/480f,Screen.height*go_for_next.height/800f), string.Empty,custom1.customStyles[5])) 
		    { 
				audio.Stop();
				JalvonixEngineData.temp_FullAds_Level ++;
				if(JalvonixEngineData.temp_FullAds_Level == JalvonixEngineData.FullAds_Level-1)
				  {
					PlayerPrefs.SetInt("dontcall1",0);
				  }
				
				wait_timer_counter();			
				if(vib==1)
				{
					Handheld.Vibrate();
				}
				
				// Moves to the next level in place: the level number is raised first because
				// fetchLevelData reads MainScene.level4. Levelcompl clears the round, and its
				// timer of 30 is then replaced by dtd.timer.
				MainScene.level4++;
				Levelcompl();
				fetchLevelData();
				fulladslevel=true;
			}
		   }
		else
		   {
			if(GUI.Button(new Rect(Screen.width*0.72f,Screen.height*0.46f,
			                         Screen.width*UnlockButton.width/480f,Screen.height*UnlockButton.height/800f), string.Empty,custom1.customStyles[36])) 
		    {
				audio.Stop();
				if(vib==1)
				{
					Handheld.Vibrate();
				}				
				// A locked next level sends the player to the InApp scene instead.
				Application.LoadLevel("InApp");
			}
		   }
		GUI.matrix = m1;
	   }
	   
	// At zero time isReplay is forced true, so the fail check below fires even if no dot was
	// touched.
	if(timer==0 && !LevelCom){LevelCom=false;isReplay=true;}
	// Checked on release or at zero time: a path that was started but not finished fails when the
	// finger lifts.
	if(Input.GetMouseButtonUp(0) || timer ==0)
	    {

			if(!LevelCom && isReplay==true)
			   {
				// Both flags keep the fail dialog and the attempt count from firing again on every
				// GUI event. Reset and Levelcompl clear the dialog flag for a replay or next level in
				// place; only the scene reload clears the attempt flag.
				if(!isreplaydialogcalled)
					{
					getReplayDialog();
					isreplaydialogcalled=true;
					}
				if(!stopattemptcounter)
				     {
					// Attempts are counted only until the level's first clear.
					if(clearedOnce[MainScene.level4-1] == 0)
					   {
					 	attempts[MainScene.level4-1]=attempts[MainScene.level4-1]+1;
						PlayerPrefsX.SetIntArray("LEVEL4ATMPT",attempts);
						stopattemptcounter=true;					
						}
					}					
			   }
			
			if(LevelCom && isButton3)
			    {
				 getWellDoneReplay();			   
			    }  
		}	
		
	// Fail overlay. It turns GUI.enabled back on because isButton2 disabled controls earlier in
	// the pass.
	if(isButton2)
	   {
		GUI.enabled = true;
		GUI.DrawTexture(new Rect(0,0, Screen.width, Screen.height), trans_bg);
		GUI.DrawTexture(new Rect(Screen.width*0.01f,Screen.height*0.15f,
		                         Screen.width*level_fail.width/480f,Screen.height*level_fail.height/800f), level_fail);
		
		Matrix4x4 m3 = GUI.matrix;
		GUIUtility.RotateAroundPivot(-15f, new Vector2(Screen.width*0.76f+Screen.width*replay.width/480f*0.5f,Screen.height*0.45f+Screen.height*replay.height/800f*0.5f));
		if(GUI.Button(new Rect(Screen.width*0.76f,Screen.height*0.45f,
								 Screen.width*replay.width/480f,Screen.height*replay.height/800f), string.Empty,custom1.customStyles[4])) 
		    { 			
					    	audio.Stop();
				    JalvonixEngineData.temp_FullAds_Level ++;
					if(JalvonixEngineData.temp_FullAds_Level == JalvonixEngineData.FullAds_Level-1)
					  {
						PlayerPrefs.SetInt("dontcall1",0);
					  }
					
					wait_timer_counter();			
					if(vib==1)
					{
						Handheld.Vibrate();
					}
				    // isButton2 is cleared after Reset so the board becomes live again; isButton
				    // is left true, so play resumes without another start tap.
				    Reset(); isButton2 = false;
					fulladslevel=true;
		    }	
		GUI.matrix = m3;
		
		Matrix4x4 m1 = GUI.matrix;
		
		GUIUtility.RotateAroundPivot(-15f, new Vector2(main_menurect.x + main_menurect.width * 0.5f,
		                                                              main_menurect.y + main_menurect.height * 0.5f));
		if(GUI.Button(main_menurect, string.Empty,custom1.customStyles[28])) 
		    {
				PlayerPrefs.SetInt("SubModeIndex",4);				
				Application.LoadLevel("MainScene");
			}	
		GUI.matrix = m1;

	   }	
	   
	custom1.label.font=myfont;
	// The timer label is drawn last over the timer art, in myfont.
	GUI.Label(new Rect(Screen.width*0.78f,Screen.height*0.14f,Screen.width*100/480f, Screen.height*50/800f), timer.ToString());

	// Reloading the scene rebuilds every field through Start, including countdownPending and
	// stopattemptcounter, which only a reload resets.
	if(fulladslevel)//call fulladslevel
	    {
		   if(JalvonixEngineData.isSkip == 1 &&JalvonixEngineData.isShow==2)
		       {
				fulladslevel=false;
				Application.LoadLevel("deadlydots");
		       }
	    }	
	    
	// Info overlay with a store button leading to the InApp scene.
	if(ishint || isinfo )
	   {
		GUI.enabled = true;
		GUI.DrawTexture(new Rect(0,0,Screen.width*trans_bg.width/480f,Screen.height*trans_bg.height/800f), trans_bg);
		GUI.DrawTexture(new Rect(Screen.width*0.1f,Screen.height*0.32f,Screen.width*summary.width/480f,
		                         Screen.height*summary.height/800f), summary);
		 if(GUI.Button(new Rect(Screen.width*0.3f,Screen.height*0.58f,Screen.width*unlock.width/480f,Screen.height*unlock.height/800f), string.Empty,custom1.customStyles[33]))
		    {
			Application.LoadLevel("InApp");
		    }
		
		// For each of freezes and hints, index 0 of the art array is drawn when the count is 1000,
		// and index 1 is drawn together with the number otherwise.
		if(PIDtimer==1000 && savehint!=1000)
		   {
			GUI.DrawTexture(new Rect(Screen.width*0.12f,Screen.height*0.42f,Screen.width*stop_timer_ul[0].width/480f,
			                         Screen.height*stop_timer_ul[0].height/800f), stop_timer_ul[0]);
			GUI.DrawTexture(new Rect(Screen.width*0.12f,Screen.height*0.5f,
			                         Screen.width*hints_left_ul[0].width/480f,Screen.height*hints_left_ul[0].height/800f), hints_left_ul[1]);
			
			GUI.Label(new Rect(hintx,hinty,150,100),savehint.ToString());
		   }
		else if(PIDtimer!=1000 && savehint==1000)
		   {
			GUI.DrawTexture(new Rect(Screen.width*0.12f,Screen.height*0.42f,Screen.width*stop_timer_ul[0].width/480f,
			                         Screen.height*stop_timer_ul[0].height/800f), stop_timer_ul[1]);
			GUI.DrawTexture(new Rect(Screen.width*0.12f,Screen.height*0.5f,
			                         Screen.width*hints_left_ul[0].width/480f,Screen.height*hints_left_ul[0].height/800f), hints_left_ul[0]);			
			GUI.Label(new Rect(hintx,timey,150,100),PIDtimer.ToString());			
		   }
		else if(PIDtimer==1000 && savehint==1000)
		   {
			GUI.DrawTexture(new Rect(Screen.width*0.12f,Screen.height*0.42f,Screen.width*stop_timer_ul[0].width/480f,
			                         Screen.height*stop_timer_ul[0].height/800f), stop_timer_ul[0]);
			GUI.DrawTexture(new Rect(Screen.width*0.12f,Screen.height*0.5f,
			                         Screen.width*hints_left_ul[0].width/480f,Screen.height*hints_left_ul[0].height/800f), hints_left_ul[0]);						
		   }
		else if(PIDtimer==0 ||PIDtimer!=0 ||savehint==0 ||savehint!=0)
		   {		
			GUI.DrawTexture(new Rect(Screen.width*0.12f,Screen.height*0.42f,Screen.width*stop_timer_ul[0].width/480f,
			                         Screen.height*stop_timer_ul[0].height/800f), stop_timer_ul[1]);
			GUI.Label(new Rect(hintx,timey,150,100),PIDtimer.ToString());						
			GUI.DrawTexture(new Rect(Screen.width*0.12f,Screen.height*0.5f,
			                         Screen.width*hints_left_ul[0].width/480f,Screen.height*hints_left_ul[0].height/800f), hints_left_ul[1]);			
			GUI.Label(new Rect(hintx,hinty,150,100),savehint.ToString());			
		   }		
		
	   }
	   
	// The info button is drawn again with GUI enabled so it can close the overlay, because the
	// first copy was drawn while the overlay flags kept controls disabled.
	if(ishint || isinfo)
	   {
		if(!GameComplete)
		   {
			if(!isButton2)
			   {				
				GUI.enabled = true;
				
				if(GUI.Button(new Rect(Screen.width*0.78f,Screen.height*0.82f,Screen.width*info.width/480f,Screen.height*info.height/800f), string.Empty,custom1.customStyles[31])) 
				    {	
					if (!isinfo)
						{
							isinfo=true;
							ishint=true;					
							return;
						}
					else if(isinfo)
						{	
							isinfo=false;
							ishint=false;				
							return;
						}
				   }
			   }
		   }
	  }	  
	   
 GUI.skin = null;

	// When the ad level counter equals a nonzero FullAds_Level and isShow is 2, the state switches
	// to showing (isShow 3, isSkip 0), and the ad GUI is drawn while the level time allows.
	if(JalvonixEngineData.showFullAds == 1){
	   if((JalvonixEngineData.FullAds_Level != 0) && (JalvonixEngineData.temp_FullAds_Level == JalvonixEngineData.FullAds_Level) && JalvonixEngineData.isShow == 2){
		   JalvonixEngineData.isShow = 3;
		   JalvonixEngineData.isSkip = 0;
	   }	
	   if((JalvonixEngineData.isSkip == 0 & JalvonixEngineData.isShow ==3) & (JalvonixEngineData.temp_FullAds_LevelTime <= JalvonixEngineData.FullAds_LevelTime))	{
			if(showPrompts!=1 || showPrompts!=2 || showPrompts!=3){
				JalvonixEngineData.ongui();
			}
		}
	}
	
   // Footer, prompts and wait timer come last so they are drawn over everything else.
   ServerAds.footer_ongui();	
   promptgui();
   show_wait_timer_gui();
}

	/// <summary>
	/// Counts level transitions toward the wait-timer limit. Below the limit it increments the
	/// counter and sets isSkip 1 and isShow 2; on reaching the limit with no ad showing it also
	/// sets showWaitTimerValue, which blocks Escape. With a limit of 3 and a counter at 2, one call
	/// raises it to 3 and sets the flag.
	/// </summary>
	void wait_timer_counter(){
		if(JalvonixEngineData.showWaitTimer == 1){
			if(JalvonixEngineData.temp_WaitTimer_Counter < JalvonixEngineData.WaitTimer_Counter){
				JalvonixEngineData.temp_WaitTimer_Counter++;	
				JalvonixEngineData.isSkip=1;
				JalvonixEngineData.isShow=2;
			}
			if(JalvonixEngineData.isShow != 3  &&  JalvonixEngineData.temp_WaitTimer_Counter == JalvonixEngineData.WaitTimer_Counter && JalvonixEngineData.WaitTimer_Counter !=0)
				{
					if(showPrompts!=1 || showPrompts!=2 || showPrompts!=3){
						JalvonixEngineData.isSkip=1;
						JalvonixEngineData.isShow=2;
						JalvonixEngineData.showWaitTimerValue=true;
					}
			}
		}
	}

	/// <summary>
	/// Draws the wait-timer screen only when the counter has reached its nonzero limit and isShow
	/// is 2.
	/// </summary>
	void show_wait_timer_gui()
	   {
		if((JalvonixEngineData.showWaitTimer == 1) && (JalvonixEngineData.WaitTimer_Counter != 0) && (JalvonixEngineData.temp_WaitTimer_Counter == JalvonixEngineData.WaitTimer_Counter) && (JalvonixEngineData.isShow == 2)){
			if(showPrompts!=1 || showPrompts!=2 || showPrompts!=3){
				if(JalvonixEngineData.isShow != 3){
					JalvonixEngineData.wait_timer_gui();
				}
			}
		}
	   }

	
	/// <summary>
	/// Restores the current level for a replay: timer and graph are copied again from dtd, flags
	/// are cleared, and the path points move to -100. isButton, isButton2, hintStep and hintPlaying
	/// are left unchanged.
	/// </summary>
	public void Reset()//called for next level or for a same level
	{	//undos for a sake level
		timer=dtd.timer;
		  GameComplete = false; LevelCom = false;	 
		for(int i=0; i < vertex_bool.Length; i++) { vertex_bool[i] = false;}
		for(int i=0; i < line_bool.Length; i++) { line_bool[i] = false;}
		isEndPoint = false;
		ishint=false;
		isinfo=false;
		isReplay=false;isreplaydialogcalled=false;
		currentVertex = 0; tx = -100; ty = -100; MouseUp=false;
		currentPoint.x = -100; currentPoint.y=-100;
		start.x = -100; start.y=-100;
		move.x = -100; move.y=-100;
		end.x = -100; end.y=-100;
		for(int i = 0; i < AvailablePath.GetLength(0); i++)
		{
			for(int j = 0; j < AvailablePath.GetLength(1); j++)
			{
				AvailablePath[i,j] = dtd.AvailablePath[i,j];
			}
		}
	}
	
	/// <summary>
	/// Clears round state before the next level. It does not reload AvailablePath or the flag
	/// arrays, so fetchLevelData must follow. Unlike Reset it clears isButton, so the start tap is
	/// needed again.
	/// </summary>
	public void Levelcompl()
	{
		GameComplete = false; LevelCom = false;
		isButton2=false;isReplay=false;
		isEndPoint=false;
		currentVertex = 0; tx = -100; ty = -100; MouseUp=false;
		currentPoint.x=-100;currentPoint.y=-100;start.x=-100;start.y=-100;
		move.x=-100;move.y=-100;end.x=-100;end.y=-100;
		isButton = false;timer=30;isButton3 = false;
		
		hintStep=0;hintPlaying=false;isreplaydialogcalled=false;
	}
						
	/// <summary>
	/// Opens the fail overlay. Clearing isReplay stops the release check from reopening it on every
	/// later event.
	/// </summary>
	private void getReplayDialog()
	{
		audio.Stop();
		audio.PlayOneShot(lose); 
		isReplay = false;isButton2 = true; 
	}		
			
	private void getWellDoneReplay()
	{		
	}

	/// <summary>
	/// Clears earlier hint edges and restarts at step 0; OnGUI then reveals one hintPath entry per
	/// second.
	/// </summary>
	private void Usehint()//called when hint is used
	{
		for(int i=0; i < hint_bool.Length; i++) { hint_bool[i] = false;}
		hintStep=0;
		hintPlaying=true; // will work in 2 update call or tick method.
	}

	/// <summary>
	/// Calls the dtd loader matching MainScene.level4 from 1 to 100; any other value calls none and
	/// leaves dtd as it was.
	/// </summary>
	private void handleLevelMenu()
	{
		System.GC.Collect();
		if (MainScene.level4 == 1) { dtd.getLevelOneData(); } 
		else if (MainScene.level4 == 2) {
		dtd.getLevelTwoData(); } 
		else if (MainScene.level4 == 3) { dtd.getLevelThreeData(); } 
		else if ( MainScene.level4 == 4) { dtd.getLevelFourData(); } 
		else if ( MainScene.level4 == 5) 
		{ dtd.getLevelFiveData(); } 
		else if ( MainScene.level4 == 6) { dtd.getLevelSixData(); } 
		else if ( MainScene.level4 == 7) 
		{ dtd.getLevelSevenData(); } 
		else if ( MainScene.level4 == 8) { dtd.getLevelEightData(); }
		else if ( MainScene.level4 == 9) { dtd.getLevelNineData(); }
		else if ( MainScene.level4 == 10) { dtd.getLevelTenData(); }
	    else if ( MainScene.level4 == 11) { dtd.getLevelElevenData(); }
		else if ( MainScene.level4 == 12) { dtd.getLevelTwelveData(); }
		else if ( MainScene.level4 == 13) { dtd.getLevelThirteenData(); }
		else if ( MainScene.level4 == 14) { dtd.getLevelFourteenData(); }
		else if ( MainScene.level4 == 15) { dtd.getLevelFifteenData(); }
		else if ( MainScene.level4 == 16) { dtd.getLevelSixteenData(); }
		else if ( MainScene.level4 == 17) { dtd.getLevelSeventeenData(); }
		else if ( MainScene.level4 == 18) { dtd.getLevelEighteenData(); }
		else if ( MainScene.level4 == 19) { dtd.getLevelNineteenData(); }
		else if ( MainScene.level4 == 20) { dtd.getLevelTwentyData(); }
		else if ( MainScene.level4 == 21) { dtd.getLevelTwentyOneData(); }
		else if ( MainScene.level4 == 22) { dtd.getLevelTwentyTwoData(); }
		else if ( MainScene.level4 == 23) { dtd.getLevelTwentyThreeData(); }
		else if ( MainScene.level4 == 24) { dtd.getLevelTwentyFourData(); }
		else if ( MainScene.level4 == 25) { dtd.getLevelTwentyFiveData(); }
		else if ( MainScene.level4 == 26) { dtd.getLevelTwentySixData(); }
		else if ( MainScene.level4 == 27) { dtd.getLevelTwentySevenData(); }
		else if ( MainScene.level4 == 28) { dtd.getLevelTwentyEightData(); }
		else if ( MainScene.level4 == 29) { dtd.getLevelTwentyNineData(); }
		else if ( MainScene.level4 == 30) { dtd.getLevelThirtyData(); }
		else if ( MainScene.level4 == 31) { dtd.getLevelThirtyOneData(); }
		else if ( MainScene.level4 == 32) { dtd.getLevelThirtyTwoData(); }
		else if ( MainScene.level4 == 33) { dtd.getLevelThirtyThreeData(); }
		else if ( MainScene.level4 == 34) { dtd.getLevelThirtyFourData(); }
		else if ( MainScene.level4 == 35) { dtd.getLevelThirtyFiveData(); }
		else if ( MainScene.level4 == 36) { dtd.getLevelThirtySixData(); }
		else if ( MainScene.level4 == 37) { dtd.getLevelThirtySevenData(); }
		else if ( MainScene.level4 == 38) { dtd.getLevelThirtyEightData(); }
		else if ( MainScene.level4 == 39) { dtd.getLevelThirtyNineData(); }
		else if ( MainScene.level4 == 40) { dtd.getLevelFortyData(); }
		else if ( MainScene.level4 == 41) { dtd.getLevelFortyOneData(); }
		else if ( MainScene.level4 == 42) { dtd.getLevelFortyTwoData(); }
		else if ( MainScene.level4 == 43) { dtd.getLevelFortyThreeData(); }
		else if ( MainScene.level4 == 44) { dtd.getLevelFortyFourData(); }
		else if ( MainScene.level4 == 45) { dtd.getLevelFortyFiveData(); }
		else if ( MainScene.level4 == 46) { dtd.getLevelFortySixData(); }
		else if ( MainScene.level4 == 47) { dtd.getLevelFortySevenData(); }
		else if ( MainScene.level4 == 48) { dtd.getLevelFortyEightData(); }
		else if ( MainScene.level4 == 49) { dtd.getLevelFortyNineData(); }
		else if ( MainScene.level4 == 50) { dtd.getLevelFiftyData(); }
		else if ( MainScene.level4 == 51) { dtd.getLevelFiftyOneData(); }
		else if ( MainScene.level4 == 52) { dtd.getLevelFiftyTwoData(); }
		else if ( MainScene.level4 == 53) { dtd.getLevelFiftyThreeData(); }
		else if ( MainScene.level4 == 54) { dtd.getLevelFiftyFourData(); }
		else if ( MainScene.level4 == 55) { dtd.getLevelFiftyFiveData(); }
		else if ( MainScene.level4 == 56) { dtd.getLevelFiftySixData(); }
		else if ( MainScene.level4 == 57) { dtd.getLevelFiftySevenData(); }
		else if ( MainScene.level4 == 58) { dtd.getLevelFiftyEightData(); }
		else if ( MainScene.level4 == 59) { dtd.getLevelFiftyNineData(); }
		else if ( MainScene.level4 == 60) { dtd.getLevelSixtyData(); }
		else if ( MainScene.level4 == 61) { dtd.getLevelSixtyOneData(); }
		else if ( MainScene.level4 == 62) { dtd.getLevelSixtyTwoData(); }
		else if ( MainScene.level4 == 63) { dtd.getLevelSixtyThreeData(); }
		else if ( MainScene.level4 == 64) { dtd.getLevelSixtyFourData(); }
		else if ( MainScene.level4 == 65) { dtd.getLevelSixtyFiveData(); }
		else if ( MainScene.level4 == 66) { dtd.getLevelSixtySixData(); }
		else if ( MainScene.level4 == 67) { dtd.getLevelSixtySevenData(); }
		else if ( MainScene.level4 == 68) { dtd.getLevelSixtyEightData(); }
		else if ( MainScene.level4 == 69) { dtd.getLevelSixtyNineData(); }
		else if ( MainScene.level4 == 70) { dtd.getLevelSeventyData(); }
		else if ( MainScene.level4 == 71) { dtd.getLevelSeventyOneData(); }
		else if ( MainScene.level4 == 72) { dtd.getLevelSeventyTwoData(); }
		else if ( MainScene.level4 == 73) { dtd.getLevelSeventyThreeData(); }
		else if ( MainScene.level4 == 74) { dtd.getLevelSeventyFourData(); }
		else if ( MainScene.level4 == 75) { dtd.getLevelSeventyFiveData(); }
		else if ( MainScene.level4 == 76) { dtd.getLevelSeventySixData(); }
		else if ( MainScene.level4 == 77) { dtd.getLevelSeventySevenData(); }
		else if ( MainScene.level4 == 78) { dtd.getLevelSeventyEightData(); }
		else if ( MainScene.level4 == 79) { dtd.getLevelSeventyNineData(); }
		else if ( MainScene.level4 == 80) { dtd.getLevelEightyData(); }
		else if ( MainScene.level4 == 81) { dtd.getLevelEightyOneData(); }
		else if ( MainScene.level4 == 82) { dtd.getLevelEightyTwoData(); }
		else if ( MainScene.level4 == 83) { dtd.getLevelEightyThreeData(); }
		else if ( MainScene.level4 == 84) { dtd.getLevelEightyFourData(); }
		else if ( MainScene.level4 == 85) { dtd.getLevelEightyFiveData(); }
		else if ( MainScene.level4 == 86) { dtd.getLevelEightySixData(); }
		else if ( MainScene.level4 == 87) { dtd.getLevelEightySevenData(); }
		else if ( MainScene.level4 == 88) { dtd.getLevelEightyEightData(); }
		else if ( MainScene.level4 == 89) { dtd.getLevelEightyNineData(); }
		else if ( MainScene.level4 == 90) { dtd.getLevelNinetyData(); }
		else if ( MainScene.level4 == 91) { dtd.getLevelNinetyOneData(); }
		else if ( MainScene.level4 == 92) { dtd.getLevelNinetyTwoData(); }
		else if ( MainScene.level4 == 93) { dtd.getLevelNinetyThreeData(); }
		else if ( MainScene.level4 == 94) { dtd.getLevelNinetyFourData(); }
		else if ( MainScene.level4 == 95) { dtd.getLevelNinetyFiveData(); }
		else if ( MainScene.level4 == 96) { dtd.getLevelNinetySixData(); }
		else if ( MainScene.level4 == 97) { dtd.getLevelNinetySevenData(); }
		else if ( MainScene.level4 == 98) { dtd.getLevelNinetyEightData(); }
		else if ( MainScene.level4 == 99) { dtd.getLevelNinetyNineData(); }
		else if ( MainScene.level4 == 100) { dtd.getLevelHundredData(); }
	}
	
	/// <summary>
	/// Clears round state when the scene object is destroyed and asks Unity to unload assets
	/// nothing references.
	/// </summary>
	void OnDestroy()
	{
		Levelcompl();
		Reset();
		Resources.UnloadUnusedAssets();
		System.GC.Collect();	
	}
	/// <summary>
	/// Runs on every GUI pass. It reads the prompt flags again from prefs, then, once the level is
	/// complete, draws at most one prompt (buy, review or more apps) that has not been shown or
	/// declined, over a full background. Buy also needs FileType "1". While a prompt is drawn,
	/// isSkip is set to 1 and isShow to 2.
	/// </summary>
	private void promptgui(){	
			
		if(PlayerPrefs.HasKey("ShowPromptOnce"))//get prompt
			{
			   showPrompts=PlayerPrefs.GetInt("ShowPromptOnce");
			}
		
		if(PlayerPrefs.HasKey("BuyPromptshowOnce"))//get prompt
			{
			   BuyPromptshowOnce=PlayerPrefs.GetInt("BuyPromptshowOnce");
			}
		
		if(PlayerPrefs.HasKey("RevPromptshowOnce"))//get prompt
			{
			   RevPromptshowOnce=PlayerPrefs.GetInt("RevPromptshowOnce");
			}
		
		if(PlayerPrefs.HasKey("MorePromptshowOnce"))//get prompt
			{
			   MorePromptshowOnce=PlayerPrefs.GetInt("MorePromptshowOnce");
			}
				
		
		if(showPrompts==1  && GameComplete==true && BuypromptnotShow==0 && BuyPromptshowOnce==0 && JalvonixEngineData.FileType=="1")
			{
				JalvonixEngineData.isSkip = 1; 
				JalvonixEngineData.isShow = 2;
				GUI.DrawTexture(new Rect(0,0,Screen.width,Screen.height),JalvonixEngineData.Full_bg);
				obj_Allprompt.Buy_ongui();
		
			}
		else if(showPrompts==2 && GameComplete==true && RevpromptnotShow==0 && RevPromptshowOnce==0)
			{
				JalvonixEngineData.isSkip = 1; 
				JalvonixEngineData.isShow = 2;
				GUI.DrawTexture(new Rect(0,0,Screen.width,Screen.height),JalvonixEngineData.Full_bg);
				obj_Allprompt.ReviewApp_ongui();
			}
				
		else if(showPrompts==3 && GameComplete==true && MorepromptnotShow==0 && MorePromptshowOnce==0)
			{
				JalvonixEngineData.isSkip = 1; 
				JalvonixEngineData.isShow = 2;
				GUI.DrawTexture(new Rect(0,0,Screen.width,Screen.height),JalvonixEngineData.Full_bg);
				obj_Allprompt.MoreApp_ongui();
			}
	}
	
	/// <summary>
	/// Reads the prompt choice once per scene. If the chosen prompt was declined (its NotShow key
	/// is 1), ShowPromptOnce is saved as 4, which matches none of the three prompts. The prompt
	/// object is created only for values 1–3, and the start method of the chosen prompt runs.
	/// </summary>
	private void promptstart(){
		if(PlayerPrefs.HasKey("ShowPromptOnce"))//get prompt
			{
			   showPrompts=PlayerPrefs.GetInt("ShowPromptOnce");
			}
		if(PlayerPrefs.HasKey("BuyPromptNotShow"))//get prompt
			{
			   BuypromptnotShow=PlayerPrefs.GetInt("BuyPromptNotShow");
			}
		if(PlayerPrefs.HasKey("RevpromptnotShow"))//get prompt
			{
			   RevpromptnotShow=PlayerPrefs.GetInt("RevpromptnotShow");
			}
		if(PlayerPrefs.HasKey("MorepromptnotShow"))//get prompt
			{
			   MorepromptnotShow=PlayerPrefs.GetInt("MorepromptnotShow");
			}
		
		//offline mode...
		if(showPrompts==1 && PlayerPrefs.HasKey("BuyPromptNotShow") && PlayerPrefs.GetInt("BuyPromptNotShow")==1)
			{
			   showPrompts=4;
			   PlayerPrefs.SetInt("ShowPromptOnce",4);
			}
		if(showPrompts==2 && PlayerPrefs.HasKey("RevpromptnotShow") && PlayerPrefs.GetInt("RevpromptnotShow")==1)
			{
			   showPrompts=4;//4 for user to not to show again..
			   PlayerPrefs.SetInt("ShowPromptOnce",4);
			}			
		if(showPrompts==3 && PlayerPrefs.HasKey("MorepromptnotShow") && PlayerPrefs.GetInt("MorepromptnotShow")==1)
			 {
			   showPrompts=4;
			   PlayerPrefs.SetInt("ShowPromptOnce",4);
			 }
				
		if(showPrompts==1 || showPrompts==2 || showPrompts==3)
			{	
			  obj_Allprompt=new AllPrompts();
		    }
		
		if(showPrompts==1 && JalvonixEngineData.FileType=="1")
			{
			  obj_Allprompt.buyApp_Start();
		    }
		else if(showPrompts==2)
			{
			  obj_Allprompt.ReviewApp_Start();
		    }
		else if(showPrompts==3)
			{
			  obj_Allprompt.MoreApp_Start();
		    }
	}


 /// <summary>
 /// Writes the same value to ID&lt;sv&gt;.txt in both the persistent and the cache folder; hints
 /// use 10 and freezes use 11.
 /// </summary>
 private void savestate(string ID,int sv)
{
writeFile(Application.persistentDataPath, ID, sv);            
writeFile(Application.temporaryCachePath, ID, sv);            
}

 /// <summary>
 /// Maps save values 0–11 to ID0.txt through ID11.txt under dirPath and writes output as a single
 /// line; File.CreateText replaces any earlier content. Returns "path empty" for a null or empty
 /// path and "done" otherwise, even when save is outside 0–11 and nothing is written.
 /// </summary>
 private string writeFile (string dirPath, string output,int save)
  {
string result = string.Empty;
        
     if (dirPath != null && dirPath.Length > 0)
         {
          if(save==0)
              {
               if ( new FileInfo(dirPath + "/ID0.txt").Exists )
                  { // Delete the file if it exists.
                   File.Delete( dirPath + "/ID0.txt" );
                  }

               StreamWriter s0=File.CreateText(dirPath + "/ID0.txt");
               s0.WriteLine(output);
               s0.Close();
               }
         //1....
            else if(save==1)
               {
               StreamWriter s1=File.CreateText(dirPath + "/ID1.txt");
               s1.WriteLine(output);
               s1.Close();
               }
      //2....
              else if(save==2)
              {
               StreamWriter s2=File.CreateText(dirPath + "/ID2.txt");
               s2.WriteLine(output);
               s2.Close();
              }
      //3....
              else  if(save==3)
              {
              StreamWriter s3=File.CreateText(dirPath + "/ID3.txt");
               s3.WriteLine(output);
               s3.Close();
              }
      //4....
              else if(save==4)
              {
              StreamWriter s4=File.CreateText(dirPath + "/ID4.txt");
               s4.WriteLine(output);
               s4.Close();
              }
      //5....
              else if(save==5)
              {
              StreamWriter s5=File.CreateText(dirPath + "/ID5.txt");
               s5.WriteLine(output);
               s5.Close();
              }
      //6....
              else if(save==6)
              {
               StreamWriter s6=File.CreateText(dirPath + "/ID6.txt");
               s6.WriteLine(output);
               s6.Close();
              }
      //7....
              else if(save==7)
              {
               StreamWriter s7=File.CreateText(dirPath + "/ID7.txt");
               s7.WriteLine(output);
               s7.Close();
              }
      //8....
              else if(save==8)
              {
               StreamWriter s8=File.CreateText(dirPath + "/ID8.txt");
               s8.WriteLine(output);
               s8.Close();
              }
      //9....
              else if(save==9)
              {
               StreamWriter s9=File.CreateText(dirPath + "/ID9.txt");
               s9.WriteLine(output);
               s9.Close();
              }
               else if(save==10)
              {
               if ( new FileInfo(dirPath + "/ID10.txt").Exists )
                  { // Delete the file if it exists.
                   File.Delete( dirPath + "/ID10.txt" );
                  }

               StreamWriter s10=File.CreateText(dirPath + "/ID10.txt");
               s10.WriteLine(output);
               s10.Close();
               }
               else if(save==11)
              {
               if ( new FileInfo(dirPath + "/ID11.txt").Exists )
                  { // Delete the file if it exists.
                   File.Delete( dirPath + "/ID11.txt" );
                  }

               StreamWriter s11=File.CreateText(dirPath + "/ID11.txt");
               s11.WriteLine(output);
               s11.Close();
               }
              result = "done";
            }      
        else{ result = "path empty";}
        return result;
  }	
  
}
