/*
 * Runs a level-select menu with Unity's immediate-mode GUI. Start restores saved settings, writes
 * default lock and attempt arrays to PlayerPrefs for any submode that has none, lays out 100 tile
 * rectangles and picks fonts by screen width. Each OnGUI pass then chooses one of three paths from
 * JalvonixEngineData.Setmessage and firsttime: a blocking message window, a disabled menu under
 * the upgrade screen, or the live menu with its ad and broadcast overlays. Taps on tabs and tiles
 * change submodeindex, reload that submode's arrays and advance the shared counters in
 * JalvonixEngineData that decide when an ad or broadcast takes over the screen.
 */
using UnityEngine;
using System.Collections;
using System;

/// <summary>
/// Level-select menu. It draws a scrollable grid of 100 levels for the current sub-mode, a header
/// with mode and sub-mode tabs, a footer, reset and exit prompts and an options overlay. On top of
/// these it layers full-screen ads, broadcasts, a server message window and an upgrade screen, all
/// driven by state in JalvonixEngineData.
/// </summary>
public class MainScene:MonoBehaviour
{
	/// <summary>
	/// Static 1-based level number last picked in submode 1. LoadLevelWise writes a+1 here just
	/// before it loads a scene, and a static field keeps its value across the scene change. level2
	/// to level6 do the same for submodes 2 to 6.
	/// </summary>
	public static int level1 = 1;
	public static int level2 = 1;
	public static int level3 = 1;
	public static int level4 = 1;
	public static int level5 = 1;
	public static int level6 = 1;
	
	//for background
	public Texture background;
	
	//for home page
	public Texture Header;
	/// <summary>
	/// The pixel size of setting_header_1, scaled from the 480 by 800 reference, sizes every header
	/// icon, its click area and the close button of the options overlay.
	/// </summary>
	public Texture setting_header_1;
	public Texture Beginner1;
	public Texture Challenger1;
	public Texture Master1;
	public Texture Header_Button1;
	public Texture Warm_Up_1;
	public Texture Warm_Up_Timer1;
	/// <summary>
	/// The pixel size of Level_BG sets the width and height of every grid tile in setlevelposition.
	/// It must be assigned before Start runs, because Start builds the tiles from it.
	/// </summary>
	public Texture Level_BG;
	public Texture Footer;
	public Texture Back1;
	
	/// <summary>
	/// Screen rectangles of the 100 level tiles in scroll-view content coordinates, laid out as 20
	/// rows of 5. They are built once in Start, so the tiles stay where they are if the screen size
	/// changes later.
	/// </summary>
	private Rect[] warmup;
	

		/// <summary>
		/// Skin that Header_Options, Level_Options, the prompts and the options overlay look up by
		/// customStyles index. The indices reach at least 28, so the asset needs that many custom
		/// styles.
		/// </summary>
		public GUISkin  guiskin;
		
	/// <summary>
	/// Scroll offset of the level grid. GUI.BeginScrollView writes it, and checkscrolling then
	/// overwrites y with its own touch and coast motion.
	/// </summary>
	private Vector2 scrollPos;
	/// <summary>
	/// Inspector tuning for checkscrolling: marginSpringiness scales the push back past a scroll
	/// limit, touchSpeed multiplies finger travel, and coastSpeed sets how fast a flick's leftover
	/// speed decays to zero.
	/// </summary>
	public float marginSpringiness;
	public float touchSpeed;
	public float coastSpeed;
	/// <summary>
	/// scrollMargin is the overscroll allowance in pixels (50). scrollMin and scrollMax bound
	/// scrollPos.y: scrollMin is set once in Start and scrollMax again on each checkscrolling pass.
	/// </summary>
	private float scrollMargin;
	private float scrollMin;
	private float scrollMax;
	/// <summary>
	/// resistance runs from 1 for free scrolling down to 0 at the margin's far edge. marginPressure
	/// is the per-frame spring push added while coasting, and deltaY is the current per-frame
	/// scroll step.
	/// </summary>
	private float resistance;
	private float marginPressure;
	private float deltaY;
	/// <summary>
	/// Time of the last finger move. Coasting measures its decay from here.
	/// </summary>
	private float startTime;
	/// <summary>
	/// Gates checkscrolling. No shown code ever clears it, and the scrolling flag below it is never
	/// read here.
	/// </summary>
	bool scrollEnabled = true;
	private bool scrolling = false;
	/// <summary>
	/// Lock state of the 100 tiles in the shown submode: 0 draws a numbered, playable button and 1
	/// draws a locked button. It is replaced whenever fetchLevelArray_AttemptsCommon finds the
	/// submode's PlayerPrefs key.
	/// </summary>
	private int[] unlockarray;
	/// <summary>
	/// Default progress array with only the first level open. It is written to a submode's key when
	/// that key is missing and, for submode 5 or 6, only when productId3 is present.
	/// </summary>
	private int[] unlockarray1;
	/// <summary>
	/// All-locked default for the keys LEVEL3 and LEVEL5 (submodes 5 and 6), used while the
	/// productId3 key is absent.
	/// </summary>
	private int[] unlockarray5;
	/// <summary>
	/// Per-level attempt counts for the shown submode, read from the submode's ATMPT key. A zero
	/// hides the attempt label under that tile.
	/// </summary>
	private int[] attempts;
	/// <summary>
	/// Zeroed array that RefreshLevelWise writes to each missing ATMPT key and then shows as the
	/// current attempts.
	/// </summary>
	private int[] reset_attempts;
	/// <summary>
	/// Custom-style indices into guiskin. index1 to index3 style the three mode tabs and
	/// index4/index5 the two submode tabs. change_index reads them back to work out submodeindex,
	/// so each mode must keep the exact values SetMode gives it.
	/// </summary>
	private int index1 = 3;
	private int index2 = 4;
	private int index3 = 6;
	private int index4 = 9;
	private int index5 = 8;
	Font myFont;
	Font myFont1;
	Font myFont2;
	Font myFont4;
	Font myFont5;
	int noofattempts;
	public Texture trans_bg;
	/// <summary>
	/// 1 once the PlayerPrefs key productId1, productId2 or productId3 exists. CheckLockLevelWise
	/// checks them before it sends a tap on a locked level to the InApp scene.
	/// </summary>
	private int PID1 = 0;
	private int PID2 = 0;
	private int PID3 = 0;
	/// <summary>
	/// Captions of the two submode tabs. They change along with the mode tab.
	/// </summary>
	private string headertext1="Preparatorio";
	private string headertext2="Temporizador del calentamiento";
	/// <summary>
	/// Not read anywhere in this class.
	/// </summary>
	private bool isAnim = false;
	/// <summary>
	/// Current submode, 1 to 6: each mode tab owns two, 1/2, 3/4 and 5/6. It picks the PlayerPrefs
	/// keys, the scene to load and the lock thresholds, and is saved as SubModeIndex.
	/// </summary>
	private int submodeindex = 1;
	/// <summary>
	/// resetprompt and exit pick what menu_gui draws in place of the grid. While either is set, the
	/// header and footer are hidden and most buttons ignore clicks.
	/// </summary>
	private bool resetprompt = false;
	public Texture resetd;
	public Texture yes;
	public Texture no;
	private bool exit = false;
	public Texture eprompt;
	public Texture moreapp;
	public Texture BG;
	/// <summary>
	/// 1 while the options overlay is open. It is saved in PlayerPrefs so the overlay reopens when
	/// this scene loads again after a visit to about_com.
	/// </summary>
	private int showOptions = 0;
	public Texture Slide_Bar;
	public Texture google;
	/// <summary>
	/// Read from IsFreeAppEnable in Start. When it is not 1, the free-apps icon and its button are
	/// not drawn.
	/// </summary>
	int Isfreeappenable = 1;
	int Isbuyappenable = 0;
	private GUISkin customskin;
	
	/// <summary>
	/// Display state read by OnGUI: 2 draws the live menu with ad overlays, and 4 draws a disabled
	/// menu under the upgrade screen. Any other value draws only the splash texture.
	/// </summary>
	int firsttime = 0;
	GUIStyle boxStyle;
	/// <summary>
	/// Textures built in Start: a black box behind the message window and a white button face for
	/// its single button.
	/// </summary>
	Texture2D boxTexture;
	
	GUIStyle buttonStyle;
	Texture2D buttonTexture;
	
	Color color;
	
	public Texture Full_bg1;
	
	public Texture[] freeapps;
	
	public Texture[] unlock;
	
	public Texture[] settings;
	
	/// <summary>
	/// 0 or 1 for each header icon. The value picks the normal or pressed texture out of settings,
	/// unlock and freeapps, and a mouse-up anywhere resets all three to 0.
	/// </summary>
	int settingsPressed;
	int unlockPressed;
	int freeappsPressed;
	
	public Texture splash_1;
	
	
	/// <summary>
	/// tapback lets one Escape press act only once across the several OnGUI calls of a frame. count
	/// alternates 0 and 1, so every second press closes the exit prompt instead of opening it.
	/// </summary>
	bool tapback;
	int count;
	
	/// <summary>
	/// Set by the exit prompt's yes button. Update then counts frames and swaps this component for
	/// BlankPage once counter passes 30.
	/// </summary>
	bool IsCounter;
	int counter;
	
	
	// Use this for initialization
	void Start ()
	{
		// Restores the last submode, defaulting to 1 on first launch. It is read before SetMode
		// runs further down, which loads that submode's arrays.
		if(!PlayerPrefs.HasKey("SubModeIndex"))
		{
			submodeindex=1;
			PlayerPrefs.SetInt("SubModeIndex",submodeindex);
		}
		else
		{
			submodeindex=PlayerPrefs.GetInt("SubModeIndex");
		}
		
		// Reopens the options overlay if the game left this scene while it was open.
		if(!PlayerPrefs.HasKey("showOptions"))
		{
			showOptions=0;
			PlayerPrefs.SetInt("showOptions",showOptions);
		}
		else
		{
			showOptions=PlayerPrefs.GetInt("showOptions");
		}
		
		
		// Seeds counthint with 5 and counttimer with 10 only when they are absent, so values saved
		// elsewhere are kept.
		if(!PlayerPrefs.HasKey("counthint"))
		{
			PlayerPrefs.SetInt("counthint", 5);
		}
		
		if(!PlayerPrefs.HasKey("counttimer"))
		{
			PlayerPrefs.SetInt("counttimer", 10);
		}
		
		if(PlayerPrefs.HasKey("IsFreeAppEnable"))
		{
			Isfreeappenable=PlayerPrefs.GetInt("IsFreeAppEnable");
		}
		
		// The gamemode key is removed each time this menu starts.
		if(PlayerPrefs.HasKey("gamemode"))
		{
			PlayerPrefs.DeleteKey("gamemode");
		}
		
		// Skin used only by the message window. Its custom style 12 must exist.
		customskin=Resources.Load("customskin") as GUISkin;
		
		// First launch only. StartCoroutine runs waitforresponse up to its first yield at once, so
		// firsttime already holds 2 or 4 when the next line saves it.
		if(!PlayerPrefs.HasKey("firsttime"))
		{
			StartCoroutine("waitforresponse");
			PlayerPrefs.SetInt("firsttime",firsttime);
		}
		else
		{
			// Later launches restore the saved state, 2 or 4, which OnGUI branches on.
			firsttime=PlayerPrefs.GetInt("firsttime");
		}
		
		Full_bg1=Resources.Load("Full ads/background-bg") as Texture;
		
		boxStyle=new GUIStyle();
		
		// A 400 by 400 texture that the loop below paints black except for a two-pixel border,
		// which is left as created. It becomes the background of the message window's box style.
		boxTexture=new Texture2D(400,400);
		
		buttonStyle=new GUIStyle();
		
		buttonTexture=new Texture2D(200,200);
		
		buttonStyle.alignment=TextAnchor.MiddleCenter;
		
		// The bounds start at 2 and stop at size minus 2, so rows and columns 0, 1, 398 and 399
		// are skipped.
		for(int y=2;y<boxTexture.height-(2);y++)
		{
			for(int x=2;x<boxTexture.width-(2);x++)
			{
				color= new Color(0f,0f,0f);
				boxTexture.SetPixel(x,y,color);
			}
		}
		
		boxTexture.Apply();
		
		boxStyle.normal.background=boxTexture;
		
		// Colour channels above 1 are clamped when stored, so every pixel of the 200 by 200 button
		// texture comes out white.
		for(int y=0;y<buttonTexture.height;y++)
		{
			for(int x=0;x<buttonTexture.width;x++)
			{
				color= new Color(255f,255f,255f);
				buttonTexture.SetPixel(x,y,color);
			}
		}
		
		// Apply uploads the SetPixel changes. Without it the texture would keep its initial
		// contents.
		buttonTexture.Apply();
		
		buttonStyle.normal.textColor=Color.black;
		
		buttonStyle.normal.background=buttonTexture;
		
		buttonStyle.font=myFont1;
		
		
		// Order matters: the tiles need Level_BG, both initialisers must write any missing
		// progress and attempt keys before SetMode reads them, and SetUnlockCondition reads the
		// purchase keys.
		setlevelposition();
		InitializeWarmUpArray();
		InitializeDouble_Time_TroubleArray();
		InitializeAttempts();
		SetUnlockCondition();
		SetMode(submodeindex);
		
		if(!PlayerPrefs.HasKey("wselection"))
		{
			PlayerPrefs.SetFloat("wselection",scrollPos.y);
		}
		else
		{
			scrollPos.y=PlayerPrefs.GetFloat("wselection");
		} 
		
		// Scroll bounds for checkscrolling. At a height of 800, scrollMin is 1920 and, with the
		// 50-pixel margin, y is clamped between -1970 and scrollMax+50.
		scrollMin = Screen.height *2.4f;
		scrollMargin = 50.0f;
		// Font loading depends only on Screen.width, and it happens after the button style above
		// has already been handed myFont1.
		checkResolution();
		
		scrollPos.y=0;
		
		// Sound and vibration default to on (1) the first time.
		if(!PlayerPrefs.HasKey("sound"))
		{
			PlayerPrefs.SetInt("sound", 1);
		}
		
		if(!PlayerPrefs.HasKey("vib"))
		{
			PlayerPrefs.SetInt("vib", 1);
		}
		
		// Only a stored 1 sets the listener volume here. Any other value leaves
		// AudioListener.volume as it is.
		if(PlayerPrefs.HasKey("sound"))
		{
			if(PlayerPrefs.GetInt("sound")==1)
			{
				AudioListener.volume=1;
			}
		}
		
	}
	
