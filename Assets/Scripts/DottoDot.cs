/*
 * Runs one dot-to-dot level: once the start overlay is tapped, the player drags from dot to dot,
 * and each move onto a dot that still shares an open edge with the current one erases that edge
 * from AvailablePath in both directions and turns it blue. Start reads saved progress from
 * PlayerPrefs, then fetchLevelData copies the level chosen by MainScene.level3 out of a playdtd
 * instance. OnGUI does all drawing, hit testing and button handling. Lifting the finger with edges
 * left opens the failure overlay, and erasing the last edge records the clear and opens a win
 * overlay. Static ad, wait-timer and prompt state gates GUI.enabled.
 */
using UnityEngine;
using System.Collections;

public class DottoDot : MonoBehaviour
{
	public Texture2D back_button;
	public Texture bg1;
	public Texture level_bg;
	public Texture2D main_menu;
	public Texture background;
	public Texture button_bg;
	public Texture2D[] tap;
	public Texture2D go_for_next;
	public bool isButton;
	public bool isButton2;
	public Texture point1;
	public Texture point1_blue;
	public GUISkin custom1;
	public Texture trans_bg;
	public Texture level_fail;
	Rect rect1, rect2, rect3, rect4, rect5;
	private Vector2[] pointA1;
	private Rect[] rect11;
	private Vector2[] pointB1;
	private bool isButton3;
	public bool isEndPoint;
	public bool MouseUp;
	public Texture2D replay;
	public Texture2D well_done;
	/// <summary>
	/// Index of the dot the stroke currently ends on. The next edge has to start here, so
	/// AvailablePath is read at [currentVertex, i].
	/// </summary>
	int currentVertex;
	/// <summary>
	/// One flag per dot, set when the stroke reaches it, which switches its art from point1 to
	/// point1_blue. fetchLevelData reallocates it with rect11's length, so loading a level clears
	/// it.
	/// </summary>
	bool[] vertex_bool;
	/// <summary>
	/// One flag per edge in pointA1/pointB1, set once a move matches that edge. Flagged edges are
	/// drawn blue on every pass that isn't showing a hint.
	/// </summary>
	bool[] line_bool;
	/// <summary>
	/// Static, so it keeps its value across a scene reload. It is set whenever the stroke touches a
	/// dot, and a mouse release while it is true and the level isn't complete counts as a failed
	/// try.
	/// </summary>
	public static bool isReplay;
	Vector2 start, end, move, currentPoint;
	public bool GameComplete;
	public bool LevelCom;
	float vertexWidth, vertexHeight;
	/// <summary>
	/// Touch point in GUI coordinates, with y measured from the top of the screen. Starting at -100
	/// keeps it outside every dot's hit area until input is read, and Reset and Levelcompl put it
	/// back there.
	/// </summary>
	float tx = -100.0f, ty = -100.0f;
	/// <summary>
	/// Stroke width handed to h1.DrawLine for drawn, hinted and pending edges. checkResolution
	/// lowers it to 8 on screens narrower than 400 px.
	/// </summary>
	int thickness = 12;
	int texturethickness = 30;
	/// <summary>
	/// Working copy of the level's adjacency matrix: 1 at [i,j] means the edge between dots i and j
	/// is still open. A move sets both [i,j] and [j,i] to 0, and levelCompleted reports the win
	/// when no 1 is left. Its first dimension also serves as the dot count when looping over
	/// rect11, so rect11 must have at least that many entries.
	/// </summary>
	int [,] AvailablePath;
	bool accessValue;
	int level;
	bool isinfo;
	public Texture unlock;
	bool ishint;
	Font myfont;
	Rect reference;
	bool mvalue1;
	public Texture summary;
	public Texture[] stop_timer_ul;
	public Texture[] hints_left_ul;
	bool mvalue;
	int counter4;
	float mainx;
	public GUIStyle guistyle;
	/// <summary>
	/// One slot per level, with level n at index n-1. A slot holds 0 until that level is first
	/// cleared. It is saved under LEVEL2_DONT and stops the attempt counting after the first clear.
	/// </summary>
	int[] clearedOnce;
    public AudioClip click;
	public AudioClip win;
	public AudioClip lose;
	int vib;
	
	help h1;
	playdtd dtd;
	public GUISkin custom3;
	Font myfont2;
	float hintx = Screen.width*0.64f;
	int PID2;
	/// <summary>
	/// Hints in stock, loaded from counthint. At 0 a hint can only be replayed on a level already
	/// paid for. Values from 1 to 999 are spent one per level, 1000 plays hints without spending,
	/// and other values match no branch of the hint button.
	/// </summary>
	int savehint;
	/// <summary>
	/// Per-level marker, set to 1 once a hint has been paid for on that level, so further hints
	/// there cost nothing. It is saved under dontusehintagain3.
	/// </summary>
	int[] dontusehintagain1;
	int hintStep;
	int[] hintPath;
	bool hintPlaying;
	bool waitline;
    bool[] hint_bool;
	float hinty;
	float timey;
	public Texture info;
	public Texture hint;
	int PIDtimer;
	/// <summary>
	/// Per-level count of tries up to the first clear. Each failed stroke and the clearing one add
	/// 1, and later plays add nothing. Example: two failures and then a win on level 7 leave
	/// attempts[6] at 3.
	/// </summary>
	int[] attempts;
	/// <summary>
	/// Per-level lock states from LEVEL2, with level n at index n-1, where 0 means playable.
	/// CheckUnlockCondition writes the slot of the level after the one just cleared.
	/// </summary>
	int[] unlockarray;
	bool fulladslevel;
	public Texture UnlockPrompt;
	public Texture UnlockButton;
	
	int showPrompts;
	int BuypromptnotShow;
	int RevpromptnotShow;
	int MorepromptnotShow;
	int BuyPromptshowOnce;
	int RevPromptshowOnce;
	int MorePromptshowOnce;
	AllPrompts obj_Allprompt;
	/// <summary>
	/// Saved under label1. Start is the only place in this class that changes it.
	/// </summary>
	int label;
	bool nextLocked;
	