	IEnumerator waitforresponse()
	{
			
		// Marks the menu as active (2) at once. When an upgrade prompt or a server message is
		// already pending, it switches to 4 so OnGUI shows the upgrade screen instead.
		firsttime=2;
		PlayerPrefs.SetInt("firsttime",2);
	
		if(UpgradeVersion.isshowUpgradePrompt || UpgradeVersion.message!=string.Empty)
		{
			PlayerPrefs.SetInt("firsttime",4);
			firsttime=4;
			
		}
		// After seven seconds, unless the upgrade state took over, it clears both full-ad counters
		// and, when an ad is not mid-display (isShow 3), arms the idle state: isSkip 1, isShow 2.
		yield return new WaitForSeconds(7);
		if(firsttime!=4)
		{
			PlayerPrefs.SetInt("firsttime",2);
			firsttime=2;
			
			if(JalvonixEngineData.isSkip!=0 && JalvonixEngineData.isShow!=3)
			{
				JalvonixEngineData.isSkip=1;
				JalvonixEngineData.isShow=2;
			}
			
			if(JalvonixEngineData.temp_FullAds_Counter!=0)
			{
				JalvonixEngineData.temp_FullAds_Counter=0;
			}
			
			if(JalvonixEngineData.temp_FullAds_Level!=0)
			{
				JalvonixEngineData.temp_FullAds_Level=0;
			}
			
			
		}
	}
	
	
	void SetUnlockCondition()
	{
		// Only the presence of each key counts. Its stored value is not read.
		if(PlayerPrefs.HasKey("productId1"))
		{
			PID1=1;
		}
		if(PlayerPrefs.HasKey("productId2"))
		{
			PID2=1;
		}
		if(PlayerPrefs.HasKey("productId3"))
		{
			PID3=1;
		}
	}
	
	
	/// <summary>
	/// Sets the tab style indices and captions for submode sb, then loads that submode's arrays.
	/// The odd submode of each pair gets index4=9 and index5=8, the even one 8 and 9. A value
	/// outside 1 to 6 changes nothing but still reaches fetchLevelArray_AttemptsCommon.
	/// </summary>
	void SetMode(int sb)
	{
		if(sb==1)
		{
			index1=3;
			index2=4;
			index3=6;
			index4=9;
			index5=8;		
			headertext1="Preparatorio";
			headertext2="Temporizador del calentamiento";
		}
		else if(sb==2)
		{
			index1=3;
			index2=4;
			index3=6;
			index4=8;
			index5=9;
			
			headertext1="Preparatorio";
			headertext2="Temporizador del calentamiento";
		}
		
		else if(sb==3)
		{
			index1=2;
			index2=5;
			index3=6;
			index4=9;
			index5=8;
			
			headertext1="puntos a puntos";
			headertext2="Mortifero puntos";
		}
		
		else if(sb==4)
		{
			index1=2;
			index2=5;
			index3=6;
			index4=8;
			index5=9;
			
			headertext1="puntos a puntos";
			headertext2="Mortifero puntos";
		}
		
		else if(sb==5)
		{
			index1=2;
			index2=4;
			index3=7;
			index4=9;
			index5=8;
			
			headertext1="Doble problema";
			headertext2="Problema de tiempo";
		}
		
		else if(sb==6)
		{
			index1=2;
			index2=4;
			index3=7;
			index4=8;
			index5=9;
			
			headertext1="Doble problema";
			headertext2="Problema de tiempo";
		}
		// Loads the arrays and also saves sb as SubModeIndex.
		fetchLevelArray_AttemptsCommon(sb);
	}
	
	void InitializeWarmUpArray()
	{
		
		// This empty array is discarded at the end of the method, when unlockarray takes the
		// default array.
		unlockarray=new int[100];;
				
		unlockarray1=new int[100]{0,1,1,1,1,1,1,1,1,1,
				1,1,1,1,1,1,1,1,1,1,
				1,1,1,1,1,1,1,1,1,1,
				1,1,1,1,1,1,1,1,1,1,
				1,1,1,1,1,1,1,1,1,1,
				1,1,1,1,1,1,1,1,1,1,
				1,1,1,1,1,1,1,1,1,1,
				1,1,1,1,1,1,1,1,1,1,
				1,1,1,1,1,1,1,1,1,1,
				1,1,1,1,1,1,1,1,1,1};
		
		// Keys for submodes 1, 3, 2 and 4 get the one-open default only when missing. Existing
		// progress is never overwritten here.
		if(!PlayerPrefs.HasKey("LEVEL1"))
		{
			PlayerPrefsX.SetIntArray("LEVEL1",unlockarray1);
		}
		if(!PlayerPrefs.HasKey("LEVEL2"))
		{
			PlayerPrefsX.SetIntArray("LEVEL2",unlockarray1);
		}
		if(!PlayerPrefs.HasKey("LEVEL6"))
		{
			PlayerPrefsX.SetIntArray("LEVEL6",unlockarray1);
		}
		if(!PlayerPrefs.HasKey("LEVEL4"))
		{
			PlayerPrefsX.SetIntArray("LEVEL4",unlockarray1);
		}
		// unlockarray now points at the same default array. It stays that way until SetMode
		// replaces it, which happens right after in Start.
		unlockarray=unlockarray1;	
		
	}
	
	void InitializeDouble_Time_TroubleArray()
	{
		
		
		unlockarray5=new int[100]{1,1,1,1,1,1,1,1,1,1,
				1,1,1,1,1,1,1,1,1,1,
				1,1,1,1,1,1,1,1,1,1,
				1,1,1,1,1,1,1,1,1,1,
				1,1,1,1,1,1,1,1,1,1,
				1,1,1,1,1,1,1,1,1,1,
				1,1,1,1,1,1,1,1,1,1,
				1,1,1,1,1,1,1,1,1,1,
				1,1,1,1,1,1,1,1,1,1,
				1,1,1,1,1,1,1,1,1,1};
		
		// Submodes 5 and 6 start fully locked without the productId3 key, and with the first level
		// open once the key exists. Either branch writes only missing keys, so a purchase made
		// later does not change arrays already stored.
		if(!PlayerPrefs.HasKey("productId3"))
		{
			if(!PlayerPrefs.HasKey("LEVEL3"))
			{
				PlayerPrefsX.SetIntArray("LEVEL3",unlockarray5);
			}
			if(!PlayerPrefs.HasKey("LEVEL5"))
			{
				PlayerPrefsX.SetIntArray("LEVEL5",unlockarray5);
			}
		}
		else
		{
			if(!PlayerPrefs.HasKey("LEVEL3"))
			{
				PlayerPrefsX.SetIntArray("LEVEL3",unlockarray1);
			}
			if(!PlayerPrefs.HasKey("LEVEL5"))
			{
				PlayerPrefsX.SetIntArray("LEVEL5",unlockarray1);
			}
		}	
		
	}
	
	void setlevelposition()
	{//level horizontal y per screen
		// Grid layout: columns at 2, 21, 40, 60 and 79 percent of the width, and rows from 25
		// percent of the height in steps of 11 percent. Row 20 therefore sits at 234 percent,
		// inside the scroll content. Example: on a 960 by 1600 screen, tile 6 starts at x 201.6, y
		// 576.
		warmup=new Rect[100];
		
		warmup[0]=new Rect((Screen.width*(0.02f)),(Screen.height*(0.250f)),(Screen.width*(Level_BG.width)/480f),(Screen.height*(Level_BG.height)/800f));
		warmup[1]=new Rect(Screen.width*(0.210f),(Screen.height*(0.250f)),(Screen.width*(Level_BG.width)/480f),(Screen.height*(Level_BG.height)/800f));
		warmup[2]=new Rect(Screen.width*(0.4f),(Screen.height*(0.250f)),(Screen.width*(Level_BG.width)/480f),(Screen.height*(Level_BG.height)/800f));
		warmup[3]=new Rect(Screen.width*(0.6f),(Screen.height*(0.250f)),(Screen.width*(Level_BG.width)/480f),(Screen.height*(Level_BG.height)/800f));
		warmup[4]=new Rect(Screen.width*(0.790f),(Screen.height*(0.250f)),(Screen.width*(Level_BG.width)/480f),(Screen.height*(Level_BG.height)/800f));
		
		warmup[5]=new Rect((Screen.width*(0.02f)),(Screen.height*(0.360f)),(Screen.width*(Level_BG.width)/480f),(Screen.height*(Level_BG.height)/800f));
		warmup[6]=new Rect(Screen.width*(0.210f),(Screen.height*(0.360f)),(Screen.width*(Level_BG.width)/480f),(Screen.height*(Level_BG.height)/800f));
		warmup[7]=new Rect(Screen.width*(0.4f),(Screen.height*(0.360f)),(Screen.width*(Level_BG.width)/480f),(Screen.height*(Level_BG.height)/800f));
		warmup[8]=new Rect(Screen.width*(0.6f),(Screen.height*(0.360f)),(Screen.width*(Level_BG.width)/480f),(Screen.height*(Level_BG.height)/800f));
		warmup[9]=new Rect(Screen.width*(0.790f),(Screen.height*(0.360f)),(Screen.width*(Level_BG.width)/480f),(Screen.height*(Level_BG.height)/800f));
		
		warmup[10]=new Rect((Screen.width*(0.02f)),(Screen.height*(0.470f)),(Screen.width*(Level_BG.width)/480f),(Screen.height*(Level_BG.height)/800f));
		warmup[11]=new Rect(Screen.width*(0.210f),(Screen.height*(0.470f)),(Screen.width*(Level_BG.width)/480f),(Screen.height*(Level_BG.height)/800f));
		warmup[12]=new Rect(Screen.width*(0.4f),(Screen.height*(0.470f)),(Screen.width*(Level_BG.width)/480f),(Screen.height*(Level_BG.height)/800f));
		warmup[13]=new Rect(Screen.width*(0.6f),(Screen.height*(0.470f)),(Screen.width*(Level_BG.width)/480f),(Screen.height*(Level_BG.height)/800f));
		warmup[14]=new Rect(Screen.width*(0.790f),(Screen.height*(0.470f)),(Screen.width*(Level_BG.width)/480f),(Screen.height*(Level_BG.height)/800f));
		
		warmup[15]=new Rect((Screen.width*(0.02f)),(Screen.height*(0.580f)),(Screen.width*(Level_BG.width)/480f),(Screen.height*(Level_BG.height)/800f));
		warmup[16]=new Rect(Screen.width*(0.210f),(Screen.height*(0.580f)),(Screen.width*(Level_BG.width)/480f),(Screen.height*(Level_BG.height)/800f));
		warmup[17]=new Rect(Screen.width*(0.4f),(Screen.height*(0.580f)),(Screen.width*(Level_BG.width)/480f),(Screen.height*(Level_BG.height)/800f));
		warmup[18]=new Rect(Screen.width*(0.6f),(Screen.height*(0.580f)),(Screen.width*(Level_BG.width)/480f),(Screen.height*(Level_BG.height)/800f));
		warmup[19]=new Rect(Screen.width*(0.790f),(Screen.height*(0.580f)),(Screen.width*(Level_BG.width)/480f),(Screen.height*(Level_BG.height)/800f));
		
		warmup[20]=new Rect((Screen.width*(0.02f)),(Screen.height*(0.690f)),(Screen.width*(Level_BG.width)/480f),(Screen.height*(Level_BG.height)/800f));
		warmup[21]=new Rect(Screen.width*(0.210f),(Screen.height*(0.690f)),(Screen.width*(Level_BG.width)/480f),(Screen.height*(Level_BG.height)/800f));
		warmup[22]=new Rect(Screen.width*(0.4f),(Screen.height*(0.690f)),(Screen.width*(Level_BG.width)/480f),(Screen.height*(Level_BG.height)/800f));
		warmup[23]=new Rect(Screen.width*(0.6f),(Screen.height*(0.690f)),(Screen.width*(Level_BG.width)/480f),(Screen.height*(Level_BG.height)/800f));
		warmup[24]=new Rect(Screen.width*(0.790f),(Screen.height*(0.690f)),(Screen.width*(Level_BG.width)/480f),(Screen.height*(Level_BG.height)/800f));
		
		warmup[25]=new Rect((Screen.width*(0.02f)),(Screen.height*(0.8f)),(Screen.width*(Level_BG.width)/480f),(Screen.height*(Level_BG.height)/800f));
		warmup[26]=new Rect(Screen.width*(0.210f),(Screen.height*(0.8f)),(Screen.width*(Level_BG.width)/480f),(Screen.height*(Level_BG.height)/800f));
		warmup[27]=new Rect(Screen.width*(0.4f),(Screen.height*(0.8f)),(Screen.width*(Level_BG.width)/480f),(Screen.height*(Level_BG.height)/800f));
		warmup[28]=new Rect(Screen.width*(0.6f),(Screen.height*(0.8f)),(Screen.width*(Level_BG.width)/480f),(Screen.height*(Level_BG.height)/800f));
		warmup[29]=new Rect(Screen.width*(0.790f),(Screen.height*(0.8f)),(Screen.width*(Level_BG.width)/480f),(Screen.height*(Level_BG.height)/800f));
		
		warmup[30]=new Rect((Screen.width*(0.02f)),(Screen.height*(0.910f)),(Screen.width*(Level_BG.width)/480f),(Screen.height*(Level_BG.height)/800f));
		warmup[31]=new Rect(Screen.width*(0.210f),(Screen.height*(0.910f)),(Screen.width*(Level_BG.width)/480f),(Screen.height*(Level_BG.height)/800f));
		warmup[32]=new Rect(Screen.width*(0.4f),(Screen.height*(0.910f)),(Screen.width*(Level_BG.width)/480f),(Screen.height*(Level_BG.height)/800f));
		warmup[33]=new Rect(Screen.width*(0.6f),(Screen.height*(0.910f)),(Screen.width*(Level_BG.width)/480f),(Screen.height*(Level_BG.height)/800f));
		warmup[34]=new Rect(Screen.width*(0.790f),(Screen.height*(0.910f)),(Screen.width*(Level_BG.width)/480f),(Screen.height*(Level_BG.height)/800f));
		
		warmup[35]=new Rect((Screen.width*(0.02f)),(Screen.height*(1.020f)),(Screen.width*(Level_BG.width)/480f),(Screen.height*(Level_BG.height)/800f));
		warmup[36]=new Rect(Screen.width*(0.210f),(Screen.height*(1.020f)),(Screen.width*(Level_BG.width)/480f),(Screen.height*(Level_BG.height)/800f));
		warmup[37]=new Rect(Screen.width*(0.4f),(Screen.height*(1.020f)),(Screen.width*(Level_BG.width)/480f),(Screen.height*(Level_BG.height)/800f));
		warmup[38]=new Rect(Screen.width*(0.6f),(Screen.height*(1.020f)),(Screen.width*(Level_BG.width)/480f),(Screen.height*(Level_BG.height)/800f));
		warmup[39]=new Rect(Screen.width*(0.790f),(Screen.height*(1.020f)),(Screen.width*(Level_BG.width)/480f),(Screen.height*(Level_BG.height)/800f));
		
		warmup[40]=new Rect((Screen.width*(0.02f)),(Screen.height*(1.130f)),(Screen.width*(Level_BG.width)/480f),(Screen.height*(Level_BG.height)/800f));
		warmup[41]=new Rect(Screen.width*(0.210f),(Screen.height*(1.130f)),(Screen.width*(Level_BG.width)/480f),(Screen.height*(Level_BG.height)/800f));
		warmup[42]=new Rect(Screen.width*(0.4f),(Screen.height*(1.130f)),(Screen.width*(Level_BG.width)/480f),(Screen.height*(Level_BG.height)/800f));
		warmup[43]=new Rect(Screen.width*(0.6f),(Screen.height*(1.130f)),(Screen.width*(Level_BG.width)/480f),(Screen.height*(Level_BG.height)/800f));
		warmup[44]=new Rect(Screen.width*(0.790f),(Screen.height*(1.130f)),(Screen.width*(Level_BG.width)/480f),(Screen.height*(Level_BG.height)/800f));
		
		warmup[45]=new Rect((Screen.width*(0.02f)),(Screen.height*(1.240f)),(Screen.width*(Level_BG.width)/480f),(Screen.height*(Level_BG.height)/800f));
		warmup[46]=new Rect(Screen.width*(0.210f),(Screen.height*(1.240f)),(Screen.width*(Level_BG.width)/480f),(Screen.height*(Level_BG.height)/800f));
		warmup[47]=new Rect(Screen.width*(0.4f),(Screen.height*(1.240f)),(Screen.width*(Level_BG.width)/480f),(Screen.height*(Level_BG.height)/800f));
		warmup[48]=new Rect(Screen.width*(0.6f),(Screen.height*(1.240f)),(Screen.width*(Level_BG.width)/480f),(Screen.height*(Level_BG.height)/800f));
		warmup[49]=new Rect(Screen.width*(0.790f),(Screen.height*(1.240f)),(Screen.width*(Level_BG.width)/480f),(Screen.height*(Level_BG.height)/800f));
		
		warmup[50]=new Rect((Screen.width*(0.02f)),(Screen.height*(1.350f)),(Screen.width*(Level_BG.width)/480f),(Screen.height*(Level_BG.height)/800f));
		warmup[51]=new Rect(Screen.width*(0.210f),(Screen.height*(1.350f)),(Screen.width*(Level_BG.width)/480f),(Screen.height*(Level_BG.height)/800f));
		warmup[52]=new Rect(Screen.width*(0.4f),(Screen.height*(1.350f)),(Screen.width*(Level_BG.width)/480f),(Screen.height*(Level_BG.height)/800f));
		warmup[53]=new Rect(Screen.width*(0.6f),(Screen.height*(1.350f)),(Screen.width*(Level_BG.width)/480f),(Screen.height*(Level_BG.height)/800f));
		warmup[54]=new Rect(Screen.width*(0.790f),(Screen.height*(1.350f)),(Screen.width*(Level_BG.width)/480f),(Screen.height*(Level_BG.height)/800f));
		
		warmup[55]=new Rect((Screen.width*(0.02f)),(Screen.height*(1.460f)),(Screen.width*(Level_BG.width)/480f),(Screen.height*(Level_BG.height)/800f));
		warmup[56]=new Rect(Screen.width*(0.210f),(Screen.height*(1.460f)),(Screen.width*(Level_BG.width)/480f),(Screen.height*(Level_BG.height)/800f));
		warmup[57]=new Rect(Screen.width*(0.4f),(Screen.height*(1.460f)),(Screen.width*(Level_BG.width)/480f),(Screen.height*(Level_BG.height)/800f));
		warmup[58]=new Rect(Screen.width*(0.6f),(Screen.height*(1.460f)),(Screen.width*(Level_BG.width)/480f),(Screen.height*(Level_BG.height)/800f));
		warmup[59]=new Rect(Screen.width*(0.790f),(Screen.height*(1.460f)),(Screen.width*(Level_BG.width)/480f),(Screen.height*(Level_BG.height)/800f));
		
		warmup[60]=new Rect((Screen.width*(0.02f)),(Screen.height*(1.570f)),(Screen.width*(Level_BG.width)/480f),(Screen.height*(Level_BG.height)/800f));
		warmup[61]=new Rect(Screen.width*(0.210f),(Screen.height*(1.570f)),(Screen.width*(Level_BG.width)/480f),(Screen.height*(Level_BG.height)/800f));
		warmup[62]=new Rect(Screen.width*(0.4f),(Screen.height*(1.570f)),(Screen.width*(Level_BG.width)/480f),(Screen.height*(Level_BG.height)/800f));
		warmup[63]=new Rect(Screen.width*(0.6f),(Screen.height*(1.570f)),(Screen.width*(Level_BG.width)/480f),(Screen.height*(Level_BG.height)/800f));
		warmup[64]=new Rect(Screen.width*(0.790f),(Screen.height*(1.570f)),(Screen.width*(Level_BG.width)/480f),(Screen.height*(Level_BG.height)/800f));
		
		warmup[65]=new Rect((Screen.width*(0.02f)),(Screen.height*(1.68f)),(Screen.width*(Level_BG.width)/480f),(Screen.height*(Level_BG.height)/800f));
		warmup[66]=new Rect(Screen.width*(0.210f),(Screen.height*(1.68f)),(Screen.width*(Level_BG.width)/480f),(Screen.height*(Level_BG.height)/800f));
		warmup[67]=new Rect(Screen.width*(0.4f),(Screen.height*(1.68f)),(Screen.width*(Level_BG.width)/480f),(Screen.height*(Level_BG.height)/800f));
		warmup[68]=new Rect(Screen.width*(0.6f),(Screen.height*(1.68f)),(Screen.width*(Level_BG.width)/480f),(Screen.height*(Level_BG.height)/800f));
		warmup[69]=new Rect(Screen.width*(0.790f),(Screen.height*(1.68f)),(Screen.width*(Level_BG.width)/480f),(Screen.height*(Level_BG.height)/800f));
		
		warmup[70]=new Rect((Screen.width*(0.02f)),(Screen.height*(1.790f)),(Screen.width*(Level_BG.width)/480f),(Screen.height*(Level_BG.height)/800f));
		warmup[71]=new Rect(Screen.width*(0.210f),(Screen.height*(1.790f)),(Screen.width*(Level_BG.width)/480f),(Screen.height*(Level_BG.height)/800f));
		warmup[72]=new Rect(Screen.width*(0.4f),(Screen.height*(1.790f)),(Screen.width*(Level_BG.width)/480f),(Screen.height*(Level_BG.height)/800f));
		warmup[73]=new Rect(Screen.width*(0.6f),(Screen.height*(1.790f)),(Screen.width*(Level_BG.width)/480f),(Screen.height*(Level_BG.height)/800f));
		warmup[74]=new Rect(Screen.width*(0.790f),(Screen.height*(1.790f)),(Screen.width*(Level_BG.width)/480f),(Screen.height*(Level_BG.height)/800f));
		
		warmup[75]=new Rect((Screen.width*(0.02f)),(Screen.height*(1.900f)),(Screen.width*(Level_BG.width)/480f),(Screen.height*(Level_BG.height)/800f));
		warmup[76]=new Rect(Screen.width*(0.210f),(Screen.height*(1.900f)),(Screen.width*(Level_BG.width)/480f),(Screen.height*(Level_BG.height)/800f));
		warmup[77]=new Rect(Screen.width*(0.4f),(Screen.height*(1.900f)),(Screen.width*(Level_BG.width)/480f),(Screen.height*(Level_BG.height)/800f));
		warmup[78]=new Rect(Screen.width*(0.6f),(Screen.height*(1.900f)),(Screen.width*(Level_BG.width)/480f),(Screen.height*(Level_BG.height)/800f));
		warmup[79]=new Rect(Screen.width*(0.790f),(Screen.height*(1.900f)),(Screen.width*(Level_BG.width)/480f),(Screen.height*(Level_BG.height)/800f));
		
		warmup[80]=new Rect((Screen.width*(0.02f)),(Screen.height*(2.010f)),(Screen.width*(Level_BG.width)/480f),(Screen.height*(Level_BG.height)/800f));
		warmup[81]=new Rect(Screen.width*(0.210f),(Screen.height*(2.010f)),(Screen.width*(Level_BG.width)/480f),(Screen.height*(Level_BG.height)/800f));
		warmup[82]=new Rect(Screen.width*(0.4f),(Screen.height*(2.010f)),(Screen.width*(Level_BG.width)/480f),(Screen.height*(Level_BG.height)/800f));
		warmup[83]=new Rect(Screen.width*(0.6f),(Screen.height*(2.010f)),(Screen.width*(Level_BG.width)/480f),(Screen.height*(Level_BG.height)/800f));
		warmup[84]=new Rect(Screen.width*(0.790f),(Screen.height*(2.010f)),(Screen.width*(Level_BG.width)/480f),(Screen.height*(Level_BG.height)/800f));
		
		warmup[85]=new Rect((Screen.width*(0.02f)),(Screen.height*(2.12f)),(Screen.width*(Level_BG.width)/480f),(Screen.height*(Level_BG.height)/800f));
		warmup[86]=new Rect(Screen.width*(0.210f),(Screen.height*(2.12f)),(Screen.width*(Level_BG.width)/480f),(Screen.height*(Level_BG.height)/800f));
		warmup[87]=new Rect(Screen.width*(0.4f),(Screen.height*(2.12f)),(Screen.width*(Level_BG.width)/480f),(Screen.height*(Level_BG.height)/800f));
		warmup[88]=new Rect(Screen.width*(0.6f),(Screen.height*(2.12f)),(Screen.width*(Level_BG.width)/480f),(Screen.height*(Level_BG.height)/800f));
		warmup[89]=new Rect(Screen.width*(0.790f),(Screen.height*(2.12f)),(Screen.width*(Level_BG.width)/480f),(Screen.height*(Level_BG.height)/800f));
		
		warmup[90]=new Rect((Screen.width*(0.02f)),(Screen.height*(2.230f)),(Screen.width*(Level_BG.width)/480f),(Screen.height*(Level_BG.height)/800f));
		warmup[91]=new Rect(Screen.width*(0.210f),(Screen.height*(2.230f)),(Screen.width*(Level_BG.width)/480f),(Screen.height*(Level_BG.height)/800f));
		warmup[92]=new Rect(Screen.width*(0.4f),(Screen.height*(2.230f)),(Screen.width*(Level_BG.width)/480f),(Screen.height*(Level_BG.height)/800f));
		warmup[93]=new Rect(Screen.width*(0.6f),(Screen.height*(2.230f)),(Screen.width*(Level_BG.width)/480f),(Screen.height*(Level_BG.height)/800f));
		warmup[94]=new Rect(Screen.width*(0.790f),(Screen.height*(2.230f)),(Screen.width*(Level_BG.width)/480f),(Screen.height*(Level_BG.height)/800f));
		
		warmup[95]=new Rect((Screen.width*(0.02f)),(Screen.height*(2.340f)),(Screen.width*(Level_BG.width)/480f),(Screen.height*(Level_BG.height)/800f));
		warmup[96]=new Rect(Screen.width*(0.210f),(Screen.height*(2.340f)),(Screen.width*(Level_BG.width)/480f),(Screen.height*(Level_BG.height)/800f));
		warmup[97]=new Rect(Screen.width*(0.4f),(Screen.height*(2.340f)),(Screen.width*(Level_BG.width)/480f),(Screen.height*(Level_BG.height)/800f));
		warmup[98]=new Rect(Screen.width*(0.6f),(Screen.height*(2.340f)),(Screen.width*(Level_BG.width)/480f),(Screen.height*(Level_BG.height)/800f));
		warmup[99]=new Rect(Screen.width*(0.790f),(Screen.height*(2.340f)),(Screen.width*(Level_BG.width)/480f),(Screen.height*(Level_BG.height)/800f));
		
		
	}
	