	/// <summary>
	/// Menu button rectangle shared by the three overlays. It is computed once in Start because it
	/// depends only on main_menu and the screen size.
	/// </summary>
	Rect main_menurect;
    void Start () 
	{
		// Each read is guarded by HasKey, so on a first run the fields keep their declared
		// defaults.
		if(PlayerPrefs.HasKey("label1"))
		{
			label = PlayerPrefs.GetInt("label1");
		}
		if(PlayerPrefs.HasKey("counthint"))
		{
			savehint = PlayerPrefs.GetInt("counthint");
		}
		if(PlayerPrefs.HasKey("counttimer"))
		{
			PIDtimer =  PlayerPrefs.GetInt("counttimer");
		}
		h1 = new help();
		dtd = new playdtd();
		clearedOnce = new int[100];
		// On a first run 100 zeros are written, so a later Start reads back a 100-slot array under
		// LEVEL2_DONT.
		if(!PlayerPrefs.HasKey("LEVEL2_DONT"))
		{
			PlayerPrefsX.SetIntArray("LEVEL2_DONT",clearedOnce);
		}
		else
		{
			clearedOnce = PlayerPrefsX.GetIntArray("LEVEL2_DONT");
		}
		if(PlayerPrefs.HasKey("LEVEL2"))
		{
			unlockarray = PlayerPrefsX.GetIntArray("LEVEL2");
		}
		if(PlayerPrefs.HasKey("LEVEL2ATMPT"))
		{
			attempts = PlayerPrefsX.GetIntArray("LEVEL2ATMPT");
		}
		// PID2 becomes 1 whenever the productId2 key exists, whatever value it holds.
		// CheckUnlockCondition then stops locking level 21.
		if(PlayerPrefs.HasKey("productId2"))
		{
			PID2 = 1;
		}
		if(savehint>=0)
		{
			dontusehintagain1 = new int[100];
			if(!PlayerPrefs.HasKey("dontusehintagain3"))
			{
				PlayerPrefsX.SetIntArray("dontusehintagain3",dontusehintagain1);
			}
			else
			{
				dontusehintagain1 = PlayerPrefsX.GetIntArray("dontusehintagain3");
			}
		}
		// Moves label forward only when the level being played is unlocked and sits exactly at
		// index label. Example: with label 4, playing an unlocked level 5 raises label to 5 and
		// saves it, while playing level 3 leaves it at 4.
		if(unlockarray[MainScene.level3-1] == 0 && (MainScene.level3-1 == label))
		{
			label = label+1; 
			PlayerPrefs.SetInt("label1",label);
		}
		vib = PlayerPrefs.GetInt("vib");
		fetchLevelData ();
		// Screen area for the level's picture, placed at 41% across and 5% down and scaled on each
		// axis from the 480 by 800 layout. It needs dtd.figure, so it comes after fetchLevelData.
		// Example: a 100 by 200 texture on a 960 by 1600 screen gets a 200 by 400 rect at (393.6,
		// 80).
		reference = new Rect((Screen.width*0.41f),(Screen.height*0.05f),(Screen.width*dtd.figure.width/480f),(Screen.height*dtd.figure.height/800f));
		// checkResolution and promptstart run before the first OnGUI, so line widths, fonts, label
		// positions and prompt state are ready before anything is drawn.
		checkResolution();
		promptstart ();
		main_menurect = new Rect((Screen.width*0.22f),(Screen.height*0.56f),(Screen.width*main_menu.width/480f),(Screen.height*main_menu.height/800f));
	}
	void fetchLevelData()
	{
		// handleLevelMenu has to run first, because it fills dtd for MainScene.level3 and
		// everything below is taken from dtd.
		handleLevelMenu();
		isButton = false;
		isButton2 = false;
		MouseUp = false;
		// Copied element by element rather than by reference. Play zeroes entries here, and Reset
		// restores them from dtd.AvailablePath, so sharing one array would lose the level's
		// original edges.
		AvailablePath = new int[dtd.AvailablePath.GetLength(0),dtd.AvailablePath.GetLength(1)];
		for(int i=0;i<AvailablePath.GetLength(0);i++)
		{
			for(int j=0;j<AvailablePath.GetLength(1);j++)
			{
				AvailablePath[i,j] = dtd.AvailablePath[i,j];
			}
		}
		// The flag arrays are rebuilt from the level's sizes, so changing level clears all visited
		// dots and drawn edges.
		vertex_bool = new bool[dtd.rect11.Length];
		line_bool = new bool[dtd.pointA1.Length];
		// These arrays are shared with dtd, not copied, and this class only reads them.
		rect11 = dtd.rect11;
		pointA1 = dtd.pointA1;
		pointB1 = dtd.pointB1;
		// Hit-area size: 30 px in the 480 by 800 layout, scaled per axis. Example: on a 720 by
		// 1280 screen it is 45 by 48.
		vertexWidth = (Screen.width*30/480f);
		vertexHeight = (Screen.height*30/800f);
		hintPath = dtd.hintPath;
		hint_bool = new bool[dtd.pointA1.Length];
		hintPath = dtd.hintPath;
	}
	void checkResolution()
	{
		// Four width bands pick the fonts, the stroke width and the panel's count positions, with
		// hintx, hinty and timey taken as fractions of the screen. Example: a 480 px wide screen
		// falls in the second band and puts hintx at 307.2.
		if(Screen.width < 400)
		{
			myfont = Resources.Load("ufonts.com_kraboudja") as Font;
			myfont2 = Resources.Load("ufonts.com_kraboudja 2") as Font;
			thickness = 8;
			texturethickness = 28;
			hinty = Screen.height*0.41f;
			timey = Screen.height*0.33f;
			hintx = Screen.width*0.56f;
		}
		else if(Screen.width >= 400 && Screen.width < 500)
		{
			myfont = Resources.Load("ufonts.com_kraboudja 6") as Font;
			myfont2 = Resources.Load("ufonts.com_kraboudja 6") as Font;
			thickness = 12;
			texturethickness = 30;
			hinty = Screen.height*0.43f;
			timey = Screen.height*0.35f;
			hintx = Screen.width*0.64f;
		}
		else if(Screen.width >= 500 && Screen.width < 700)
		{
			myfont = Resources.Load("ufonts.com_kraboudja 3") as Font;
			myfont2 = Resources.Load("ufonts.com_kraboudja 6") as Font;
			thickness = 12;
			texturethickness = 30;
			hinty = Screen.height*0.43f;
			timey = Screen.height*0.35f;
			hintx = Screen.width*0.64f;
		}
		else if(Screen.width >= 700)
		{
			myfont = Resources.Load("ufonts.com_kraboudja 4") as Font;
			myfont2 = Resources.Load("ufonts.com_kraboudja 6") as Font;
			thickness = 12;
			texturethickness = 30;
			hinty = Screen.height*0.44f;
			timey = Screen.height*0.35f;
			hintx = Screen.width*0.68f;
		}
	}
	void Update () 
	{
	}
	
	/// <summary>
	/// Drives the hint animation. While waitline is true, OnGUI returns early. After one second
	/// another hint edge becomes eligible because hintStep advances.
	/// </summary>
	IEnumerator waitforsecond()
	{
		yield return new WaitForSeconds(1);
		waitline = false;
		hintStep ++;
	}
	
	bool levelCompleted()
	{
		// Any remaining 1 returns false at once with nothing changed. Only a fully cleared matrix
		// reaches the win bookkeeping below, which plays a sound and writes prefs, so this is
		// called only right after an edge has been erased.
		for(int i=0;i<AvailablePath.GetLength(0);i++)
		{
			for(int j=0;j<AvailablePath.GetLength(1);j++)
			{
				if(AvailablePath[i,j] == 1)
				{
					return false;
				}
			}
		}
		LevelCom = true;
		audio.PlayOneShot (win);
		// Level 100 has no following level, so no unlock slot is written for it.
		if(MainScene.level3<100)
		{
			CheckUnlockCondition();
		}
		// First-clear bookkeeping marks the level cleared and counts the winning try, and both are
		// saved at once. Later clears skip this, so attempts stops growing.
		if(clearedOnce[MainScene.level3-1] == 0)
		{
			clearedOnce[MainScene.level3-1] = 1;
			PlayerPrefsX.SetIntArray("LEVEL2_DONT",clearedOnce);
			attempts[MainScene.level3-1] = attempts[MainScene.level3-1]+1;
			PlayerPrefsX.SetIntArray("LEVEL2ATMPT",attempts);
		}
		return true;
	}
	/// <summary>
	/// Writes the unlock state of the next level, stored at index level3, which is the 0-based slot
	/// of level3+1. Without the purchase (PID2 &lt; 1), clearing level 20 stores 1 and sets
	/// nextLocked so the unlock prompt appears instead of the next-level button. Any level below 20
	/// stores 0. With the purchase, every level below 100 stores 0.
	/// </summary>
	void CheckUnlockCondition()
	{
		if(PID2<1)
		{
			if(MainScene.level3<21)
			{
				if(MainScene.level3==20)
				{
					unlockarray[MainScene.level3] = 1;
					PlayerPrefsX.SetIntArray("LEVEL2",unlockarray);
					nextLocked = true;
				}
				else
				{
					unlockarray[MainScene.level3] = 0;
					PlayerPrefsX.SetIntArray("LEVEL2",unlockarray);
					nextLocked = false;
				}
			}
		}
		else
		{
			if(PID2 == 1 && MainScene.level3<100)
			{
				unlockarray[MainScene.level3] = 0;
				PlayerPrefsX.SetIntArray("LEVEL2",unlockarray);
				nextLocked = false;
			}
		}
	}
	