	// Update is called once per frame
	void Update ()
	{
		if(UpgradeVersion.isshowUpgradePrompt || UpgradeVersion.message!=string.Empty)
		{
			PlayerPrefs.SetInt("firsttime",4);
			firsttime=4;
			
		}
		
		// While full ads are switched off (0) or on (1), state 4 is re-read from PlayerPrefs each
		// frame. Its value then comes from whatever was last saved.
		if(JalvonixEngineData.showFullAds==0 || JalvonixEngineData.showFullAds==1)
		{
			if(firsttime==4)
			{
				firsttime=PlayerPrefs.GetInt("firsttime");
			}
		}


		if(IsCounter)
		{
			counter++;
		}
		// counter first exceeds 30 on the 31st frame after exit was confirmed. The component
		// lookups by string require MainScene and BlankPage to be on this same GameObject.
		if(counter>30 && IsCounter==true)
		{
			((MainScene)GetComponent("MainScene")).enabled=false;
			
			((BlankPage)GetComponent("BlankPage")).enabled=true;
		}
		
	}
	
	void OnGUI()
	{
		
		// The splash is drawn first on every pass, so it shows through wherever nothing else
		// covers it, and is all that appears when firsttime is neither 2 nor 4.
		GUI.DrawTexture(new Rect(0,0,(Screen.width*splash_1.width/480f),(Screen.height*splash_1.height/800f)),splash_1);
		
		// Escape is handled only when no server message and no upgrade message is open. Input
		// state is per frame while OnGUI runs several times a frame, so tapback makes one press
		// act once. With count 0 the press opens the exit prompt if no other prompt or the overlay
		// is up; with count 1 it closes the exit prompt.
		if(Input.GetKeyDown(KeyCode.Escape) && tapback==false && JalvonixEngineData.Setmessage==string.Empty && UpgradeVersion.message==string.Empty)
		{
			tapback=true;
			if(count==0)
			{
				if(!resetprompt && !exit && showOptions==0)
				{
		   			exit=true;
				}				
			}
			else if(count==1)
			{
				exit=false;
			}
			
			// Every Escape press clears the broadcast tap count, uses up one broadcast display
			// (temp_broadcastTime rises by 1) and dismisses any showing ad by returning to the
			// idle state.
			JalvonixEngineData.temp_broadcastCounter=0;
			JalvonixEngineData.temp_broadcastTime++;
			JalvonixEngineData.isShow=2;
			JalvonixEngineData.isSkip=1;
		}
		// On release, count flips between 0 and 1. Example: the first press opens the exit prompt
		// and release sets count 1; the second press closes it and release sets count 0.
		if(Input.GetKeyUp(KeyCode.Escape) && tapback==true && JalvonixEngineData.Setmessage==string.Empty && UpgradeVersion.message==string.Empty)
		{
			tapback=false;
			if(count<1)
			{
				count++;
			}
			else
			{
				
				count=0; 
			}
			
			JalvonixEngineData.temp_broadcastCounter=0;
			JalvonixEngineData.isShow=2;
			JalvonixEngineData.isSkip=1;
			
		}
		


		// A server message blocks everything else. The menu is drawn disabled underneath, then a
		// full-screen texture and a modal window with id 0, and the early return skips all ad
		// logic for this pass.
		if(JalvonixEngineData.Setmessage!=string.Empty)
		{
			
			GUI.skin=customskin;
			
			// The window label and button fonts are set on every pass, because checkResolution
			// loads myFont4 only after Start has built buttonStyle.
			customskin.customStyles[12].font=myFont4;
			buttonStyle.font=myFont4;
			GUI.enabled=false;
			menu_gui();
			GUI.enabled=true;
			
			//full groundout 
			GUI.DrawTexture(new Rect(0,0,Screen.width,Screen.height),Full_bg1);
			GUI.Window(0,new Rect(Screen.width*(70)/480f,Screen.height*(195)/800f,Screen.width*(340)/480f,Screen.height*(400)/800f),MessageWindow,"Note",boxStyle);					
			
			GUI.skin=null;
			return;
		}
		
		if(firsttime==2)
		{
			// The menu underneath is disabled while any overlay is up: a start ad, a navigation or
			// level ad still within its time limit, or a broadcast whose tap count has been
			// reached. The && binds tighter than ||, so an active broadcast status enters this
			// check even when full ads are off.
			if(JalvonixEngineData.showFullAds==1 && JalvonixEngineData.Setmessage==string.Empty || (JalvonixEngineData.broadcastStatus=="1"))
			{
				if(JalvonixEngineData.isSkip==0 && JalvonixEngineData.isShow==1 && JalvonixEngineData.Full_fulladsStartdisable=="1" && JalvonixEngineData.Tex_fullAds!=null)
				{
					GUI.enabled=false;
				}
				else if(JalvonixEngineData.isSkip==0 && JalvonixEngineData.isShow==3 && JalvonixEngineData.temp_FullAds_Time<=JalvonixEngineData.FullAds_Time && JalvonixEngineData.Tex_fullAds!=null)
				{
					GUI.enabled=false;
				}
				else if(JalvonixEngineData.isSkip==0 && JalvonixEngineData.isShow==3 && JalvonixEngineData.temp_FullAds_LevelTime<=JalvonixEngineData.FullAds_LevelTime && JalvonixEngineData.Tex_fullAds!=null)
				{
					GUI.enabled=false;
				}
				else if((JalvonixEngineData.isSkip==0 && JalvonixEngineData.isShow==3 && JalvonixEngineData.temp_broadcastTime<=JalvonixEngineData.broadcastTime && JalvonixEngineData.temp_broadcastCounter==JalvonixEngineData.broadcastCounter && JalvonixEngineData.broadcastStatus=="1" && JalvonixEngineData.broadcastCounter!=0 && BroadCast.commTex!=null))
				{
					GUI.enabled=false;					
		        }
				else
				{
					GUI.enabled=true;
					
				}
			}
			else
			{
				GUI.enabled=true;
			}			
			
			// Draws the menu first and the header ad next, so any overlay drawn after them sits on
			// top.
			menu_gui();
			ServerAds.header_ongui();
			
			// A broadcast whose tap count has been reached takes precedence; the full-ad checks
			// run only on passes where it is not shown.
			if(JalvonixEngineData.temp_broadcastCounter>0 && JalvonixEngineData.temp_broadcastTime<=JalvonixEngineData.broadcastTime && JalvonixEngineData.temp_broadcastCounter==JalvonixEngineData.broadcastCounter && BroadCast.commTex!=null)
			{
				display_broadcast();				
			}
			else
			{
				Display_NavigationFullAds();
				Display_LevelFullAds();
			}
		}
		else if(firsttime==4)
		{
			GUI.enabled=false;
			menu_gui();
			GUI.enabled=true;
			GUI.DrawTexture(new Rect(0,0,Screen.width,Screen.height),Full_bg1);
				
			if(UpgradeVersion.isshowUpgradePrompt || UpgradeVersion.message!=string.Empty)
			{
				UpgradeVersion.ongui();
			}
			
			
		}
		
	
	}
	
	
	/// <summary>
	/// Draws one full menu frame. The prompt flags pick grid, reset prompt or exit prompt (none of
	/// them when both are set), and the invisible click areas are drawn last with guiskin so they
	/// sit above the textures they cover.
	/// </summary>
	void menu_gui()
	{
		//Obscure Background
		
		GUI.DrawTexture(new Rect(0,0,Screen.width*background.width/480f,Screen.height*background.height/800f), background);
		
		// Re-enables input after an ad is skipped, but only while no full-ad texture is loaded and
		// the overlay is closed.
		if(showOptions==0 && JalvonixEngineData.isSkip!=0 && (JalvonixEngineData.isShow!=3 || JalvonixEngineData.isShow!=1))
		{
			if(JalvonixEngineData.Tex_fullAds==null)
			{
				GUI.enabled=true;				
			}
		}	
		
		// With the overlay open, everything below it is drawn disabled. ShowOptionsPage turns
		// GUI.enabled back on for the overlay itself.
		if(showOptions==1)
		{
			GUI.enabled=false;			
		}
		
		Header_Options();
		
		if(!resetprompt && !exit)
		{
			Level_Options();
		}
		else if(resetprompt && !exit)
		{
			Reset_Prompt();
		}
		else if(!resetprompt && exit)
		{
			Exit_Prompt();
		}

		Footer_Options();
		
		
		ShowOptionsPage();
		GUI.skin=null;
		
		GUI.skin=guiskin;
		
		// The icons and mode tabs are invisible buttons placed over the textures that
		// Header_Options drew. They are hit-tested here, after the grid, so they win over anything
		// beneath.
		header_click();
		if(showOptions==1)
		{
			ShowOptionsclick();
		}
		
		GUI.skin=null;
	}
	
	/// <summary>
	/// Invisible buttons over the header icons and mode tabs. settingsPressed, unlockPressed and
	/// freeappsPressed pick the pressed texture in settings, unlock and freeapps, so each of those
	/// arrays needs at least two entries.
	/// </summary>
	void header_click()
	{
		// A mouse-up anywhere returns all three icons to their normal texture. The per-icon checks
		// below can only set a pressed state while the pointer is over the icon.
		if(Input.GetMouseButtonUp(0))
		{
			settingsPressed=0;
			unlockPressed=0;
			freeappsPressed=0;
		}
		
		if(showOptions==0)
		{

			// Settings icon area: 1.2 times the icon size, starting at the left edge and 6.5
			// percent down. The tap counts toward the navigation ad even when a prompt blocks the
			// scene change.
			if(GUI.Button(new Rect((Screen.width*(0f)),(Screen.height*(0.065f)),(Screen.width*setting_header_1.width*1.2f/480),(Screen.height*setting_header_1.height*1.2f/800)),string.Empty))
			{
				FullAds_NavigationCounter();
				if(!resetprompt && !exit && showOptions==0)
				{
		    		Application.LoadLevel("options");//options
				}
			}
			
			// Event.current.mousePosition is in GUI coordinates, the same space as this rectangle,
			// so Contains tests the pointer against the icon.
			if((new Rect((Screen.width*(0f)),(Screen.height*(0.065f)),(Screen.width*setting_header_1.width*1.2f/480),(Screen.height*setting_header_1.height*1.2f/800))).Contains(Event.current.mousePosition))
			{
				if(Input.GetMouseButtonDown(0))
				{
					settingsPressed=1;
				}
				if(Input.GetMouseButtonUp(0))
				{
					settingsPressed=0;
				}
			}
			
			// Unlock icon area, 13 percent from the left. It opens the InApp scene under the same
			// prompt guard.
			if(GUI.Button(new Rect((Screen.width*(0.13f)),(Screen.height*(0.065f)),(Screen.width*setting_header_1.width*1.2f/480),(Screen.height*setting_header_1.height*1.2f/800)),string.Empty))
			{
				FullAds_NavigationCounter();
				if(!resetprompt && !exit && showOptions==0)
				{
		    		Application.LoadLevel("InApp");
				}
			}
			
			if((new Rect((Screen.width*(0.13f)),(Screen.height*(0.065f)),(Screen.width*setting_header_1.width*1.2f/480),(Screen.height*setting_header_1.height*1.2f/800))).Contains(Event.current.mousePosition))
			{
				if(Input.GetMouseButtonDown(0))
				{
					unlockPressed=1;
				}
				if(Input.GetMouseButtonUp(0))
				{
					unlockPressed=0;
				}
			}
			
			// The free-apps button opens an external page with the engine's DUC, Offset and
			// FileType as query values. Its pressed-texture tracking follows the same pattern as
			// the other icons.
			if(Isfreeappenable==1)
			{
				if(GUI.Button(new Rect((Screen.width*(0.26f)),(Screen.height*(0.065f)),(Screen.width*setting_header_1.width*1.2f/480),(Screen.height*setting_header_1.height*1.2f/800)),string.Empty))
				if(!resetprompt && !exit && showOptions==0)
				{
		    		Application.OpenURL("http://apps.example/engine/unity_android/FreeApps.php?DUC="+JalvonixEngineData.DUC+"&Offset="+JalvonixEngineData.Offset+"&Ftype="+JalvonixEngineData.FileType+"&param=freeapps");
				}
				
				if((new Rect((Screen.width*(0.26f)),(Screen.height*(0.065f)),(Screen.width*setting_header_1.width*1.2f/480),(Screen.height*setting_header_1.height*1.2f/800))).Contains(Event.current.mousePosition))
				{
					if(Input.GetMouseButtonDown(0))
					{
						freeappsPressed=1;
					}
					if(Input.GetMouseButtonUp(0))
					{
						freeappsPressed=0;
					}
				}
			}			
			
			// A fourth header area at 86 percent opens the options overlay and saves the flag.
			// Returning at once skips the mode-tab buttons for this pass.
			if(!resetprompt && !exit && GUI.Button(new Rect((Screen.width*(0.86f)),(Screen.height*(0.065f)),(Screen.width*setting_header_1.width*1.2f/480),(Screen.height*setting_header_1.height*1.2f/800)),string.Empty))
			{
				if(!resetprompt && !exit && showOptions==0)
				{
					showOptions=1;
					PlayerPrefs.SetInt("showOptions",showOptions);
					return;
				}
			}
			
			// The three mode tabs each select the first submode of their pair (1, 3 or 5), reload
			// its arrays and scroll back to the top. The broadcast and navigation counters advance
			// even when a prompt makes the tap do nothing else.
			if(GUI.Button(new Rect((Screen.width*(0f)),(Screen.height*(0.14f)),(Screen.width*Beginner1.width*1.5f/480),(Screen.height*Beginner1.height*1.5f/800)),string.Empty))
			{
				broadcast_counter();
				FullAds_NavigationCounter();
				if(!resetprompt && !exit && showOptions==0)
				{
					index1=3;
					index2=4;
					index3=6;
					index4=9;
					index5=8;
					submodeindex=1;
					fetchLevelArray_AttemptsCommon(submodeindex);
					//for refreshing scroll area
					scrollPos.y=0;
					
					headertext1="Preparatorio";
					headertext2="Temporizador del calentamiento";
				}
			}
			
			if(GUI.Button(new Rect((Screen.width*(0.365f)),(Screen.height*(0.14f)),(Screen.width*Beginner1.width*1.5f/480),(Screen.height*Beginner1.height*1.5f/800)),string.Empty))
			{
				broadcast_counter();
				FullAds_NavigationCounter();
				if(!resetprompt && !exit && showOptions==0)
				{
					index1=2;
					index2=5;
					index3=6;
					index4=9;
					index5=8;
					submodeindex=3;
					fetchLevelArray_AttemptsCommon(submodeindex);
					//for refreshing scroll area
					scrollPos.y=0;
					
					headertext1="puntos a puntos";		
					headertext2="Mortifero puntos";
				}
			}
				
			if(GUI.Button(new Rect((Screen.width*(0.730f)),(Screen.height*(0.14f)),(Screen.width*Beginner1.width*1.5f/480),(Screen.height*Beginner1.height*1.5f/800)),string.Empty))
			{
				broadcast_counter();
				FullAds_NavigationCounter();
				if(!resetprompt && !exit && showOptions==0)
				{
					index1=2;
					index2=4;
					index3=7;
					index4=9;
					index5=8;
					submodeindex=5;
					fetchLevelArray_AttemptsCommon(submodeindex);
					//for refreshing scroll area
					scrollPos.y=0;
					
					headertext1="Doble problema";
					headertext2="Problema de tiempo";
				}
			}
				
				
		}
	}
	
	void Level_Options()
	{	
		// The viewport is 60 percent of the screen tall, starting 225/800 down, and the content is
		// 2.2 screen heights tall starting 190/800 down. Tiles placed below the content bottom can
		// only be reached through checkscrolling's own clamp, not through the scroll view's.
		scrollPos=GUI.BeginScrollView(new Rect(10*Screen.width/480f,225*Screen.height/800f,Screen.width*800, Screen.height*0.6f), scrollPos, new Rect(10*Screen.width/480f,190*Screen.height/800f,Screen.width*710, Screen.height*2.2f));
		
		// Touch scrolling runs only when neither the overlay nor the reset prompt is up.
		if(showOptions==0 && !resetprompt)
		{
			checkscrolling();
		}
		
		for(int i=0;i<100;i++)
		{
			
			// Open tiles show their 1-based number. The click test comes first in the condition,
			// so the button is still drawn while the overlay is open, but then the click is
			// ignored.
			if(unlockarray[i]==0)
			{								
				if(GUI.Button(warmup[i],(i+1).ToString(),guiskin.customStyles[0]) && showOptions==0)
				{				
					LoadLevelWise(i,submodeindex);
				}				
				
				
				
				// The attempt label is skipped on screens narrower than 300 pixels. It sits 3
				// percent of the height below the tile's top, and a count above 1 picks the plural
				// text.
				if(attempts[i]!=0 && Screen.width>=300)
				{
					 noofattempts=attempts[i];
					 if(noofattempts>1)
					 {
					 	GUI.Label(new Rect(warmup[i].x,warmup[i].y+(Screen.height*0.03f),warmup[i].width,warmup[i].height),"Intentos"+attempts[i].ToString(),guiskin.customStyles[18]);
					 }
					 else
					 {
						GUI.Label(new Rect(warmup[i].x,warmup[i].y+(Screen.height*0.03f),warmup[i].width,warmup[i].height),"Intento "+attempts[i].ToString(),guiskin.customStyles[18]);
					 }
				}
						
			}
			else if(unlockarray[i]==1)
			{
				// Locked tiles have no number. A tap may open the InApp scene, depending on
				// submode, index and purchases.
				if(GUI.Button(warmup[i],string.Empty,guiskin.customStyles[1]) && showOptions==0)
				{
					CheckLockLevelWise(i,submodeindex);
				}
			}
		}
		
		
	
		GUI.EndScrollView();
	}
	
	/// <summary>
	/// Draws the header bar, its icon textures and the mode and submode tabs, none of them while a
	/// prompt is up. Tab styles come from index1 to index5, so the selected tab shows a different
	/// style.
	/// </summary>
	void Header_Options()
	{
		
		if(!resetprompt && !exit)
		{
			GUI.DrawTexture(new Rect((Screen.width*(0f)),(Screen.height*(0.07f)),(Screen.width*Header.width/480f),(Screen.height*Header.height/800f)),Header);
			
			// This gear button sits at 88 percent, beside the invisible area at 86 percent in
			// header_click, and either one opens the overlay. The return skips the rest of the
			// header for this pass.
			if(GUI.Button(new Rect((Screen.width*(0.88f)),(Screen.height*(0.07f)),(Screen.width*setting_header_1.width/480f),(Screen.height*setting_header_1.height/800f)),string.Empty,guiskin.customStyles[13]) && !resetprompt && !exit && showOptions==0)
			{
				showOptions=1;
				PlayerPrefs.SetInt("showOptions",showOptions);
				return;
			}
		}
		
		if(!resetprompt && !exit)
		{
			// Fonts are assigned on the shared skin object on every pass, so every user of guiskin
			// sees the fonts that checkResolution picked.
			GUI.skin=guiskin;
			guiskin.customStyles[0].font=myFont;
			guiskin.customStyles[8].font=myFont5;
			guiskin.customStyles[9].font=myFont5;
			guiskin.customStyles[18].font=myFont1;
			guiskin.customStyles[23].font=myFont2;
			
			GUI.DrawTexture(new Rect((Screen.width*(0.03f)),(Screen.height*(0.07f)),(Screen.width*setting_header_1.width/480f),(Screen.height*setting_header_1.height/800f)),settings[settingsPressed]);
			GUI.DrawTexture(new Rect((Screen.width*(0.15f)),(Screen.height*(0.07f)),(Screen.width*setting_header_1.width/480f),(Screen.height*setting_header_1.height/800f)),unlock[unlockPressed]);
			
			if(Isfreeappenable==1)
			{
				GUI.DrawTexture(new Rect((Screen.width*(0.27f)),(Screen.height*(0.07f)),(Screen.width*setting_header_1.width/480f),(Screen.height*setting_header_1.height/800f)),freeapps[freeappsPressed]);
			}
			GUI.Label(new Rect((Screen.width*(0.03f)),(Screen.height*(0.17f)),(Screen.width*Beginner1.width/480f),(Screen.height*Beginner1.height/800f)),string.Empty,guiskin.customStyles[index1]);
			GUI.Label(new Rect((Screen.width*(0.38f)),(Screen.height*(0.17f)),(Screen.width*Challenger1.width/480f),(Screen.height*Challenger1.height/800f)),string.Empty,guiskin.customStyles[index2]);
			GUI.Label(new Rect((Screen.width*(0.78f)),(Screen.height*(0.17f)),(Screen.width*Master1.width/480f),(Screen.height*Master1.height/800f)),string.Empty,guiskin.customStyles[index3]);
			
			// Left submode tab: sets index4 9 and index5 8, lets change_index work out the odd
			// submode of the current mode (1, 3 or 5) from the mode indices, then reloads arrays
			// at the top of the list.
			if(GUI.Button(new Rect((Screen.width*0),(Screen.height*(0.210f)),(Screen.width*Header_Button1.width/480f),(Screen.height*Header_Button1.height/800f)),headertext1,guiskin.customStyles[index4]))
			{
				broadcast_counter();
				FullAds_NavigationCounter();
				if(!resetprompt && !exit && showOptions==0)
				{
					index4=9;
					index5=8;
					change_index(index1,index2,index3,index4,index5);
					//for refreshing scroll area
					scrollPos.y=0;
					//for setting level array
					fetchLevelArray_AttemptsCommon(submodeindex);
				}
			}
			
			// Right submode tab: index4 8 and index5 9 select the even submode (2, 4 or 6).
			// Example: with mode indices 2, 5, 6 the result is submode 4, whose data lives under
			// LEVEL4.
			if(GUI.Button(new Rect((Screen.width*0.500f),(Screen.height*0.210f),(Screen.width*Header_Button1.width/480f),(Screen.height*Header_Button1.height/800f)),headertext2,guiskin.customStyles[index5]))
			{
				broadcast_counter();
				FullAds_NavigationCounter();
				if(!resetprompt && !exit && showOptions==0)
				{
					index4=8;
					index5=9;
					change_index(index1,index2,index3,index4,index5);
					
					//for refreshing scroll area
					scrollPos.y=0;
					
					//for setting level array
					fetchLevelArray_AttemptsCommon(submodeindex);
				}
			}
		}
	}
	
	void Footer_Options()
	{
		
		if(!resetprompt && !exit)
		{
			GUI.DrawTexture(new Rect((Screen.width*(0f)),(Screen.height*(0.88f)),(Screen.width*Footer.width/480f),(Screen.height*Footer.height/800f)),Footer);
			
			// The back button opens the exit prompt and sets count 1, so the next Escape press
			// closes the prompt instead of reopening it.
			if(GUI.Button(new Rect((Screen.width*(0.04f)),(Screen.height*(0.89f)),(Screen.width*Back1.width/480f),(Screen.height*Back1.height/800f)),string.Empty,guiskin.customStyles[14]) && !resetprompt && !exit && showOptions==0)
			{
				count=1;
				exit=true;
			}
			if(GUI.Button(new Rect((Screen.width*(0.27f)),(Screen.height*(0.89f)),(Screen.width*Back1.width/480f),(Screen.height*Back1.height/800f)),string.Empty,guiskin.customStyles[15]) && !resetprompt && !exit && showOptions==0)
			{
				Application.LoadLevel("help_text");
			}
			if(GUI.Button(new Rect((Screen.width*(0.51f)),(Screen.height*(0.89f)),(Screen.width*Back1.width/480f),(Screen.height*Back1.height/800f)),string.Empty,guiskin.customStyles[16]) && !resetprompt && !exit && showOptions==0)
			{
				Application.LoadLevel("Tutorial");
			}
			// The last footer button raises the reset prompt. menu_gui then draws Reset_Prompt in
			// place of the grid.
			if(GUI.Button(new Rect((Screen.width*(0.77f)),(Screen.height*(0.89f)),(Screen.width*Back1.width/480f),(Screen.height*Back1.height/800f)),string.Empty,guiskin.customStyles[17]) && !resetprompt && !exit && showOptions==0)
			{
				resetprompt=true;
			}
		}
	}
	