	void OnGUI () 
	{
		// GUI.enabled is recomputed on every pass. The ad check sets it first, and the checks
		// after it can only turn it off, so any one of them disables the base controls drawn
		// below.
		if(JalvonixEngineData.showFullAds == 1)
		{
			if(JalvonixEngineData.isSkip == 0 && JalvonixEngineData.isShow == 3 && JalvonixEngineData.temp_FullAds_LevelTime <= JalvonixEngineData.FullAds_LevelTime && JalvonixEngineData.Tex_fullAds!=null)
			{
				GUI.enabled = false;
			}
			else
			{
				GUI.enabled = true;
			}
		}
		else
		{
			GUI.enabled = true;
		}
        
		// While a prompt is waiting after a win, this branch takes precedence and the Escape check
		// is skipped. Otherwise Escape returns to MainScene with SubModeIndex 3, except while the
		// wait-timer screen is up.
		if(((showPrompts == 1 && JalvonixEngineData.FileType == "1") || showPrompts == 2 || showPrompts == 3) && GameComplete)
		{
			GUI.enabled = false;
		}
		else if(Input.GetKeyDown(KeyCode.Escape) && !JalvonixEngineData.showWaitTimerValue)
		{
			
			PlayerPrefs.SetInt("SubModeIndex",3);
			Application.LoadLevel("MainScene");
		}
		// The board's own buttons below stay disabled under any overlay or the panel. Each overlay
		// turns GUI.enabled back on for its own buttons further down.
		if(GameComplete || isButton2 || ishint || isinfo)
		{
			GUI.enabled = false;
		}
		// Also disables input once the wait-timer count has reached its nonzero limit and no ad is
		// showing.
		if(JalvonixEngineData.isShow != 3 && JalvonixEngineData.temp_WaitTimer_Counter == JalvonixEngineData.WaitTimer_Counter && JalvonixEngineData.WaitTimer_Counter != 0)
		{
			GUI.enabled = false;
		}
		GUI.skin = custom1;
		GUI.DrawTexture (new Rect((0),(0),(Screen.width*background.width/480f),(Screen.height*background.height/800f)),background);
		GUI.DrawTexture (new Rect(Screen.width*0.002f,Screen.height*0.1f,Screen.width*bg1.width/480f,Screen.height*bg1.height*1.09f/800),bg1);
		// Hint animation: on each tick, one more edge from hintPath is marked. All marked edges are
		// drawn in blue and every dot is shown as visited.
		if(hintPlaying)
		{
			// hintStep counts revealed edges and is only valid as an index into hintPath while it is
			// below pointA1.Length. After that, only the dots are drawn.
			if(hintStep >= 0 && hintStep < pointA1.Length)
			{
				// Once a one-second wait ends, the next pass starts another one here, before the
				// waitline test below is reached. The hint therefore reveals one edge per second
				// and keeps going. Only after hintStep passes the last edge does waitline stay
				// false, letting hintPlaying clear. Example: with 6 edges the hint runs about six
				// seconds, and the board takes no input meanwhile.
				if(!waitline)
				{
					waitline = true;
					StartCoroutine("waitforsecond");
					for(int i =0; i<pointA1.Length;i++)
					{
						// The hintPath entry for the current step is an edge index. An entry
						// outside 0 to pointA1.Length-1 marks nothing.
						if(i == hintPath[hintStep])
						{
							hint_bool[i] = true;
						}
					}
				}
				for(int i =0; i<pointA1.Length;i++)
				{
					if(hint_bool[i])
					{
						h1.DrawLine(pointA1[i],pointB1[i],Color.blue,thickness);
					}
				}
			}
			for (int i =0; i<AvailablePath.GetLength(0);i++)
			{
				GUI.DrawTexture(rect11[i],point1_blue);
			}
		}
		// During the one-second hint step, nothing else is drawn or handled. Once the wait ends,
		// hintPlaying is cleared here, so the animation shows a single step per button press.
		if(waitline)
		{
			return;
		}
		else
		{
			hintPlaying = false;
		}
		for(int i =0; i<pointA1.Length;i++)
		{
			if(line_bool[i])
			{
				h1.DrawLine(pointA1[i],pointB1[i],Color.blue,thickness);
			}
		}
		// Until a start dot is chosen, any dot under the touch becomes it. The loop doesn't stop
		// at a hit, so if hit areas overlap, the dot with the highest index wins.
		if(!isEndPoint)
		{
			for (int i =0; i<AvailablePath.GetLength(0);i++)
			{
				// The hit area runs from half a width left of the dot's x to half a width past its
				// right edge, and from one and a half heights above its y to one and a half
				// heights below it. Example: a dot at (100, 200) with a 30 by 30 hit size accepts
				// x from 85 to 145 and y from 155 to 245.
				if((tx >= rect11[i].x - vertexWidth/2) && (tx <= rect11[i].x + vertexWidth + vertexWidth/2) && (ty >= rect11[i].y - vertexHeight - vertexHeight/2) && (ty <= rect11[i].y + vertexHeight + vertexHeight/2))
				{
					audio.PlayOneShot (click);
					if(vib == 1)
					{
						Handheld.Vibrate();
					}
					currentVertex = i;
					vertex_bool[i] = true;
					isEndPoint = true;
					isReplay = true;
					// Stroke points are the dot rect's corner plus dtd.vertexWidth and
					// dtd.vertexHeight. Edges are later recognised by exact float equality with
					// pointA1 and pointB1, so those must be built with the same offsets.
					start.x = rect11[i].x+dtd.vertexWidth; start.y = rect11[i].y+dtd.vertexHeight;	
					currentPoint.x = rect11[i].x+dtd.vertexWidth; currentPoint.y = rect11[i].y+dtd.vertexHeight;
				}
			}
		}
		else
		{
			for(int i =0;i<AvailablePath.GetLength(0);i++)
			{
				if((tx >= rect11[i].x - vertexWidth/2) && (tx <= rect11[i].x + vertexWidth + vertexWidth/2)&& (ty >= rect11[i].y - vertexHeight - vertexHeight/2) && (ty <= rect11[i].y + vertexHeight + vertexHeight/2))
				{
					// Only a dot with an open edge from currentVertex counts; a dot with no edge,
					// or one whose edge is already erased, is ignored. While the finger rests on
					// the new dot over several passes, the erased edge cannot be taken again.
					if(AvailablePath[currentVertex,i] == 1)
					{
						AvailablePath[currentVertex,i] = 0;
						AvailablePath[i,currentVertex] = 0;
						audio.PlayOneShot (click);
						if(vib == 1)
						{
							Handheld.Vibrate();
						}
						vertex_bool[i] = true;
						isReplay = true;
						currentPoint.x = end.x = rect11[i].x+dtd.vertexWidth; currentPoint.y = end.y = rect11[i].y+dtd.vertexHeight;
						start.x = rect11[currentVertex].x+dtd.vertexWidth; start.y = rect11[currentVertex].y+dtd.vertexHeight;
						// currentVertex moves to the new dot before the completion test and before
						// the rest of this loop, so later dots in the same pass are tested from
						// the new end.
						currentVertex = i;
						if(levelCompleted())
						{
							// Below level 100, the win opens the overlay with a next-level or
							// unlock button. Level 100 sets isButton3 for the overlay that offers
							// only replay and menu.
							if(MainScene.level3<100)
							{
								GameComplete = true;
								isButton3 = false;
								isReplay = false;
							}
							else
							{
								GameComplete = true;
								isButton3 = true;
								LevelCom = true;
							}
						}
						// Finds the listed edge this move produced by matching start and end
						// against pointA1 and pointB1 in either order. It then flags that edge so
						// it is drawn blue from now on.
						for(int k =0;k<pointA1.Length;k++)
						{
							if((start.x == pointA1[k].x && start.y == pointA1[k].y && end.x == pointB1[k].x && end.y == pointB1[k].y) || (start.x == pointB1[k].x && start.y == pointB1[k].y && end.x == pointA1[k].x && end.y == pointA1[k].y))
							{
								line_bool[k] = true;
							}
						}
					}
				}
				else
				{
					// The finger is off dot i, so the pending segment from currentPoint to the
					// finger is drawn as feedback. It is hidden once the level is complete.
					move.x = tx; move.y = ty;
					if(!GameComplete)
						h1.DrawLine(currentPoint,move,Color.blue,thickness);
					for(int k =0;k<pointA1.Length;k++)
					{
						if((start.x == pointA1[k].x && start.y == pointA1[k].y && end.x == pointB1[k].x && end.y == pointB1[k].y) || (start.x == pointB1[k].x && start.y == pointB1[k].y && end.x == pointA1[k].x && end.y == pointA1[k].y))
						{
							line_bool[k] = true;
						}
					}
				}
			}
		}
		// Dots are drawn after the edges so they sit above the line ends.
		for(int i = 0;i<AvailablePath.GetLength(0);i++)
		{
			if(!vertex_bool[i])
			{
				GUI.DrawTexture(rect11[i],point1);
			}
			else
			{
				GUI.DrawTexture(rect11[i],point1_blue);
			}
		}
		GUI.skin = null;
		GUI.skin = custom3;
		custom3.label.font = myfont2;
		GUI.DrawTexture(reference,dtd.figure);
		
		GUI.DrawTexture( new Rect((Screen.width*0.22f),(Screen.height*0.0001f),(Screen.width*level_bg.width/480f),(Screen.height*level_bg.height/800f)),level_bg);
		GUI.Label(new Rect((Screen.width*0.33f),(0),(Screen.width*150/480f),(Screen.height*75/800f)),"Nivel "+MainScene.level3);	
		GUI.skin = null;
		GUI.skin = custom1;
		// Hint button, top right. Example: with savehint 3, the first press on level 5 plays the
		// hint, drops savehint to 2, marks dontusehintagain1[4] and saves both; later presses on
		// level 5 play it again at no cost. With savehint 0 on an unpaid level, the press opens
		// the panel instead.
		if(GUI.Button(new Rect((Screen.width*0.78f),(Screen.height*0.003f),(Screen.width*hint.width/480f),(Screen.height*hint.height/800f)),string.Empty,custom1.customStyles[32]))
		{
			if(savehint == 0)
			{
				if(dontusehintagain1[MainScene.level3-1] == 0)
				{
					if(!ishint)
					{
						ishint = true;
						isinfo = true;
						return;
					}
					else if (ishint)
					{
						ishint = false;
						isinfo = false;
						return;
					}
				}
				else if(dontusehintagain1[MainScene.level3-1] == 1)
				{
					ishint = false;
					Usehint();
					hintPlaying = true;
				}
			}
			else if(savehint>0 && savehint < 1000)
			{
				ishint = false;
				Usehint();
				hintPlaying = true;
				if(dontusehintagain1[MainScene.level3-1] == 0)
				{
					savehint = savehint - 1;
					dontusehintagain1[MainScene.level3-1] = dontusehintagain1[MainScene.level3-1]+1;
					PlayerPrefsX.SetIntArray("dontusehintagain3",dontusehintagain1);
					PlayerPrefs.SetInt("counthint",savehint);
					// Also writes the new count as text to ID10.txt in both data folders.
					savestate(savehint.ToString(),10);
				}
			}
			else if(savehint == 1000)
			{
				ishint = false;
				Usehint();
				hintPlaying = true;
			}
		}
		// Info button, bottom right. While the panel is open GUI.enabled is off at this point, so
		// the panel is closed through the copy of this button drawn later with GUI enabled.
		if(GUI.Button(new Rect((Screen.width*0.78f),(Screen.height*0.82f),(Screen.width*info.width/480f),(Screen.height*info.height/800f)),string.Empty, custom1.customStyles[31]))
		{
			if(!isinfo)
			{
				isinfo = true;
				return;
			}
			else if(isinfo)
			{
				isinfo = false;
				return;
			}
		}
		// Until the start button is pressed, isButton stays false, so the capture block at the end
		// of OnGUI never reads the touch and the board ignores input.
		if(!isButton)
		{
			GUI.DrawTexture(new Rect((Screen.width*0.15f),(Screen.height * 0.41f),(Screen.width * button_bg.width/480f),(Screen.height * button_bg.height/800f)),button_bg);
			if(GUI.Button(new Rect((Screen.width*0.19f),(Screen.height * 0.44f),(Screen.width * tap[0].width/480f),(Screen.height * tap[0].height/800f)),string.Empty, custom1.customStyles[3]) && !ishint && !isinfo)
			{
				isButton = true;
			}
		}
		// Back button, top left. Like the Escape key, it returns to MainScene with SubModeIndex 3.
		if(GUI.Button(new Rect((Screen.width*0.022f),(Screen.height*0.003f),(Screen.width*hint.width/480f),(Screen.height*hint.height/800f)),string.Empty, custom1.customStyles[37]))
		{
			PlayerPrefs.SetInt("SubModeIndex",3);
			Application.LoadLevel("MainScene"); 
		}
		// A release after a dot has been touched, while the level is unfinished, is a failed try.
		// getReplayDialog clears isReplay at once, so although OnGUI can run several times in the
		// frame of the release, the failure and the attempt are recorded only once.
		if(Input.GetMouseButtonUp(0))
		{
			if(!LevelCom)
			{
				if(isReplay)
				{
					getReplayDialog();
					if(clearedOnce[MainScene.level3-1] == 0)
					{
						attempts[MainScene.level3-1] = attempts[MainScene.level3-1]+1;
						PlayerPrefsX.SetIntArray("LEVEL2ATMPT",attempts);
					}
				}
			}
			if(LevelCom && isButton3)
			{
				getWellDoneReplay();
			}
		}
		GUI.DrawTexture(reference,dtd.figure);
		// Replay and next presses set fulladslevel, but the reload waits until isSkip is 1 and
		// isShow is 2. Suppose a press brings temp_FullAds_Level to FullAds_Level while isShow is
		// 2. The ad check near the end of the same pass then sets isShow to 3, so the reload is
		// held until that state changes.
		if(fulladslevel && JalvonixEngineData.isSkip == 1 && JalvonixEngineData.isShow == 2)
		{
			fulladslevel = false;
			Application.LoadLevel("playdtd");
		}
		if(GameComplete && isButton3)
		{
			// Overlay buttons stay disabled while a prompt is waiting and are re-enabled
			// otherwise. This undoes the disable set earlier for GameComplete.
			if((showPrompts == 1 && JalvonixEngineData.FileType == "1") || ((showPrompts == 2 || showPrompts == 3) && GameComplete))
			{
				GUI.enabled = false;
			}
			else
			{
				GUI.enabled = true;
			}
			GUI.DrawTexture(new Rect(0,0,Screen.width,Screen.height),trans_bg);
			GUI.DrawTexture( new Rect((Screen.width*0.01f),(Screen.height*0.15f),(Screen.width*well_done.width/480f),(Screen.height*well_done.height/800f)),well_done);
			// RotateAroundPivot tilts the following button 15 degrees about its own centre.
			// GUI.matrix is saved before and restored after each button so the tilt doesn't carry
			// into later drawing.
			Matrix4x4 backup = GUI.matrix;
			GUIUtility.RotateAroundPivot(-15.0f, new Vector2(((Screen.width*0.76f)+((Screen.width*replay.width/480f)*0.5f)), ((Screen.height*0.45f)+((Screen.height*replay.height/800f)*0.5f))));
			if(GUI.Button(new Rect((Screen.width*0.76f),(Screen.height*0.45f),(Screen.width*replay.width/480f),(Screen.height*replay.height/800f)),string.Empty,custom1.customStyles[4]))
			{
				audio.Stop ();
				JalvonixEngineData.temp_FullAds_Level++;
				// One press before the ad level, the dontcall1 pref is reset to 0. Example: with
				// FullAds_Level 4, the press that brings temp_FullAds_Level to 3 writes it.
				if(JalvonixEngineData.temp_FullAds_Level == (JalvonixEngineData.FullAds_Level-1))
				{
					PlayerPrefs.SetInt("dontcall1",0);
				}
				wait_timer_counter();
				if(vib == 1)
				{
					Handheld.Vibrate();
				}
				fulladslevel = true;
			}
			GUI.matrix = backup;
			Matrix4x4 backup1 = GUI.matrix;
			GUIUtility.RotateAroundPivot(-15.0f, new Vector2(main_menurect.x+(main_menurect.width*0.5f),(main_menurect.y+(main_menurect.height*0.5f))));
			if(GUI.Button(main_menurect,string.Empty,custom1.customStyles[28]))
			{
				PlayerPrefs.SetInt("SubModeIndex",3);
				Application.LoadLevel("MainScene");
			}
			GUI.matrix = backup1;
		}
		if(GameComplete && !isButton3)
		{
			if((showPrompts == 1 && JalvonixEngineData.FileType == "1") || ((showPrompts == 2 || showPrompts == 3) && GameComplete))
			{
				GUI.enabled = false;
			}
			else
			{
				GUI.enabled = true;
			}
			GUI.DrawTexture(new Rect(0,0,Screen.width,Screen.height),trans_bg);
			// nextLocked swaps the well-done art and the next-level button for the unlock prompt and
			// a button to the purchase screen.
			if(!nextLocked)
			{
				GUI.DrawTexture( new Rect((Screen.width*0.02f),(Screen.height*0.18f),(Screen.width*well_done.width/480f),(Screen.height*well_done.height/800f)),well_done);
			}
			else
			{
				
				GUI.DrawTexture( new Rect((Screen.width*0.02f),(Screen.height*0.2f),(Screen.width*UnlockPrompt.width/480f),(Screen.height*UnlockPrompt.height/800f)),UnlockPrompt);
			}

			Matrix4x4 backup11 = GUI.matrix;
			GUIUtility.RotateAroundPivot(-15.0f, new Vector2(main_menurect.x+(main_menurect.width*0.5f),(main_menurect.y+(main_menurect.height*0.5f))));
			if(GUI.Button(main_menurect,string.Empty,custom1.customStyles[28]))
			{
				PlayerPrefs.SetInt("SubModeIndex",3);
				Application.LoadLevel("MainScene");
			}
			GUI.matrix = backup11;
			Matrix4x4 backup = GUI.matrix;
			GUIUtility.RotateAroundPivot(-15.0f, new Vector2(((Screen.width*0.48f)+((Screen.width*replay.width/480f)*0.5f)), ((Screen.height*0.51f)+((Screen.height*replay.height/800f)*0.5f))));
			if(GUI.Button(new Rect((Screen.width*0.48f),(Screen.height*0.51f),(Screen.width*replay.width/480f),(Screen.height*replay.height/800f)),string.Empty,custom1.customStyles[4]))
			{
				audio.Stop ();
				JalvonixEngineData.temp_FullAds_Level++;
				if(JalvonixEngineData.temp_FullAds_Level == (JalvonixEngineData.FullAds_Level-1))
				{
					PlayerPrefs.SetInt("dontcall1",0);
				}
				wait_timer_counter();
				if(vib == 1)
				{
					Handheld.Vibrate();
				}
				fulladslevel = true;
			}
			GUI.matrix = backup;
			
			Matrix4x4 backup14 = GUI.matrix;
			GUIUtility.RotateAroundPivot(-15.0f, new Vector2(((Screen.width*0.72f)+((Screen.width*go_for_next.width/480f)*0.5f)), ((Screen.height*0.46f)+((Screen.height*go_for_next.height/800f)*0.5f))));
			// The short-circuit keeps the next button from being drawn at all while nextLocked is
			// set. The unlock button then takes its place and loads the InApp scene.
			if(!nextLocked && GUI.Button(new Rect((Screen.width*0.72f),(Screen.height*0.46f),(Screen.width*go_for_next.width/480f),(Screen.height*go_for_next.height/800f)),string.Empty,custom1.customStyles[5]))
			{
				audio.Stop ();
				JalvonixEngineData.temp_FullAds_Level++;
				if(JalvonixEngineData.temp_FullAds_Level == (JalvonixEngineData.FullAds_Level-1))
				{
					PlayerPrefs.SetInt("dontcall1",0);
				}
				wait_timer_counter();
				fulladslevel = true;
				
				if(vib == 1)
				{
					Handheld.Vibrate();
				}
				// level3 is raised before Levelcompl and fetchLevelData, so handleLevelMenu loads
				// the new level. fetchLevelData then puts isButton back to false, which brings the
				// start overlay back.
				MainScene.level3 = MainScene.level3+1;
				Levelcompl();
				fetchLevelData();
				System.GC.Collect();
			}
			else if(nextLocked &&GUI.Button(new Rect((Screen.width*0.72f),(Screen.height*0.46f),(Screen.width*UnlockButton.width/480f),(Screen.height*UnlockButton.height/800f)),string.Empty,custom1.customStyles[36]))
			{
				audio.Stop ();
				if(vib == 1)
				{
					Handheld.Vibrate();
				}
				Application.LoadLevel("InApp");
			}
			GUI.matrix = backup14;
		}
		if(isButton2)
		{
			GUI.enabled = true;
			GUI.DrawTexture(new Rect(0,0,Screen.width,Screen.height),trans_bg);
			GUI.DrawTexture( new Rect((Screen.width*0.01f),(Screen.height*0.15f),(Screen.width*level_fail.width/480f),(Screen.height*level_fail.height/800f)),level_fail);
			Matrix4x4 backup = GUI.matrix;
			GUIUtility.RotateAroundPivot(-15.0f, new Vector2(((Screen.width*0.76f)+((Screen.width*replay.width/480f)*0.5f)), ((Screen.height*0.45f)+((Screen.height*replay.height/800f)*0.5f))));
			if(GUI.Button(new Rect((Screen.width*0.76f),(Screen.height*0.45f),(Screen.width*replay.width/480f),(Screen.height*replay.height/800f)),string.Empty,custom1.customStyles[4]))
			{
				audio.Stop ();
				JalvonixEngineData.temp_FullAds_Level++;
				if(JalvonixEngineData.temp_FullAds_Level == (JalvonixEngineData.FullAds_Level-1))
				{
					PlayerPrefs.SetInt("dontcall1",0);
				}
				wait_timer_counter();
				if(vib == 1)
				{
					Handheld.Vibrate();
				}
				// Closing the overlay does not reset the drawn dots, edges or AvailablePath.
				isButton2 = false;
				System.GC.Collect();
				fulladslevel = true;
			}
			GUI.matrix = backup;
			Matrix4x4 backup1 = GUI.matrix;
			GUIUtility.RotateAroundPivot(-15.0f, new Vector2(main_menurect.x+(main_menurect.width*0.5f),(main_menurect.y+(main_menurect.height*0.5f))));
			if(GUI.Button(main_menurect,string.Empty,custom1.customStyles[28]))
			{
				PlayerPrefs.SetInt("SubModeIndex",3);
				Application.LoadLevel("MainScene");
			}
			GUI.matrix = backup1;
		}
		
		custom1.label.font = myfont;
		// Panel shared by the hint and info buttons. It dims the screen, shows the summary art and
		// an unlock button to the InApp scene, and then the timer and hint counts.
		if(ishint || isinfo)
		{
			GUI.enabled = true;
			GUI.DrawTexture(new Rect((0),(0),(Screen.width* trans_bg.width/480f),(Screen.height * trans_bg.height/800f)),trans_bg);
			GUI.DrawTexture(new Rect((Screen.width*0.1f),(Screen.height*0.32f),(Screen.width*summary.width/480f),(Screen.height*summary.height/800f)),summary);
			if(GUI.Button (new Rect(Screen.width*0.3f, (Screen.height*0.58f), (Screen.width * unlock.width/480f),(Screen.height * unlock.height/800f)),string.Empty,custom1.customStyles[33]))
			{
				Application.LoadLevel("InApp");
			}
			// A value of 1000 in PIDtimer or savehint selects texture 0 of its pair and prints no
			// number. Any other value selects texture 1 and prints the value at hintx with timey
			// or hinty. Example: PIDtimer 1000 with savehint 4 shows timer art 0 and hint art 1
			// labelled 4.
			if(PIDtimer == 1000 && savehint != 1000)
			{	
				GUI.DrawTexture(new Rect((Screen.width*0.12f),(Screen.height*0.42f),(Screen.width*stop_timer_ul[0].width/480f),(Screen.height*stop_timer_ul[0].height/800f)),stop_timer_ul[0]);
		
				GUI.DrawTexture(new Rect((Screen.width*0.12f),(Screen.height*0.5f),(Screen.width*hints_left_ul[0].width/480f),(Screen.height*hints_left_ul[0].height/800f)),hints_left_ul[1]);
			
				GUI.Label(new Rect(hintx,hinty, (150),(100)),(savehint).ToString());
			}
			else if(PIDtimer != 1000 && savehint == 1000)
			{
				GUI.DrawTexture(new Rect((Screen.width*0.12f),(Screen.height*0.42f),(Screen.width*stop_timer_ul[0].width/480f),(Screen.height*stop_timer_ul[0].height/800f)),stop_timer_ul[1]);
				GUI.DrawTexture(new Rect((Screen.width*0.12f),(Screen.height*0.5f),(Screen.width*hints_left_ul[0].width/480f),(Screen.height*hints_left_ul[0].height/800f)),hints_left_ul[0]);
			
				GUI.Label(new Rect(hintx,timey, (150),(100)),(PIDtimer).ToString());
			}
			else if(PIDtimer == 1000 && savehint == 1000)
			{
				GUI.DrawTexture(new Rect((Screen.width*0.12f),(Screen.height*0.42f),(Screen.width*stop_timer_ul[0].width/480f),(Screen.height*stop_timer_ul[0].height/800f)),stop_timer_ul[0]);
				GUI.DrawTexture(new Rect((Screen.width*0.12f),(Screen.height*0.5f),(Screen.width*hints_left_ul[0].width/480f),(Screen.height*hints_left_ul[0].height/800f)),hints_left_ul[0]);
			}
			else if(PIDtimer != 0 || PIDtimer == 0 || savehint != 0 || savehint == 0)
			{
				GUI.DrawTexture(new Rect((Screen.width*0.12f),(Screen.height*0.42f),(Screen.width*stop_timer_ul[0].width/480f),(Screen.height*stop_timer_ul[0].height/800f)),stop_timer_ul[1]);
				GUI.Label(new Rect(hintx,timey, (150),(100)),(PIDtimer).ToString());
				GUI.DrawTexture(new Rect((Screen.width*0.12f),(Screen.height*0.5f),(Screen.width*hints_left_ul[0].width/480f),(Screen.height*hints_left_ul[0].height/800f)),hints_left_ul[1]);
				GUI.Label(new Rect(hintx,hinty, (150),(100)),(savehint).ToString());
			}
		}
		// Second copy of the info button, drawn with GUI.enabled forced on so the open panel can
		// be closed. It clears isinfo and ishint together.
		if(ishint || (isinfo))
		{
			if(!GameComplete && !isButton2)
			{
				GUI.enabled = true;
				if(GUI.Button(new Rect((Screen.width*0.78f),(Screen.height*0.82f),(Screen.width*info.width/480f),(Screen.height*info.height/800f)),string.Empty, custom1.customStyles[31]))
				{
					if(!isinfo)
					{
						isinfo = true;
						ishint = true;
						return;
					}
					else if(isinfo)
					{
						isinfo = false;
						ishint = false;
						return;
					}
				}
			}
		}
		GUI.skin = null;
		// Touch is read only after the start button is pressed and while no overlay is up. A press
		// sets MouseUp, and nothing here clears it until Levelcompl or Reset. From then on, tx and
		// ty follow the pointer on every pass without a panel.
		if(isButton && !isButton2 && !GameComplete)
		{
			if(Input.GetMouseButtonDown(0))
			{
				MouseUp = true;
			}
			if(MouseUp && !isinfo && !ishint)
			{
				// Input uses a bottom-left origin and GUI a top-left one, so y is flipped.
				// Example: on an 800 px high screen, a pointer at y 700 becomes ty 100.
				tx = Input.mousePosition.x;
				ty = Screen.height-Input.mousePosition.y;
			}
			
		}
		// With ads on, a nonzero ad level reached by the counter while isShow is 2 switches the
		// state to isShow 3 and isSkip 0. The ad GUI is then drawn while its time limit holds and
		// no prompt is active.
		if(JalvonixEngineData.showFullAds == 1)
		{
			if(JalvonixEngineData.FullAds_Level!=0 && JalvonixEngineData.temp_FullAds_Level == JalvonixEngineData.FullAds_Level && JalvonixEngineData.isShow == 2)
			{
				JalvonixEngineData.isShow = 3;
				JalvonixEngineData.isSkip = 0;
			}
			if(JalvonixEngineData.isSkip == 0 && JalvonixEngineData.isShow == 3 && JalvonixEngineData.temp_FullAds_LevelTime <= JalvonixEngineData.FullAds_LevelTime)
			{
				if(showPrompts != 1 && showPrompts != 2 && showPrompts != 3)
				{
					JalvonixEngineData.ongui();
				}
			}
		}
		// The footer, the prompts and the wait-timer screen are drawn last so they sit above
		// everything else.
		ServerAds.footer_ongui();
		promptgui ();
		
		
		show_wait_timer_gui();
	}
	void wait_timer_counter()
	{
		// Counts presses of replay and next, up to WaitTimer_Counter. Example: with a limit of 3
		// and the count at 0, three presses raise it to 3, and each sets isSkip 1 and isShow 2. On
		// the third press the count equals the limit, so unless a prompt is active,
		// showWaitTimerValue is set, show_wait_timer_gui begins drawing and OnGUI disables the
		// other controls.
		if(JalvonixEngineData.showWaitTimer == 1)
		{
			if(JalvonixEngineData.temp_WaitTimer_Counter < JalvonixEngineData.WaitTimer_Counter)
			{
				JalvonixEngineData.temp_WaitTimer_Counter++;
				
				JalvonixEngineData.isSkip = 1;
				JalvonixEngineData.isShow = 2;
				
			}
			if(JalvonixEngineData.isShow != 3 && JalvonixEngineData.temp_WaitTimer_Counter == JalvonixEngineData.WaitTimer_Counter && JalvonixEngineData.WaitTimer_Counter != 0)
			{
				if(showPrompts != 1 && showPrompts != 2 && showPrompts != 3)
				{
					JalvonixEngineData.isSkip = 1;
					JalvonixEngineData.isShow = 2;
					JalvonixEngineData.showWaitTimerValue = true;
				}
			}
		}
	}
	void show_wait_timer_gui()
	{
		// Draws the wait-timer screen only when the count sits at its nonzero limit, isShow is 2
		// and no prompt is active.
		if(JalvonixEngineData.showWaitTimer == 1 && JalvonixEngineData.WaitTimer_Counter!=0 && JalvonixEngineData.temp_WaitTimer_Counter == JalvonixEngineData.WaitTimer_Counter && JalvonixEngineData.isShow == 2)
		{
			if(showPrompts != 1 && showPrompts != 2 && showPrompts != 3)
			{
				if(JalvonixEngineData.isShow!=3)
				{
					JalvonixEngineData.wait_timer_gui();
				}
			}
		}
	}
	public void Reset()
	{
		// Restores the current level without reloading it: flags go off, the pointer and stroke
		// points go back to -100, and AvailablePath is recopied from dtd. Unlike Levelcompl, it
		// clears the dot and edge flags, and it leaves isButton, isButton2, isReplay, hintStep and
		// hintPlaying as they are.
		GameComplete = false;
		LevelCom = false;
		for(int i=0;i<vertex_bool.Length;i++)
		{
			vertex_bool[i] = false;
		}
		for(int i=0;i<line_bool.Length;i++)
		{
			line_bool[i] = false;
		}
		isEndPoint = false;
		ishint = false;
		isinfo = false;
		currentVertex = 0;
		tx = -100.0f; ty = -100.0f;
		MouseUp = false;
		currentPoint.x = -100.0f; currentPoint.y = -100.0f;
		start.x = -100.0f; start.y = -100.0f;
		move.x = -100.0f; move.y = -100.0f;
		end.x = -100.0f; end.y = -100.0f;
		for(int i=0;i<AvailablePath.GetLength(0);i++)
		{
			for(int j=0;j<AvailablePath.GetLength(1);j++)
			{
				AvailablePath[i,j] = dtd.AvailablePath[i,j];
			}
		}
	}
	public void Levelcompl()
	{
		// Clears stroke and overlay state and sets isButton, which skips the start overlay.
		// vertex_bool, line_bool and AvailablePath are left to fetchLevelData or Reset.
		GameComplete = false;
		LevelCom = false;
		isButton2 = false;
		isReplay = false;
		isEndPoint = false;
		currentVertex = 0;
		tx = -100.0f; ty = -100.0f;
		MouseUp = false;
		currentPoint.x = -100.0f; currentPoint.y = -100.0f;
		start.x = -100.0f; start.y = -100.0f;
		move.x = -100.0f; move.y = -100.0f;
		end.x = -100.0f; end.y = -100.0f;
		isButton = true;
		isButton3 = false;
		hintStep = 0;
		hintPlaying = false;
	}
	/// <summary>
	/// Restarts the hint animation from the first edge in hintPath.
	/// </summary>
	void Usehint()
	{
		for(int i =0; i<hint_bool.Length;i++)
		{
			 hint_bool[i] = false;
		}
		hintStep = 0;
		hintPlaying = true;
	}
	void getReplayDialog ()
	{
		// Ends the stroke as a failure. Clearing isReplay stops the same release from being
		// counted again, and isButton2 opens the failure overlay and halts touch capture.
		audio.PlayOneShot (lose);
		isReplay = false;
		isButton2 = true;
	}
	void getWellDoneReplay ()
	{
	}
	void handleLevelMenu()
	{
		System.GC.Collect();
		// Picks dtd's loader by level number from 1 to 100. Any other number calls none and leaves
		// dtd as it was, so fetchLevelData copies whatever dtd already holds.
		if(MainScene.level3 == 1)
		{
			dtd.getLevelOneData();
		}
		else if(MainScene.level3 == 2)
		{
			dtd.getLevelTwoData();
		}
		else if(MainScene.level3 == 3)
		{
			dtd.getLevelThreeData();
		}
		else if(MainScene.level3 == 4)
		{
			dtd.getLevelFourData();
		}
		else if(MainScene.level3 == 5)
		{
			dtd.getLevelFiveData();
		}
		else if(MainScene.level3 == 6)
		{
			dtd.getLevelSixData();
		}
		else if(MainScene.level3 == 7)
		{
			dtd.getLevelSevenData();
		}
		else if(MainScene.level3 == 8)
		{
			dtd.getLevelEightData();
		}
		else if(MainScene.level3 == 9)
		{
			dtd.getLevelNineData();
		}
		else if(MainScene.level3 == 10)
		{
			dtd.getLevelTenData();
		}
		else if(MainScene.level3 == 11)
		{
			dtd.getLevelElevenData();
		}
		else if(MainScene.level3 == 12)
		{
			dtd.getLevelTwelveData();
		}
		else if(MainScene.level3 == 13)
		{
			dtd.getLevelThirteenData();
		}
		else if(MainScene.level3 == 14)
		{
			dtd.getLevelFourteenData();
		}
		else if(MainScene.level3 == 15)
		{
			dtd.getLevelFifteenData();
		}
		else if(MainScene.level3 == 16)
		{
			dtd.getLevelSixteenData();
		}
		else if(MainScene.level3 == 17)
		{
			dtd.getLevelSeventeenData();
		}
		else if(MainScene.level3 == 18)
		{
			dtd.getLevelEighteenData();
		}
		else if(MainScene.level3 == 19)
		{
			dtd.getLevelNineteenData();
		}
		else if(MainScene.level3 == 20)
		{
			dtd.getLevelTwentyData();
		}
		else if(MainScene.level3 == 21)
		{
			dtd.getLevelTwentyOneData();
		}
		else if(MainScene.level3 == 22)
		{
			dtd.getLevelTwentyTwoData();
		}
		else if(MainScene.level3 == 23)
		{
			dtd.getLevelTwentyThreeData();
		}
		else if(MainScene.level3 == 24)
		{
			dtd.getLevelTwentyFourData();
		}
		else if(MainScene.level3 == 25)
		{
			dtd.getLevelTwentyFiveData();
		}
		else if(MainScene.level3 == 26)
		{
			dtd.getLevelTwentySixData();
		}
		else if(MainScene.level3 == 27)
		{
			dtd.getLevelTwentySevenData();
		}
		else if(MainScene.level3 == 28)
		{
			dtd.getLevelTwentyEightData();
		}
		else if(MainScene.level3 == 29)
		{
			dtd.getLevelTwentyNineData();
		}
		else if(MainScene.level3 == 30)
		{
			dtd.getLevelThirtyData();
		}
		else if(MainScene.level3 == 31)
		{
			dtd.getLevelThirtyOneData();
		}
		else if(MainScene.level3 == 32)
		{
			dtd.getLevelThirtyTwoData();
		}
		else if(MainScene.level3 == 33)
		{
			dtd.getLevelThirtyThreeData();
		}
		else if(MainScene.level3 == 34)
		{
			dtd.getLevelThirtyFourData();
		}
		else if(MainScene.level3 == 35)
		{
			dtd.getLevelThirtyFiveData();
		}
		else if(MainScene.level3 == 36)
		{
			dtd.getLevelThirtySixData();
		}
		else if(MainScene.level3 == 37)
		{
			dtd.getLevelThirtySevenData();
		}
		else if(MainScene.level3 == 38)
		{
			dtd.getLevelThirtyEightData();
		}
		else if(MainScene.level3 == 39)
		{
			dtd.getLevelThirtyNineData();
		}
		else if(MainScene.level3 == 40)
		{
			dtd.getLevelFortyData();
		}
		else if(MainScene.level3 == 41)
		{
			dtd.getLevelFortyOneData();
		}
		else if(MainScene.level3 == 42)
		{
			dtd.getLevelFortyTwoData();
		}
		else if(MainScene.level3 == 43)
		{
			dtd.getLevelFortyThreeData();
		}
		else if(MainScene.level3 == 44)
		{
			dtd.getLevelFortyFourData();
		}
		else if(MainScene.level3 == 45)
		{
			dtd.getLevelFortyFiveData();
		}
		else if(MainScene.level3 == 46)
		{
			dtd.getLevelFortySixData();
		}
		else if(MainScene.level3 == 47)
		{
			dtd.getLevelFortySevenData();
		}
		else if(MainScene.level3 == 48)
		{
			dtd.getLevelFortyEightData();
		}
		else if(MainScene.level3 == 49)
		{
			dtd.getLevelFortyNineData();
		}
		else if(MainScene.level3 == 50)
		{
			dtd.getLevelFiftyData();
		}
		else if(MainScene.level3 == 51)
		{
			dtd.getLevelFiftyOneData();
		}
		else if(MainScene.level3 == 52)
		{
			dtd.getLevelFiftyTwoData();
		}
		else if(MainScene.level3 == 53)
		{
			dtd.getLevelFiftyThreeData();
		}
		else if(MainScene.level3 == 54)
		{
			dtd.getLevelFiftyFourData();
		}
		else if(MainScene.level3 == 55)
		{
			dtd.getLevelFiftyFiveData();
		}
		else if(MainScene.level3 == 56)
		{
			dtd.getLevelFiftySixData();
		}
		else if(MainScene.level3 == 57)
		{
			dtd.getLevelFiftySevenData();
		}
		else if(MainScene.level3 == 58)
		{
			dtd.getLevelFiftyEightData();
		}
		else if(MainScene.level3 == 59)
		{
			dtd.getLevelFiftyNineData();
		}
		else if(MainScene.level3 == 60)
		{
			dtd.getLevelSixtyData();
		}
		else if(MainScene.level3 == 61)
		{
			dtd.getLevelSixtyOneData();
		}
		else if(MainScene.level3 == 62)
		{
			dtd.getLevelSixtyTwoData();
		}
		else if(MainScene.level3 == 63)
		{
			dtd.getLevelSixtyThreeData();
		}
		else if(MainScene.level3 == 64)
		{
			dtd.getLevelSixtyFourData();
		}
		else if(MainScene.level3 == 65)
		{
			dtd.getLevelSixtyFiveData();
		}
		else if(MainScene.level3 == 66)
		{
			dtd.getLevelSixtySixData();
		}
		else if(MainScene.level3 == 67)
		{
			dtd.getLevelSixtySevenData();
		}
		else if(MainScene.level3 == 68)
		{
			dtd.getLevelSixtyEightData();
		}
		else if(MainScene.level3 == 69)
		{
			dtd.getLevelSixtyNineData();
		}
		else if(MainScene.level3 == 70)
		{
			dtd.getLevelSeventyData();
		}
		else if(MainScene.level3 == 71)
		{
			dtd.getLevelSeventyOneData();
		}
		else if(MainScene.level3 == 72)
		{
			dtd.getLevelSeventyTwoData();
		}
		else if(MainScene.level3 == 73)
		{
			dtd.getLevelSeventyThreeData();
		}
		else if(MainScene.level3 == 74)
		{
			dtd.getLevelSeventyFourData();
		}
		else if(MainScene.level3 == 75)
		{
			dtd.getLevelSeventyFiveData();
		}
		else if(MainScene.level3 == 76)
		{
			dtd.getLevelSeventySixData();
		}
		else if(MainScene.level3 == 77)
		{
			dtd.getLevelSeventySevenData();
		}
		else if(MainScene.level3 == 78)
		{
			dtd.getLevelSeventyEightData();
		}
		else if(MainScene.level3 == 79)
		{
			dtd.getLevelSeventyNineData();
		}
		else if(MainScene.level3 == 80)
		{
			dtd.getLevelEightyData();
		}
		else if(MainScene.level3 == 81)
		{
			dtd.getLevelEightyOneData();
		}
		else if(MainScene.level3 == 82)
		{
			dtd.getLevelEightyTwoData();
		}
		else if(MainScene.level3 == 83)
		{
			dtd.getLevelEightyThreeData();
		}
		else if(MainScene.level3 == 84)
		{
			dtd.getLevelEightyFourData();
		}
		else if(MainScene.level3 == 85)
		{
			dtd.getLevelEightyFiveData();
		}
		else if(MainScene.level3 == 86)
		{
			dtd.getLevelEightySixData();
		}
		else if(MainScene.level3 == 87)
		{
			dtd.getLevelEightySevenData();
		}
		else if(MainScene.level3 == 88)
		{
			dtd.getLevelEightyEightData();
		}
		else if(MainScene.level3 == 89)
		{
			dtd.getLevelEightyNineData();
		}
		else if(MainScene.level3 == 90)
		{
			dtd.getLevelNinetyData();
		}
		else if(MainScene.level3 == 91)
		{
			dtd.getLevelNinetyOneData();
		}
		else if(MainScene.level3 == 92)
		{
			dtd.getLevelNinetyTwoData();
		}
		else if(MainScene.level3 == 93)
		{
			dtd.getLevelNinetyThreeData();
		}
		else if(MainScene.level3 == 94)
		{
			dtd.getLevelNinetyFourData();
		}
		else if(MainScene.level3 == 95)
		{
			dtd.getLevelNinetyFiveData();
		}
		else if(MainScene.level3 == 96)
		{
			dtd.getLevelNinetySixData();
		}
		else if(MainScene.level3 == 97)
		{
			dtd.getLevelNinetySevenData();
		}
		else if(MainScene.level3 == 98)
		{
			dtd.getLevelNinetyEightData();
		}
		else if(MainScene.level3 == 99)
		{
			dtd.getLevelNinetyNineData();
		}
		else if(MainScene.level3 == 100)
		{
			dtd.getLevelHundredData();
		}
	}
	