	void Reset_Prompt()
	{
		GUI.skin=guiskin;
		GUI.DrawTexture(new Rect((Screen.width*(0.08f)),(Screen.height*(0.38f)),(Screen.width*resetd.width/480f),(Screen.height*resetd.height/800f)),resetd);
	
				
		// The yes and no textures are drawn as labels, while their buttons use hit areas 2.5 times
		// the texture size anchored at the same corner.
		GUI.Label(new Rect((Screen.width*(0.27f)),(Screen.height*(0.62f)),(Screen.width*yes.width/480f),(Screen.height*yes.height/800f)),string.Empty,guiskin.customStyles[20]);
								
		if(GUI.Button(new Rect((Screen.width*(0.27f)),(Screen.height*(0.62f)),(Screen.width*yes.width*2.5f/480),(Screen.height*yes.height*2.5f/800)),string.Empty))
		{	
			// Resets only the current submode's stored progress and attempts, then closes the
			// prompt.
			RefreshLevelWise();
			resetprompt=false;
		}
		GUI.Label(new Rect((Screen.width*(0.67f)),(Screen.height*(0.62f)),(Screen.width*no.width/480f),(Screen.height*no.height/800f)),string.Empty,guiskin.customStyles[21]);
		if(GUI.Button(new Rect((Screen.width*(0.67f)),(Screen.height*(0.62f)),(Screen.width*no.width*2.5f/480),(Screen.height*no.height*2.5f/800)),string.Empty))
		{
			resetprompt=false;				
		}
		
		GUI.skin=null;
		
	}
	
	void Exit_Prompt()
	{
		GUI.skin=guiskin;
		
		GUI.DrawTexture(new Rect((Screen.width*(0.16f)),(Screen.height*(0.34f)),(Screen.width*BG.width/480f),(Screen.height*BG.height/800f)),BG);
		
		GUI.DrawTexture(new Rect((Screen.width*(0.21f)),(Screen.height*(0.4f)),(Screen.width*eprompt.width/480f),(Screen.height*eprompt.height/800f)),eprompt);
		
				
		GUI.Label(new Rect((Screen.width*(0.22f)),(Screen.height*(0.58f)),(Screen.width*yes.width/480f),(Screen.height*yes.height/800f)),string.Empty,guiskin.customStyles[20]);
								
		// Confirming exit does not quit here. It starts the frame count that Update uses to switch
		// to BlankPage.
		if(GUI.Button(new Rect((Screen.width*(0.20f)),(Screen.height*(0.58f)),(Screen.width*yes.width*2.5f/480),(Screen.height*yes.height*3.5f/800)),string.Empty))
		{	
			IsCounter=true;
			counter=0;
			exit=true;
		}
		GUI.Label(new Rect((Screen.width*(0.65f)),(Screen.height*(0.58f)),(Screen.width*no.width/480f),(Screen.height*no.height/800f)),string.Empty,guiskin.customStyles[21]);
		// Declining clears the Escape state and dismisses any ad, so the next Escape opens the
		// prompt afresh.
		if(GUI.Button(new Rect((Screen.width*(0.61f)),(Screen.height*(0.58f)),(Screen.width*no.width*2.5f/480),(Screen.height*no.height*3.5f/800)),string.Empty))
		{
			count=0;
			tapback=false;
			exit=false;
			JalvonixEngineData.isSkip=1;
		}
				
		// The more-apps button opens the same external page as the header's free-apps icon, with
		// the same query values.
		if(GUI.Button(new Rect((Screen.width*(0.34f)),(Screen.height*(0.52f)),(Screen.width*moreapp.width/480f),(Screen.height*moreapp.height/800f)),string.Empty,guiskin.customStyles[22]))
		{
			JalvonixEngineData.isSkip=1;
			Application.OpenURL("http://apps.example/engine/unity_android/FreeApps.php?DUC="+JalvonixEngineData.DUC+"&Offset="+JalvonixEngineData.Offset+"&Ftype="+JalvonixEngineData.FileType+"&param=freeapps");
		}
		
		GUI.skin=null;
		
	}
	
	/// <summary>
	/// Runs on each level launch. It counts launches up to WaitTimer_Counter and, once the count
	/// equals that nonzero limit while no ad is mid-display, sets showWaitTimerValue. Example: with
	/// a limit of 3, the third launch sets the flag and later launches no longer raise the count.
	/// </summary>
	void wait_timer_counter()
	{
		if(JalvonixEngineData.showWaitTimer==1)
		{
			if(JalvonixEngineData.temp_WaitTimer_Counter<JalvonixEngineData.WaitTimer_Counter)
			{
				JalvonixEngineData.temp_WaitTimer_Counter=JalvonixEngineData.temp_WaitTimer_Counter+1;
				JalvonixEngineData.isSkip=1;
				JalvonixEngineData.isShow=2;
				
			}
			
			if(JalvonixEngineData.isShow!=3 && JalvonixEngineData.temp_WaitTimer_Counter==JalvonixEngineData.WaitTimer_Counter && JalvonixEngineData.WaitTimer_Counter!=0)
			{
				JalvonixEngineData.isSkip=1;
				JalvonixEngineData.isShow=2;
				JalvonixEngineData.showWaitTimerValue=true;
			}
			
			
		}
		
	}
	
	void show_wait_timer_gui()
	{
		
		// Draws the engine's wait timer only once the launch count has reached its nonzero limit
		// and the ad state is idle (isShow 2).
		if(JalvonixEngineData.showWaitTimer==1 && JalvonixEngineData.WaitTimer_Counter!=0 && JalvonixEngineData.temp_WaitTimer_Counter==JalvonixEngineData.WaitTimer_Counter && JalvonixEngineData.isShow==2 )
				{
					JalvonixEngineData.wait_timer_gui();
				}
		
	}
	
	void LoadLevelWise(int a,int b)
	{
		// Ad and wait-timer counters advance before the scene change, so every launch is counted.
		FullAds_LevelCounter();
		wait_timer_counter();
		
		// The submode picks the scene. For submodes 1 to 4 the first tile (a 0) loads Tutorial
		// instead, though the static level number is still set to 1. Example: tile index 11 in
		// submode 3 stores level3 = 12 and loads playdtd.
		if(b==1)
		{
			level1=a+1;
			if(a==0)
			{
				Application.LoadLevel("Tutorial");
			}
			else
			{
				Application.LoadLevel("level1");
			}
		}
		else if(b==2)
		{
			level2=a+1;
			
			if(a==0)
			{
				Application.LoadLevel("Tutorial");
			}
			else
			{
				Application.LoadLevel("warmup_timer");
			}
		}
		else if(b==3)
		{
			level3=a+1;
			if(a==0)
			{
				Application.LoadLevel("Tutorial");
			}
			else
			{
				Application.LoadLevel("playdtd");
			}
		}
		else if(b==4)
		{
			level4=a+1;
			
			if(a==0)
			{
				Application.LoadLevel("Tutorial");
			}
			else
			{
				Application.LoadLevel("deadlydots");
			}
		}
		
		else if(b==5)
		{
			level5=a+1;
			Application.LoadLevel("doubletrouble");
		}
		
		else if(b==6)
		{
			level6=a+1;
			Application.LoadLevel("timetrouble");
		}
		
	}
	
	/// <summary>
	/// Locked tiles past each submode's free range send the player to InApp while the matching
	/// purchase flag is 0: submode 1 beyond level 40, 2 beyond 10, 3 beyond 20, 4 beyond 5, and any
	/// level in 5 and 6. Example: locked level 30 in submode 1 (a 29) does nothing when tapped.
	/// </summary>
	void CheckLockLevelWise(int a,int b)
	{
		if(b==1)
		{
			if(a>39)
			{
				if(PID1==0)
				{
					Application.LoadLevel("InApp");
				}
			}
		}
		
		else if(b==2)
		{
			if(a>9)
			{
				if(PID1==0)
				{
					Application.LoadLevel("InApp");
				}
			}
		}
		else if(b==3)
		{
			if(a>19)
			{
				if(PID2==0)
				{
					Application.LoadLevel("InApp");
				}
			}
		}
		
		else if(b==4)
		{
			if(a>4)
			{
				if(PID2==0)
				{
					Application.LoadLevel("InApp");
				}
			}
		}
		else if(b==5)
		{
			if(a>=0)
			{
				if(PID3==0)
				{
					Application.LoadLevel("InApp");
				}
			}
		}
		else if(b==6)
		{
			if(a>=0)
			{
				if(PID3==0)
				{
					Application.LoadLevel("InApp");
				}
			}
		}
	}
	
	/// <summary>
	/// Chooses five fonts from four width bands: below 400, 400 to 499, 500 to 699, and 700 or
	/// more. Names missing from Resources load as null.
	/// </summary>
	void checkResolution()
	{
		if(Screen.width<400)
		{
			myFont=Resources.Load("ufonts.com_kraboudja 14") as Font;
			myFont1=Resources.Load("Arial 23") as Font;
			myFont2=Resources.Load("ufonts.com_kraboudja 14") as Font;
			myFont5=Resources.Load("ufonts.com_kraboudja 12") as Font;
			myFont4=Resources.Load("Arial 2") as Font;
		}
		else if((Screen.width>=400 && Screen.width<500))
		{
			myFont=Resources.Load("ufonts.com_kraboudja 6") as Font;
			myFont1=Resources.Load("ufonts.com_kraboudja 12") as Font;
			myFont2=Resources.Load("ufonts.com_kraboudja 8") as Font;
			myFont5=Resources.Load("ufonts.com_kraboudja 8") as Font;
			myFont4=Resources.Load("Arial 14") as Font;
		}
		else if((Screen.width>=500 && Screen.width<700))
		{
			myFont1=Resources.Load("ufonts.com_kraboudja 15") as Font;
			myFont=Resources.Load("ufonts.com_kraboudja 5") as Font;
			myFont2=Resources.Load("ufonts.com_kraboudja 9") as Font;
			myFont5=Resources.Load("ufonts.com_kraboudja 9") as Font;
			myFont4=Resources.Load("Arial 15") as Font;
		}
		else if(Screen.width>=700)
		{
			myFont=Resources.Load("ufonts.com_kraboudja 13") as Font;
			myFont1=Resources.Load("ufonts.com_kraboudja 2") as Font;
			myFont2=Resources.Load("ufonts.com_kraboudja 3") as Font;
			myFont5=Resources.Load("ufonts.com_kraboudja 3") as Font;
			myFont4=Resources.Load("Arial 16") as Font;
		}
	}
	
	void checkscrolling()
	{
			// Input.mousePosition counts y from the bottom, so h is the distance from the top.
			// Touches in the top 10 percent of the screen, the header zone, do not scroll the
			// grid.
			var h = Screen.height-(Input.mousePosition.y);
			if (scrollEnabled&&h>Screen.height*0.1f)
			{
				resistance = 1.0f;
				marginPressure = 0.0f;
				// scrollMax is 7.5 screen heights, 6000 at a height of 800. Past it, resistance
				// falls linearly across the margin. Example: y 6025 gives (6025-6000)/50 = 0.5, so
				// resistance is 0.5 and marginPressure pulls back by half the springiness times
				// the frame time.
				scrollMax = Screen.height *6000.0f/800.0f; 
			
				if (scrollPos.y >= scrollMax) 
				{
					resistance = Mathf.Lerp(1.0f, 0.0f, Mathf.Abs((Mathf.Abs(scrollPos.y) - scrollMax) / scrollMargin));
					marginPressure = -((1.0f - resistance) * marginSpringiness * Time.deltaTime);
				}
			
				// Mirror rule for the lower limit: below -5.4 screen heights, resistance falls
				// with distance past scrollMin and the pressure pushes positive.
				if (scrollPos.y <= -Screen.height *5.4f)
				{
					resistance = Mathf.Lerp(1.0f, 0.0f, Mathf.Abs((Mathf.Abs(scrollPos.y) - scrollMin) / scrollMargin));
					marginPressure = (1.0f - resistance) * marginSpringiness * Time.deltaTime;
				}
				
				if(Input.touchCount > 0)
				{
					var touch = Input.GetTouch(0);
				
					// While the first finger moves, its vertical travel is inverted, scaled by
					// touchSpeed and resistance, and clamped into the limits plus margin.
					// startTime restarts the coast timer.
					if (touch.phase == TouchPhase.Moved) 
					{
						var velocity = -touch.deltaPosition.y;
						deltaY = velocity * touchSpeed * resistance;
						scrollPos.y = Mathf.Clamp(scrollPos.y + deltaY, -(scrollMin + scrollMargin), scrollMax + scrollMargin);
						startTime = Time.time;
					}
				}
			
				 // After release, deltaY is eased toward zero by a factor that grows with time
				 // since the last move. Example: with coastSpeed 2 the factor reaches 1 after 0.5
				 // s, so the flick stops.
				 if(Input.touchCount < 1)
				 {
					  deltaY = Mathf.Lerp(deltaY, 0.0f, ((Time.time - startTime) * coastSpeed)) * resistance;
					  scrollPos.y = Mathf.Clamp(scrollPos.y + deltaY, -(scrollMin + scrollMargin), scrollMax + scrollMargin) + marginPressure;
				 }
			}
	}
	