	void OnDestroy()
	{
		// Levelcompl and then Reset put the fields back in their starting state before unused
		// assets are released.
		Levelcompl();
		Reset();
		Resources.UnloadUnusedAssets();
		System.GC.Collect();
	}
	void promptgui() 
	{
		// The prompt prefs are read again on every pass, so a change saved elsewhere during the
		// scene takes effect at once. The NotShow values are read only in promptstart.
		if(PlayerPrefs.HasKey("ShowPromptOnce"))
		{
			showPrompts = PlayerPrefs.GetInt("ShowPromptOnce");
		}
		if(PlayerPrefs.HasKey("BuyPromptshowOnce"))
		{
			BuyPromptshowOnce =  PlayerPrefs.GetInt("BuyPromptshowOnce");
		}
		if(PlayerPrefs.HasKey("RevPromptshowOnce"))
		{
			RevPromptshowOnce =  PlayerPrefs.GetInt("RevPromptshowOnce");
		}
		if(PlayerPrefs.HasKey("MorePromptshowOnce"))
		{
			MorePromptshowOnce =  PlayerPrefs.GetInt("MorePromptshowOnce");
		}
		// A prompt appears only after a win, while its NotShow and showOnce values are both 0, and
		// the buy prompt also needs FileType "1". Showing one sets isSkip 1 and isShow 2 and
		// covers the screen with Full_bg.
		if(showPrompts == 1 && GameComplete && BuypromptnotShow == 0 && BuyPromptshowOnce == 0 && JalvonixEngineData.FileType == "1")
		{
			JalvonixEngineData.isSkip = 1;
			JalvonixEngineData.isShow = 2;
			GUI.DrawTexture(new Rect(0,0,Screen.width,Screen.height),JalvonixEngineData.Full_bg);
			obj_Allprompt.Buy_ongui();
		}
		if(showPrompts == 2 && GameComplete && RevpromptnotShow == 0 && RevPromptshowOnce == 0)
		{
			JalvonixEngineData.isSkip = 1;
			JalvonixEngineData.isShow = 2;
			GUI.DrawTexture(new Rect(0,0,Screen.width,Screen.height),JalvonixEngineData.Full_bg);
			obj_Allprompt.ReviewApp_ongui();
		}
		if(showPrompts == 3 && GameComplete && MorepromptnotShow == 0 && MorePromptshowOnce == 0)
		{
			JalvonixEngineData.isSkip = 1;
			JalvonixEngineData.isShow = 2;
			GUI.DrawTexture(new Rect(0,0,Screen.width,Screen.height),JalvonixEngineData.Full_bg);
			obj_Allprompt.MoreApp_ongui();
		}
	}
	void promptstart()
	{
		if(PlayerPrefs.HasKey("ShowPromptOnce"))
		{
			showPrompts = PlayerPrefs.GetInt("ShowPromptOnce");
		}
		
		if(PlayerPrefs.HasKey("BuyPromptNotShow"))
		{
			BuypromptnotShow =  PlayerPrefs.GetInt("BuyPromptNotShow");
		}
		if(PlayerPrefs.HasKey("RevpromptnotShow"))
		{
			RevpromptnotShow =  PlayerPrefs.GetInt("RevpromptnotShow");
		}
		if(PlayerPrefs.HasKey("MorepromptnotShow"))
		{
			MorepromptnotShow =  PlayerPrefs.GetInt("MorepromptnotShow");
		}
		
		// A prompt whose NotShow pref is 1 is switched to 4, which matches none of the prompt
		// checks. The 4 is saved, so later sessions skip that prompt too.
		if(showPrompts == 1 && PlayerPrefs.HasKey("BuyPromptNotShow") && PlayerPrefs.GetInt("BuyPromptNotShow") == 1)
		{
			showPrompts = 4;
			PlayerPrefs.SetInt("ShowPromptOnce",4);
		}
		if(showPrompts == 2 && PlayerPrefs.HasKey("RevpromptnotShow") && PlayerPrefs.GetInt("RevpromptnotShow") == 1)
		{
			showPrompts = 4;
			PlayerPrefs.SetInt("ShowPromptOnce",4);
		}
		if(showPrompts == 3 && PlayerPrefs.HasKey("MorepromptnotShow") && PlayerPrefs.GetInt("MorepromptnotShow") == 1)
		{
			showPrompts = 4;
			PlayerPrefs.SetInt("ShowPromptOnce",4);
		}
		// obj_Allprompt is created only for values 1 to 3. The Start call below then picks the
		// matching prompt.
		if(showPrompts == 1 || showPrompts == 2 || showPrompts == 3)
		{
			obj_Allprompt = new AllPrompts();
		}
		if(showPrompts == 1 && JalvonixEngineData.FileType == "1")
		{
			obj_Allprompt.buyApp_Start();
		}
		else if (showPrompts == 2) 
		{
			obj_Allprompt.ReviewApp_Start ();
		}
		else if (showPrompts == 3) 
		{
			obj_Allprompt.MoreApp_Start();
		}
	}
	void savestate(string ID,int sv)
	{
		// Writes the same value to ID{sv}.txt in both the persistent data folder and the temporary
		// cache folder. The hint button passes 10, so ID10.txt holds the remaining hint count.
		writeFile(Application.persistentDataPath,ID,sv);
		writeFile(Application.temporaryCachePath,ID,sv);
	}
	private string  writeFile(string dirPath,string output,int save)
	{
		string result = string.Empty;
		// Returns "path empty" for a null or empty folder and "done" otherwise, even when save is
		// outside 0 to 11 and nothing is written. For 0, 10 and 11 an existing file is deleted
		// first; for 1 to 9, File.CreateText overwrites it.
		if (null != dirPath && dirPath.Length > 0)
		{
			if(save==0)
			{
				if(System.IO.File.Exists(dirPath+ "/ID0.txt"))
				{
					System.IO.File.Delete (dirPath + "/ID0.txt");
				}
				System.IO.StreamWriter sr  = System.IO.File.CreateText(dirPath+ "/ID0.txt");
				sr.WriteLine(output);
				sr.Close();
			}
			else if(save==1)
			{
				System.IO.StreamWriter sr  = System.IO.File.CreateText(dirPath+ "/ID1.txt");
				sr.WriteLine(output);
				sr.Close();
			}
			else if(save==2)
			{
				System.IO.StreamWriter sr  = System.IO.File.CreateText(dirPath+ "/ID2.txt");
				sr.WriteLine(output);
				sr.Close();
			}
			else if(save==3)
			{
				System.IO.StreamWriter sr  = System.IO.File.CreateText(dirPath+ "/ID3.txt");
				sr.WriteLine(output);
				sr.Close();
			}
			else if(save==4)
			{
				System.IO.StreamWriter sr  = System.IO.File.CreateText(dirPath+ "/ID4.txt");
				sr.WriteLine(output);
				sr.Close();
			}
			else if(save==5)
			{
				System.IO.StreamWriter sr  = System.IO.File.CreateText(dirPath+ "/ID5.txt");
				sr.WriteLine(output);
				sr.Close();
			}
			else if(save==6)
			{
				System.IO.StreamWriter sr  = System.IO.File.CreateText(dirPath+ "/ID6.txt");
				sr.WriteLine(output);
				sr.Close();
			}
			else if(save==7)
			{
				System.IO.StreamWriter sr  = System.IO.File.CreateText(dirPath+ "/ID7.txt");
				sr.WriteLine(output);
				sr.Close();
			}
			else if(save==8)
			{
				System.IO.StreamWriter sr  = System.IO.File.CreateText(dirPath+ "/ID8.txt");
				sr.WriteLine(output);
				sr.Close();
			}
			else if(save==9)
			{
				System.IO.StreamWriter sr  = System.IO.File.CreateText(dirPath+ "/ID9.txt");
				sr.WriteLine(output);
				sr.Close();
			}
			
			else if(save==10)
			{
				if(System.IO.File.Exists(dirPath+ "/ID10.txt"))
				{
					System.IO.File.Delete (dirPath + "/ID10.txt");
				}
				System.IO.StreamWriter sr  = System.IO.File.CreateText(dirPath+ "/ID10.txt");
				sr.WriteLine(output);
				sr.Close();
			}
			else if(save==11)
			{
				if(System.IO.File.Exists(dirPath+ "/ID11.txt"))
				{
					System.IO.File.Delete (dirPath + "/ID11.txt");
				}
				System.IO.StreamWriter sr  = System.IO.File.CreateText(dirPath+ "/ID11.txt");
				sr.WriteLine(output);
				sr.Close();
			}
			result = "done";
		}
		else
		{
			result = "path empty";
		}
		return result;
	}
}