	/// <summary>
	/// Maps a submode to its storage keys: 1 to LEVEL1, 2 to LEVEL6, 3 to LEVEL2, 4 to LEVEL4, 5 to
	/// LEVEL3 and 6 to LEVEL5, each with an ATMPT twin. A missing key leaves the previous array in
	/// place, and the submode is saved either way.
	/// </summary>
	void fetchLevelArray_AttemptsCommon(int sbi)
	{
		if(sbi==1)
		{
			if(PlayerPrefs.HasKey("LEVEL1"))
			{
				unlockarray=PlayerPrefsX.GetIntArray("LEVEL1");
			}
			
		 	if(PlayerPrefs.HasKey("LEVEL1ATMPT"))
			{
				attempts=PlayerPrefsX.GetIntArray("LEVEL1ATMPT");
			}
		}
		else if(sbi==2)
		{
			if(PlayerPrefs.HasKey("LEVEL6"))
			{
				unlockarray=PlayerPrefsX.GetIntArray("LEVEL6");
			}
			
			if(PlayerPrefs.HasKey("LEVEL6ATMPT"))
			{
				
				attempts=PlayerPrefsX.GetIntArray("LEVEL6ATMPT");
				
			}
		}
		
		else if(sbi==3)
		{
			if(PlayerPrefs.HasKey("LEVEL2"))
			{
				unlockarray=PlayerPrefsX.GetIntArray("LEVEL2");
			}
			
			if(PlayerPrefs.HasKey("LEVEL2ATMPT"))
			{
				attempts=PlayerPrefsX.GetIntArray("LEVEL2ATMPT");
			}
		}
		
		else if(sbi==4)
		{
			
			if(PlayerPrefs.HasKey("LEVEL4"))
			{
				unlockarray=PlayerPrefsX.GetIntArray("LEVEL4");
			}
			
			if(PlayerPrefs.HasKey("LEVEL4ATMPT"))
			{
				attempts=PlayerPrefsX.GetIntArray("LEVEL4ATMPT");
			}
		}
		
		else if(sbi==5)
		{
			if(PlayerPrefs.HasKey("LEVEL3"))
			{
				unlockarray=PlayerPrefsX.GetIntArray("LEVEL3");
			}
			
			if(PlayerPrefs.HasKey("LEVEL3ATMPT"))
			{
				attempts=PlayerPrefsX.GetIntArray("LEVEL3ATMPT");
			}
		}
		else if(sbi==6)
		{
			if(PlayerPrefs.HasKey("LEVEL5"))
			{
				unlockarray=PlayerPrefsX.GetIntArray("LEVEL5");
			}
			
			if(PlayerPrefs.HasKey("LEVEL5ATMPT"))
			{
				attempts=PlayerPrefsX.GetIntArray("LEVEL5ATMPT");
			}
		}
		
		PlayerPrefs.SetInt("SubModeIndex",sbi);
		
	}
	
	/// <summary>
	/// Writes a zeroed 100-entry attempt array under every ATMPT key that does not exist yet. The
	/// same zeroed array stays in attempts until SetMode loads the real one.
	/// </summary>
	void InitializeAttempts()
	{
		attempts=new int[100];
		if(!PlayerPrefs.HasKey("LEVEL1ATMPT"))
		{
			PlayerPrefsX.SetIntArray("LEVEL1ATMPT",attempts);
		}
		if(!PlayerPrefs.HasKey("LEVEL2ATMPT"))
		{
			PlayerPrefsX.SetIntArray("LEVEL2ATMPT",attempts);
		}
		if(!PlayerPrefs.HasKey("LEVEL3ATMPT"))
		{
			PlayerPrefsX.SetIntArray("LEVEL3ATMPT",attempts);
		}
		if(!PlayerPrefs.HasKey("LEVEL4ATMPT"))
		{
			PlayerPrefsX.SetIntArray("LEVEL4ATMPT",attempts);
		}
		if(!PlayerPrefs.HasKey("LEVEL5ATMPT"))
		{
			PlayerPrefsX.SetIntArray("LEVEL5ATMPT",attempts);
		}
		if(!PlayerPrefs.HasKey("LEVEL6ATMPT"))
		{
			PlayerPrefsX.SetIntArray("LEVEL6ATMPT",attempts);
		}
	}
	
	/// <summary>
	/// Derives submodeindex from the tab style indices. A first-mode index1 of 3 is checked first,
	/// then index2 5, then index3 7, and index4/index5 of 9/8 pick the odd submode and 8/9 the even
	/// one. Any other combination leaves submodeindex unchanged.
	/// </summary>
	void change_index(int i1,int i2,int i3,int i4,int i5)
	{
		if(i1==3)
		{
			if(i4==9 && i5==8)
			{
				submodeindex=1;
			}
			else if(i4==8 && i5==9)
			{
				submodeindex=2;
			}			
		}		
		else if(i2==5)
		{
			if(i4==9 && i5==8)
			{
				submodeindex=3;
			}
			else if(i4==8 && i5==9)
			{
				submodeindex=4;
			}
		}
		else if(i3==7)
		{
			if(i4==9 && i5==8)
			{
				submodeindex=5;
			}
			else if(i4==8 && i5==9)
			{
				submodeindex=6;
			}
		}
	}
	
	/// <summary>
	/// Deletes the current submode's progress, attempts and _DONT key. The default-writing blocks
	/// below rewrite only keys that are missing, so stored data of the other submodes stays as it
	/// was.
	/// </summary>
	void RefreshLevelWise()
	{
		if(submodeindex==1)
		{
			PlayerPrefs.DeleteKey("LEVEL1ATMPT");
			PlayerPrefs.DeleteKey("LEVEL1");
			PlayerPrefs.DeleteKey("LEVEL1_DONT");
			
		}
		else if(submodeindex==2)
		{
			PlayerPrefs.DeleteKey("LEVEL6ATMPT");
			PlayerPrefs.DeleteKey("LEVEL6");
			PlayerPrefs.DeleteKey("LEVEL6_DONT");
			
		}
		else if(submodeindex==3)
		{
			PlayerPrefs.DeleteKey("LEVEL2ATMPT");
			PlayerPrefs.DeleteKey("LEVEL2");
			PlayerPrefs.DeleteKey("LEVEL2_DONT");
			
		}
		else if(submodeindex==4)
		{
			PlayerPrefs.DeleteKey("LEVEL4ATMPT");
			PlayerPrefs.DeleteKey("LEVEL4");
			PlayerPrefs.DeleteKey("LEVEL4_DONT");
			
		}
		else if(submodeindex==5)
		{
			PlayerPrefs.DeleteKey("LEVEL3ATMPT");
			PlayerPrefs.DeleteKey("LEVEL3");
			PlayerPrefs.DeleteKey("LEVEL3_DONT");
			
		}
		else if(submodeindex==6)
		{
			PlayerPrefs.DeleteKey("LEVEL5ATMPT");
			PlayerPrefs.DeleteKey("LEVEL5");
			PlayerPrefs.DeleteKey("LEVEL5_DONT");
			
		}
		
		
		// All-locked array, used as the LEVEL3/LEVEL5 default without productId3. It is also what
		// the screen keeps for submode 5 or 6 when that key is absent.
		unlockarray=new int[100]{1,1,1,1,1,1,1,1,1,1,
			1,1,1,1,1,1,1,1,1,1,
			1,1,1,1,1,1,1,1,1,1,
			1,1,1,1,1,1,1,1,1,1,
			1,1,1,1,1,1,1,1,1,1,
			1,1,1,1,1,1,1,1,1,1,
			1,1,1,1,1,1,1,1,1,1,
			1,1,1,1,1,1,1,1,1,1,
			1,1,1,1,1,1,1,1,1,1,
			1,1,1,1,1,1,1,1,1,1};
		unlockarray1=new int[100]{0,1,1,1,1,1,1,1,1,1,
				1,1,1,1,1,1,1,1,1,1,
				1,1,1,1,1,1,1,1,1,1,
				1,1,1,1,1,1,1,1,1,1,
				1,1,1,1,1,1,1,1,1,1,
				1,1,1,1,1,1,1,1,1,1,
				1,1,1,1,1,1,1,1,1,1,
				1,1,1,1,1,1,1,1,1,1,
				1,1,1,1,1,1,1,1,1,1,
				1,1,1,1,1,1,1,1,1,1};
		
		reset_attempts=new int[100];
		if(!PlayerPrefs.HasKey("LEVEL1"))
		{
			PlayerPrefsX.SetIntArray("LEVEL1",unlockarray1);
		}
		if(!PlayerPrefs.HasKey("LEVEL1ATMPT"))
		{
			PlayerPrefsX.SetIntArray("LEVEL1ATMPT",reset_attempts);
		}
		
		if(!PlayerPrefs.HasKey("productId3"))
		{
			if(!PlayerPrefs.HasKey("LEVEL3"))
			{
				PlayerPrefsX.SetIntArray("LEVEL3",unlockarray);
			}
		}
		else
		{
			if(!PlayerPrefs.HasKey("LEVEL3"))
			{
				PlayerPrefsX.SetIntArray("LEVEL3",unlockarray1);
			}
		}
		
		if(!PlayerPrefs.HasKey("LEVEL3ATMPT"))
		{
			PlayerPrefsX.SetIntArray("LEVEL3ATMPT",reset_attempts);
		}
		if(!PlayerPrefs.HasKey("LEVEL4"))
		{
			PlayerPrefsX.SetIntArray("LEVEL4",unlockarray1);
		}
		if(!PlayerPrefs.HasKey("LEVEL4ATMPT"))
		{
			PlayerPrefsX.SetIntArray("LEVEL4ATMPT",reset_attempts);
		}
		
		if(!PlayerPrefs.HasKey("productId3"))
		{
			if(!PlayerPrefs.HasKey("LEVEL5"))
			{
				PlayerPrefsX.SetIntArray("LEVEL5",unlockarray);
			}
		}
		else
		{
			if(!PlayerPrefs.HasKey("LEVEL5"))
			{
				PlayerPrefsX.SetIntArray("LEVEL5",unlockarray1);
			}
		}
		
		if(!PlayerPrefs.HasKey("LEVEL5ATMPT"))
		{
			PlayerPrefsX.SetIntArray("LEVEL5ATMPT",reset_attempts);
		}
		
		
		if(!PlayerPrefs.HasKey("LEVEL6"))
		{
			PlayerPrefsX.SetIntArray("LEVEL6",unlockarray1);
		}
		if(!PlayerPrefs.HasKey("LEVEL6ATMPT"))
		{
			PlayerPrefsX.SetIntArray("LEVEL6ATMPT",reset_attempts);
		}
		
		if(!PlayerPrefs.HasKey("LEVEL2"))
		{
			PlayerPrefsX.SetIntArray("LEVEL2",unlockarray1);
		}
		if(!PlayerPrefs.HasKey("LEVEL2ATMPT"))
		{
			PlayerPrefsX.SetIntArray("LEVEL2ATMPT",reset_attempts);
		}
		
		// The in-memory arrays are updated directly, so the grid shows the reset without rereading
		// PlayerPrefs: the first level open for submodes 1 to 4, and for 5 and 6 only with
		// productId3.
		if(submodeindex>=1 && submodeindex<=4)
		{
			unlockarray=unlockarray1;
		}
		if(PlayerPrefs.HasKey("productId3"))
		{
			if(submodeindex==5)
			{
				unlockarray=unlockarray1;
			}
			else if(submodeindex==6)
			{
				unlockarray=unlockarray1;
			}
		}
		attempts=reset_attempts;
	}
	
	/// <summary>
	/// Draws the options overlay over the disabled menu: a dimming texture, a close button, the
	/// menu captions and two social icons that open external pages. Captions are labels only;
	/// ShowOptionsclick places the buttons that make them clickable.
	/// </summary>
	void ShowOptionsPage()
	{
		if(showOptions==1)
		{	
			GUI.enabled=true;
			GUI.DrawTexture(new Rect(0,0,Screen.width, Screen.height),trans_bg);
			
			// Closing saves the flag as 0 and returns, so nothing else of the overlay is drawn on
			// this pass.
			if(GUI.Button(new Rect((Screen.width*(0.46f)),(Screen.height*(0.07f)),(Screen.width*setting_header_1.width/480f),(Screen.height*setting_header_1.height/800f)),string.Empty,guiskin.customStyles[28]) && !resetprompt && !exit && showOptions==1)
			{
				showOptions=0;
				PlayerPrefs.SetInt("showOptions",showOptions);
				return;
			}
			
			GUI.DrawTexture(new Rect(Screen.width*0.54f, Screen.height*0.07f,Screen.width*Slide_Bar.width/480f, Screen.height*Slide_Bar.height*1.1f/800),Slide_Bar);
			
			GUI.Label(new Rect(Screen.width*0.58f,Screen.height*0.08f,Screen.width*Slide_Bar.width/480f, Screen.height*Header_Button1.height/800f),"Sobre La Compana",guiskin.customStyles[23]);
			GUI.Label(new Rect(Screen.width*0.58f,Screen.height*0.16f,Screen.width*Slide_Bar.width/480f, Screen.height*Header_Button1.height/800f),"Sobre El Producto",guiskin.customStyles[23]);
			GUI.Label(new Rect(Screen.width*0.58f,Screen.height*0.24f,Screen.width*Slide_Bar.width/480f, Screen.height*Header_Button1.height/800f),"Credito Sonido",guiskin.customStyles[23]);
			GUI.Label(new Rect(Screen.width*0.58f,Screen.height*0.32f,Screen.width*Slide_Bar.width/480f, Screen.height*Header_Button1.height/800f),"Compartir",guiskin.customStyles[23]);
			GUI.Label(new Rect(Screen.width*0.58f,Screen.height*0.4f,Screen.width*Slide_Bar.width/480f, Screen.height*Header_Button1.height/800f),"Comentario",guiskin.customStyles[23]);
			
			// The social links are ignored while isShow is 1. Opening one also dismisses any
			// pending ad by returning to the idle state.
			if(GUI.Button(new Rect(Screen.width*0.58f,Screen.height*0.5f,Screen.width*google.width/480f, Screen.height*google.height/800f),string.Empty,guiskin.customStyles[24]) && JalvonixEngineData.isShow!=1)
			{
				Application.OpenURL("https://plus.google.com/u/0/100000000000000000001");
				JalvonixEngineData.isSkip=1;
				JalvonixEngineData.isShow=2;
			}
			
			GUI.Label(new Rect(Screen.width*0.68f,Screen.height*0.5f,Screen.width*google.width/480f, Screen.height*google.height/800f),"/",guiskin.customStyles[23]);
			
			if(GUI.Button(new Rect(Screen.width*0.72f,Screen.height*0.5f,Screen.width*google.width/480f, Screen.height*google.height/800f),string.Empty,guiskin.customStyles[25]) && JalvonixEngineData.isShow!=1)
			{
				Application.OpenURL("https://www.facebook.com/examplepage?ref=tn_tnmn");
				JalvonixEngineData.isSkip=1;
				JalvonixEngineData.isShow=2;
			}
			
				

		}
	}
	
	/// <summary>
	/// Invisible buttons over the overlay captions, hit-tested with guiskin. Four of them load
	/// about_com with exactly one of its static flags set. Application.LoadLevel finishes at the
	/// end of the frame, so flags set after the call are in place when that scene starts.
	/// </summary>
	void ShowOptionsclick()
	{
		
		if(GUI.Button(new Rect(Screen.width*0.57f,Screen.height*0.080f, Screen.width*Slide_Bar.width/480f, Screen.height*Challenger1.height*1.5f/800f),string.Empty))
		{
			Application.LoadLevel("about_com");
			about_com.ac=true;
			about_com.ap=false;
			about_com.sc=false;
			about_com.fb=false;
			// Saving showOptions as 1 makes Start reopen the overlay when the player comes back to
			// this scene.
			PlayerPrefs.SetInt("showOptions",showOptions);
		}
		
		if(GUI.Button(new Rect(Screen.width*0.57f,Screen.height*0.160f, Screen.width*Slide_Bar.width/480f, Screen.height*Challenger1.height*1.5f/800f),string.Empty))
		{
			Application.LoadLevel("about_com");
			about_com.ap=true;
			about_com.ac=false;
			about_com.sc=false;
			about_com.fb=false;
			PlayerPrefs.SetInt("showOptions",showOptions);
			
		}
		
		if(GUI.Button(new Rect(Screen.width*0.57f,Screen.height*0.240f, Screen.width*Slide_Bar.width/480f, Screen.height*Challenger1.height*1.5f/800f),string.Empty))
		{
			Application.LoadLevel("about_com");
			about_com.sc=true;
			about_com.ap=false;
			about_com.ac=false;
			about_com.fb=false;
			PlayerPrefs.SetInt("showOptions",showOptions);
		}
		
		// The share row calls the web-view helper with a fixed message and an identifier string,
		// and does not leave the scene.
		if(GUI.Button(new Rect(Screen.width*0.57f,Screen.height*0.320f, Screen.width*Slide_Bar.width/480f, Screen.height*Challenger1.height*1.5f/800f),string.Empty))
		{
			JalvonixEngineData.webViewObject.showShareOption("Comprobar esta aplicaciÃ³n para android!!Es Ãºtil y fÃ¡cil de usar!Se puede descargar desde este enlace.-","YOUR_APP_PACKAGE_ID");
		}
		
		if(GUI.Button(new Rect(Screen.width*0.57f,Screen.height*0.400f, Screen.width*Slide_Bar.width/480f, Screen.height*Challenger1.height*1.5f/800f),string.Empty))
		{
			Application.LoadLevel("about_com");
			about_com.ac=false;
			about_com.ap=false;
			about_com.sc=false;
			about_com.fb=true;
			PlayerPrefs.SetInt("showOptions",showOptions);
		}
		
		// These two areas sit just above the icons drawn by ShowOptionsPage and open the same kind
		// of external page, again only while isShow is not 1.
		if(GUI.Button(new Rect(Screen.width*0.57f,Screen.height*0.48f,Screen.width*google.width/480f, Screen.height*google.height*1.5f/800f),string.Empty) && JalvonixEngineData.isShow!=1)
		{
			Application.OpenURL("https://plus.google.com/b/100000000000000000002/100000000000000000002/posts");
			JalvonixEngineData.isSkip=1;
			JalvonixEngineData.isShow=2;
		}
		
		if(GUI.Button(new Rect(Screen.width*0.71f,Screen.height*0.48f,Screen.width*google.width/480f, Screen.height*google.height*1.5f/800f),string.Empty) && JalvonixEngineData.isShow!=1)
		{
			Application.OpenURL("https://www.facebook.com/examplepage?ref=tn_tnmn");
			JalvonixEngineData.isSkip=1;
			JalvonixEngineData.isShow=2;
		}
	}
	
	void OnDestroy()
	{
		// Leaving the scene frees unreferenced assets, such as the textures built in Start, and
		// forces a garbage collection.
		Resources.UnloadUnusedAssets();
		GC.Collect();
	}
	
	
	//FullAds........................
	
	void FullAds_NavigationCounter()
	{
		// Counts navigation taps. One tap before reaching FullAds_Counter it stores dontcall as 0,
		// and every tap returns the ad state to idle. Example: with a limit of 5, the fourth tap
		// writes dontcall and the fifth lets Display_NavigationFullAds raise the ad.
		JalvonixEngineData.temp_FullAds_Counter=JalvonixEngineData.temp_FullAds_Counter+1;
		if(JalvonixEngineData.temp_FullAds_Counter==JalvonixEngineData.FullAds_Counter-1)
		{
			PlayerPrefs.SetInt("dontcall",0);
		}
		
		JalvonixEngineData.isShow=2;
		JalvonixEngineData.isSkip=1;
	}
	
	void Display_NavigationFullAds()
	{
		// Runs only when full ads are on. GUI.enabled is forced on so the ad's own controls work
		// over the disabled menu.
		if(JalvonixEngineData.showFullAds==1)
		{
			
			GUI.enabled=true;
			// The start ad is drawn while isShow is 1, isSkip is 0 and Full_fulladsStartdisable is
			// "1".
			if(JalvonixEngineData.isSkip==0 && JalvonixEngineData.isShow==1 && JalvonixEngineData.Full_fulladsStartdisable=="1")
   			{
				JalvonixEngineData.ongui();
			}
			
			// When the tap count equals the nonzero limit while idle, it switches to showing
			// (isShow 3, isSkip 0). The ad stays up while temp_FullAds_Time is at most
			// FullAds_Time.
			if(JalvonixEngineData.FullAds_Counter!=0 && JalvonixEngineData.temp_FullAds_Counter==JalvonixEngineData.FullAds_Counter && JalvonixEngineData.isShow==2)
			{
				
				JalvonixEngineData.isShow=3;
				JalvonixEngineData.isSkip=0;	
				
			}
			
			if(JalvonixEngineData.isSkip==0 && JalvonixEngineData.isShow==3 && JalvonixEngineData.temp_FullAds_Time<=JalvonixEngineData.FullAds_Time)
   			{
				JalvonixEngineData.ongui();
			}
			
		}
	}
	
	
	//FullAds............................
	
	void FullAds_LevelCounter()
	{
		// Counts level launches, the level-start twin of FullAds_NavigationCounter: one launch
		// before FullAds_Level it writes dontcall1 as 0, and every launch returns the ad state to
		// idle.
		JalvonixEngineData.temp_FullAds_Level=JalvonixEngineData.temp_FullAds_Level+1;
		
		if(JalvonixEngineData.temp_FullAds_Level==JalvonixEngineData.FullAds_Level-1)
		{
			PlayerPrefs.SetInt("dontcall1",0);
		}
		
		JalvonixEngineData.isShow=2;
		JalvonixEngineData.isSkip=1;
	}
	
	void Display_LevelFullAds()
	{
		if(JalvonixEngineData.showFullAds==1)
		{
			// When the launch count equals the nonzero FullAds_Level limit while idle, this
			// switches to showing. The ad is then drawn while temp_FullAds_LevelTime is at most
			// FullAds_LevelTime.
			if(JalvonixEngineData.FullAds_Level!=0 && JalvonixEngineData.temp_FullAds_Level==JalvonixEngineData.FullAds_Level && JalvonixEngineData.isShow==2)
			{
				
					
					JalvonixEngineData.isShow=3;
					JalvonixEngineData.isSkip=0;	
				
			}
			if(JalvonixEngineData.isSkip==0 && JalvonixEngineData.isShow==3 && JalvonixEngineData.temp_FullAds_LevelTime<=JalvonixEngineData.FullAds_LevelTime)
   			{
				
				JalvonixEngineData.ongui(); 
			
			}
		}
	}
	
	//Display Broadcast Technology
	void display_broadcast()
	{
		// Acts only while broadcastStatus is "1". Reaching the tap count while idle starts the
		// broadcast, and BroadCast draws it while isSkip is 0, isShow is 3 or 1, and displays used
		// do not exceed the nonzero broadcastTime.
		if(JalvonixEngineData.broadcastStatus=="1")
		{
            if(JalvonixEngineData.broadcastCounter!=0 && JalvonixEngineData.temp_broadcastCounter==JalvonixEngineData.broadcastCounter && JalvonixEngineData.isShow==2)
			{
				JalvonixEngineData.isShow=3;
				JalvonixEngineData.isSkip=0;
			}
			
			if(JalvonixEngineData.isSkip==0 && (JalvonixEngineData.isShow==3 || JalvonixEngineData.isShow==1) && JalvonixEngineData.broadcastCounter!=0 && JalvonixEngineData.temp_broadcastTime<=JalvonixEngineData.broadcastTime && JalvonixEngineData.broadcastTime!=0)
			{
				BroadCast.ongui();
			}
		}
	}
	
	
	/// <summary>
	/// Counts tab taps toward a broadcast while displays remain (temp_broadcastTime below
	/// broadcastTime). Equality with broadcastCounter while idle raises it, and overshooting wraps
	/// the count to 0. Example: with broadcastCounter 3, the third tap shows it, and the next tap
	/// counts 4 and resets to 0.
	/// </summary>
	void broadcast_counter()
	{
		if(JalvonixEngineData.broadcastStatus=="1")
		{
			if(JalvonixEngineData.temp_broadcastTime<JalvonixEngineData.broadcastTime)
			{
				JalvonixEngineData.temp_broadcastCounter++;
				
				JalvonixEngineData.isShow=2;
				JalvonixEngineData.isSkip=1;
			}

			if(JalvonixEngineData.broadcastCounter!=0 && JalvonixEngineData.temp_broadcastCounter==JalvonixEngineData.broadcastCounter && JalvonixEngineData.isShow==2)
			{
				JalvonixEngineData.isShow=3;
				JalvonixEngineData.isSkip=0;	
			}
			
			if(JalvonixEngineData.temp_broadcastCounter>JalvonixEngineData.broadcastCounter)
			{
				JalvonixEngineData.temp_broadcastCounter=0;
			}
			
		}
	}
	
	public void MessageWindow(int id)
	{
			// Coordinates here are relative to the window opened in OnGUI. The label shows the
			// server message, and the button asks the web-view helper to open the device settings.
			GUI.Label(new Rect(Screen.width*8/480f,Screen.height*24/800f,Screen.width*320/480f,Screen.height*280/800f),JalvonixEngineData.Setmessage,customskin.customStyles[12]);	
			if(GUI.Button(new Rect(Screen.width*90/480f,Screen.height*320/800f,Screen.width*155/480f,Screen.height*50/800f),"Change Settings",buttonStyle))
			{
				JalvonixEngineData.webViewObject.openSetting();
			}
	}//end of MessageWindow
}//end of class
