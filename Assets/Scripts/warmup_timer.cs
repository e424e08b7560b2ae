/*
 * Runs one timed puzzle level in which the player drags across vertices to trace every edge of a
 * level graph. Start reads saved progress from PlayerPrefs: unlock, attempt and cleared arrays,
 * hint and timer-stop credits, and per-level "already paid" flags. fetchLevelData then copies the
 * current level's vertices, segments, adjacency matrix, timer and hint path out of the level2
 * object. Update and the wait coroutine count the timer down once per second while play is active.
 * OnGUI draws the board and turns pointer movement into traced edges, removing each one from the
 * local adjacency copy until none remain. It also runs the hint animation, the timer-stop button,
 * the fail and complete dialogs, and the ad and prompt overlays driven by shared static fields.
 * Finishing, failing and buying with credits write back to PlayerPrefs and, for credits, to small
 * text files.
 */
using UnityEngine;
using System.Collections;
using System.IO;

/// <summary>
/// Every on-screen rectangle is laid out for a 480x800 reference screen and scaled by
/// Screen.width/480 and Screen.height/800. For example, a 100 pixel wide texture on a 960 pixel
/// wide screen gets a 200 pixel wide rect, so textures assigned here set the layout size as well as
/// the look.
/// </summary>
public class warmup_timer : MonoBehaviour {

	public Texture2D back_button;
	public Texture bg1;
	public Texture2D main_menu;
	public Texture background;
	public Texture level_bg;
	public Texture button_bg;
	/// <summary>
	/// Only tap[0] is read, and only for its width and height to size the start button.
	/// </summary>
	public Texture2D[] tap;
	public Texture2D go_for_next;
	/// <summary>
	/// isButton becomes true once the start overlay is tapped and gates both the countdown and
	/// pointer tracking. isButton2 is true while the fail dialog is open. isButton3 chooses the
	/// replay-only complete dialog used after level 100.
	/// </summary>
	bool isButton=false;
	bool isButton2=false;
	bool isButton3=false;
	public Texture2D point1;
	public Texture point1_blue;
	public GUISkin custom1;
	public GUIStyle guistyle;
	public Texture trans_bg;
	public Texture level_fail;
	/// <summary>
	/// pointA1 and pointB1 are parallel arrays of segment endpoints in GUI coordinates, and rect11
	/// holds one rect per vertex. All three are taken from lev2 by reference in fetchLevelData.
	/// </summary>
	Vector2[] pointA1;
	Rect[] rect11;
	Vector2[] pointB1;
	/// <summary>
	/// False until the first vertex is touched. It switches OnGUI from choosing a start vertex to
	/// extending the path from currentVertex.
	/// </summary>
	bool isEndPoint=false;
	/// <summary>
	/// Set on the first press after play starts and cleared only by Reset and Levelcompl. While
	/// true, tx and ty follow the pointer on every OnGUI call.
	/// </summary>
	bool MouseUp=false;
	public Texture2D replay;
	public Texture2D well_done;
	int currentVertex=0;
	/// <summary>
	/// vertex_bool marks vertices already visited and drawn blue. line_bool marks segments already
	/// traced and drawn blue. Both are reallocated per level in fetchLevelData.
	/// </summary>
	bool[] vertex_bool;
	bool[] line_bool;
	/// <summary>
	/// Set true whenever a vertex is touched, so a move is in progress. OnGUI then treats a mouse
	/// release or a timeout while the level is unfinished as a fail. It is cleared on completion
	/// below level 100 and by getReplayDialog.
	/// </summary>
	public static bool isReplay=false;
	
	/// <summary>
	/// start and end are the centres of the last traced edge. currentPoint is the centre of the
	/// current vertex, and move is the pointer. All use GUI coordinates, and -100 marks them unset.
	/// </summary>
	Vector2 start;
	Vector2 end;
	Vector2 move;
	Vector2 currentPoint;
	/// <summary>
	/// Starting at -100 puts the pointer off screen, normally outside every vertex hit box, so
	/// nothing is selected before the first touch.
	/// </summary>
	float tx=-100;
	float ty=-100;
	/// <summary>
	/// thickness is the width of blue traced and hint lines, and texturethickness the width of the
	/// grey base lines. checkResolution sets both from the screen width.
	/// </summary>
	int thickness=12;
	int texturethickness=30;
	/// <summary>
	/// LevelCom is set by levelCompleted when no untraced edge remains. GameComplete opens the
	/// complete dialog and stops input and the countdown.
	/// </summary>
	bool GameComplete=false;
	bool LevelCom=false;
	/// <summary>
	/// Half-size hit-box padding for vertices, 30 reference pixels scaled to the screen. At
	/// 960x1600 both are 60.
	/// </summary>
	float vertexWidth;
	float vertexHeight;
	/// <summary>
	/// Working copy of the level's adjacency matrix, indexed by vertex in rect11 order. A 1 means
	/// an edge is still untraced. Tracing zeroes both [a,b] and [b,a], and the level is complete
	/// when no 1 is left.
	/// </summary>
	int[,] AvailablePath;
	bool accessValue;
	bool isinfo=false;
	public Texture unlock;
	bool ishint=false;
	public Texture summary;
	public Texture[] stop_timer_ul;
	public Texture[] hints_left_ul;
	int counter4=0;
	/// <summary>
	/// Mirrors the "LEVEL6_DONT" PlayerPrefs array, with one slot per level at index level2 - 1.
	/// </summary>
	int[] clearedOnce;
	public AudioClip click;
    public AudioClip win;
    public AudioClip lose;
	/// <summary>
	/// Read from the "vib" PlayerPrefs key. Only the value 1 makes touches, replays and next-level
	/// taps vibrate.
	/// </summary>
	int vib;
	/// <summary>
	/// h1 draws every line on the board through DrawLine. lev2 holds the level data that
	/// handleLevelMenu loads and fetchLevelData and Reset copy from.
	/// </summary>
	help h1;
	level2 lev2;
	public Texture2D grey_point;
	Font myfont;
	/// <summary>
	/// Seconds left, loaded from lev2.timer and decremented by the wait coroutine. Reaching 0
	/// triggers the fail path in OnGUI.
	/// </summary>
	int timer=0;
	bool countdownPending=false;
	Font myfont2;
	/// <summary>
	/// The field initializer is overwritten in every branch of checkResolution, which Start calls.
	/// </summary>
	float hintx=Screen.width*0.64f;
	public GUISkin custom3;
	public Texture[] timer_bg;
	/// <summary>
	/// Becomes 1 when the "productId1" key exists. It removes the level 10 lock in
	/// CheckUnlockCondition.
	/// </summary>
	int PID1=0;
	/// <summary>
	/// Stop-timer credits from "counttimer". The value 1000 is handled as unlimited, so no credit
	/// is taken. Values 1 to 999 are spent one per level on first use.
	/// </summary>
	int PIDtimer;
	/// <summary>
	/// Set by CheckUnlockCondition. It makes the complete dialog show the unlock prompt and button
	/// instead of well_done and the next-level button.
	/// </summary>
	bool nextLocked=false;
	/// <summary>
	/// canFreezeTimer decides whether the timer button responds at all. timerFrozen pauses the
	/// countdown in Update while the player has stopped it.
	/// </summary>
	bool canFreezeTimer=false;
	int timerFrame=0;
	/// <summary>
	/// Y positions of the timer and hint counts in the info overlay. Their X position is hintx, and
	/// all three are chosen by checkResolution.
	/// </summary>
	float hinty;
	float timey;
	int savehint;
	/// <summary>
	/// One slot per level. A value of 1 means a hint or timer credit was already spent on that
	/// level, so later uses there are free.
	/// </summary>
	int[] dontusehintagain1;
	int[] dontusetimeragain1;
	/// <summary>
	/// hintStep indexes hintPath, which lists segment indices in the order they light. hint_bool
	/// holds the segments lit so far, and waitline is true while a one-second step is pending.
	/// </summary>
	int hintStep=0;
	int[] hintPath;
	bool hintPlaying=false;
	bool waitline=false;
	bool[] hint_bool;
	bool timerFrozen=false;
	public Texture info;
	public Texture hint;
    int[] unlockarray;
    int[] attempts;
	/// <summary>
	/// isreplaydialogcalled keeps getReplayDialog from running more than once, and
	/// stopattemptcounter keeps a fail from counting more than once, per scene instance. Only the
	/// next-level button clears the first of these.
	/// </summary>
	bool isreplaydialogcalled=false;
    bool stopattemptcounter=false;
	/// <summary>
	/// Set by the replay and next-level buttons. Once the ad flags read isSkip 1 and isShow 2,
	/// OnGUI reloads this scene and clears it.
	/// </summary>
	bool fulladslevel=false;

    public Texture UnlockPrompt;
    public Texture UnlockButton;
    /// <summary>
    /// showPrompts holds the saved prompt kind: 1 buy, 2 review, 3 more apps, and 4 once one has
    /// been turned off. The NotShow and showOnce values are read from PlayerPrefs and keep each
    /// prompt from reappearing.
    /// </summary>
    int showPrompts = 0, BuypromptnotShow = 0, RevpromptnotShow = 0, MorepromptnotShow = 0;
    int BuyPromptshowOnce = 0, RevPromptshowOnce = 0, MorePromptshowOnce = 0;
    AllPrompts obj_Allprompt;

    /// <summary>
    /// Saved under "label5" and advanced in Start when the current level is unlocked and equals it.
    /// </summary>
    int label=0;
    /// <summary>
    /// Computed once in Start and shared by the main-menu button of all three dialogs.
    /// </summary>
    Rect main_menurect;

	// Use this for initialization
	void Start () {
        // Start reads the saved counters first because the per-level array setup and the
        // timer-button state below branch on them. Level loading, font selection and prompt setup
        // follow.
        if (PlayerPrefs.HasKey("label5"))
        {
            label = PlayerPrefs.GetInt("label5");
        }
        if (PlayerPrefs.HasKey("counthint"))
        {

            // Without the key, savehint stays 0, which counts as no credits.
            savehint = PlayerPrefs.GetInt("counthint");
        }
        if (PlayerPrefs.HasKey("counttimer"))
        {
            PIDtimer = PlayerPrefs.GetInt("counttimer");
        }
        h1 = new help();
        lev2 = new level2();
        // One entry per level, indexed by level2 - 1, so this and the other per-level arrays
        // assume at most 100 levels. An entry of 1 in clearedOnce means the level has been cleared
        // once. That caps the LEVEL6ATMPT increments per level.
        clearedOnce = new int[100];
        // On first run this writes the zero-filled array, so later reads and writes of
        // "LEVEL6_DONT" always find 100 entries.
        if (!PlayerPrefs.HasKey("LEVEL6_DONT"))
        {
            PlayerPrefsX.SetIntArray("LEVEL6_DONT", clearedOnce);
        }
        else
        {
            clearedOnce = PlayerPrefsX.GetIntArray("LEVEL6_DONT");
        }

        if (PlayerPrefs.HasKey("LEVEL6"))
        {
            unlockarray = PlayerPrefsX.GetIntArray("LEVEL6");
        }
        if (PlayerPrefs.HasKey("LEVEL6ATMPT"))
        {
            attempts = PlayerPrefsX.GetIntArray("LEVEL6ATMPT");
        }
        ////purchase
        if (PlayerPrefs.HasKey("productId1"))
        {
            PID1 = 1;
        }
        //hint 
        if (savehint >= 0)
        {
            dontusehintagain1 = new int[100];
            if (!PlayerPrefs.HasKey("dontusehintagain2"))
            {
                PlayerPrefsX.SetIntArray("dontusehintagain2", dontusehintagain1);
            }
            else
            {
                dontusehintagain1 = PlayerPrefsX.GetIntArray("dontusehintagain2");
            }
        }
        // timerFrame selects the timer_bg texture: 0 when the timer cannot be stopped, 2 when it
        // is running and stoppable, 1 when it is stopped.
        if (PIDtimer >= 0)
        {
            dontusetimeragain1 = new int[100];
            if (!PlayerPrefs.HasKey("dontusetimeragain1"))
            {
                PlayerPrefsX.SetIntArray("dontusetimeragain1", dontusetimeragain1);
            }
            else
            {
                dontusetimeragain1 = PlayerPrefsX.GetIntArray("dontusetimeragain1");
            }
            canFreezeTimer = true;
            timerFrame = 2;
        }
        else
        {
            canFreezeTimer = false;
            timerFrame = 0;
        }


        // With no timer credits, the button stays usable only on a level already paid for. For
        // example, PIDtimer 0 and dontusetimeragain1[level2 - 1] == 0 leave canFreezeTimer false
        // and timerFrame 0.
        if (PIDtimer == 0 && PlayerPrefs.HasKey("dontusetimeragain1"))
        {
            if (dontusetimeragain1[MainScene.level2 - 1] == 1)
            {
                canFreezeTimer = true;
                timerFrame = 2;
            }
            else
            {
                canFreezeTimer = false;
                timerFrame = 0;
            }
        }

        // Example: level2 5, label 4 and unlockarray[4] == 0 make label 5, which is saved. Levels
        // replayed below or above label leave it unchanged.
        if (unlockarray[MainScene.level2-1] == 0 && (MainScene.level2-1) == label)
        {
            label = label+1;
			PlayerPrefs.SetInt("label5",label);
		}
		vib=PlayerPrefs.GetInt("vib");
        fetchLevelData();
        checkResolution();
        promptstart();

        // main_menu must be assigned in the inspector, because its pixel size sets this rect.
        main_menurect = new Rect( Screen.width * 0.22f ,Screen.height* 0.56f,Screen.width*(main_menu.width/480f),Screen.height*(main_menu.height/800f));
	}
    /// <summary>
    /// handleLevelMenu must run first so lev2 holds the current level. The adjacency matrix is
    /// copied element by element so tracing zeroes only the local copy, and Reset can later restore
    /// it from lev2. isButton is cleared, so a new level waits behind the start overlay again.
    /// Start and the next-level button call this method.
    /// </summary>
    void fetchLevelData()
    {
        handleLevelMenu();
        isButton = false;
        isButton2 = false;
        MouseUp = false;
        AvailablePath = new int[lev2.AvailablePath.GetLength(0), lev2.AvailablePath.GetLength(1)];

        for (int i = 0; i < AvailablePath.GetLength(0); i++)
        {

            for (int j = 0; j < AvailablePath.GetLength(1); j++)
            {
                AvailablePath[i, j] = lev2.AvailablePath[i, j];
            }
        }
        // vertex_bool is sized by vertex count and line_bool and hint_bool by segment count. Loops
        // over AvailablePath rows index rect11 and vertex_bool, so the matrix must not have more
        // rows than rect11 has entries.
        vertex_bool = new bool[lev2.rect11.Length];
        line_bool = new bool[lev2.pointA1.Length];
        rect11 = lev2.rect11;
        pointA1 = lev2.pointA1;
        pointB1 = lev2.pointB1;

        // 30 reference pixels scaled per axis. At 480x800 this gives 30x30, and at 720x1280 it
        // gives 45x48.
        vertexWidth = (Screen.width * 30) / 480f;
        vertexHeight = (Screen.height * 30) / 800f;
        // A fresh level gets the full time from lev2.
        timer = lev2.timer;
        hint_bool = new bool[lev2.pointA1.Length];
        hintPath = lev2.hintPath;
    }

	/// <summary>
	/// Picks fonts, line widths and overlay label positions by screen width band: under 400, 400 to
	/// 499, 500 to 699, and 700 and up. For example, a 600 pixel wide screen takes the second band,
	/// with hinty at 0.43 and timey at 0.35 of the height. Only the under-400 band uses thinner
	/// lines, 8 and 28 against 12 and 30.
	/// </summary>
	void checkResolution(){
		if(Screen.width >= 400 && Screen.width < 500)
		{
			
			myfont=Resources.Load("ufonts.com_kraboudja 6") as Font;
			myfont2=Resources.Load("ufonts.com_kraboudja 6") as Font;
			thickness=12;
			texturethickness=30;
			hinty=Screen.height*0.43f;
			timey=Screen.height*0.35f;
			hintx=Screen.width*0.64f;
		}
		else if(Screen.width >= 500 && Screen.width<700)
		{
			
			myfont=Resources.Load("ufonts.com_kraboudja 10")as Font;
			myfont2=Resources.Load("ufonts.com_kraboudja 6") as Font;
            thickness = 12;
			texturethickness=30;
			hinty=Screen.height*0.43f;
			timey=Screen.height*0.35f;
			hintx=Screen.width*0.64f;
		}
		else if(Screen.width >=700)
		{
			
			myfont=Resources.Load("ufonts.com_kraboudja 4")as Font;
			myfont2=Resources.Load("ufonts.com_kraboudja 6") as Font;
			thickness=12;
			texturethickness=30;
			hinty=Screen.height*0.42f;
			timey=Screen.height*0.33f;
			hintx=Screen.width*0.68f;
		}
		else if(Screen.width <400)
		{
			
			myfont=Resources.Load("ufonts.com_kraboudja")as Font;
			myfont2=Resources.Load("ufonts.com_kraboudja 2")as Font;
            thickness = 8;
			texturethickness=28;
			hinty=Screen.height*0.41f;
			timey=Screen.height*0.33f;
			hintx=Screen.width*0.56f;
		}
	
		
	}
	/// <summary>
	/// Paces the hint animation. Each second clears waitline and moves hintStep to the next entry of
	/// the hint path, and OnGUI then lights that segment.
	/// </summary>
	IEnumerator waitforsecond()
	{
		yield return new WaitForSeconds(1);
		// Once hintStep reaches pointA1.Length, OnGUI schedules no further step. waitline then
		// stays false, so the next OnGUI call clears hintPlaying.
		waitline=false;
		hintStep++;
		
	}
	/// <summary>
	/// countdownPending stays true while one wait coroutine is pending, so only one countdown step is
	/// queued at a time. timerFrozen is the player's timer stop.
	/// </summary>
	void Update()
	{
		// Once timer reaches 0, countdownPending is set here with no coroutine started to clear
		// it, so Update stops queuing steps for the rest of the level.
		if(!timerFrozen && !countdownPending)
			if(isButton && !GameComplete && !isButton2&&!ishint&&!isinfo && !hintPlaying)
			{
				countdownPending=true;
				if(timer >0)
					StartCoroutine("wait");
				
			}
	}
	/// <summary>
	/// The countdown does not drop while the hint or info overlay is open or a hint is playing, but
	/// countdownPending is cleared either way, so Update polls again next frame.
	/// </summary>
	IEnumerator wait(){
		yield return new WaitForSeconds(1);
		countdownPending=false;
		// The guards are checked again after the one-second wait, because an overlay or hint may
		// have opened during it.
		if(timer >0 && !ishint && !isinfo && !hintPlaying)
		{
			timer--;
			countdownPending=false;
		}
	}
	/// <summary>
	/// Returns false as soon as any adjacency cell is still 1. The first true call also sets
	/// LevelCom, plays the win sound, unlocks the next level and, on a first clear, counts an
	/// attempt. Because of these side effects, OnGUI calls it only right after an edge is traced.
	/// Example: a triangle 0-1-2 is complete after edges 0-1, 1-2 and 2-0 are traced, in any order
	/// that keeps the path connected.
	/// </summary>
	bool levelCompleted()
	{
		for(int i=0;i<AvailablePath.GetLength(0);i++ )
		{
			for(int j=0;j<AvailablePath.GetLength(1);j++ )
			{
				if(AvailablePath[i,j]==1){
					return false;
				}
			}
		}
		LevelCom=true;
		audio.PlayOneShot(win);
		
        // Level 100 is the last level handleLevelMenu loads, so it has no next slot to unlock.
        if (MainScene.level2 < 100)
        {
            CheckUnlockCondition();			
		}

        // Counts the attempt only on the first clear. The clearedOnce flag then stops the fail path
        // from counting this level again.
        if (clearedOnce[MainScene.level2-1] == 0)
        {
            // The flag is saved before the attempt count, and from then on the fail path at the
            // end of OnGUI also skips this level.
            clearedOnce[MainScene.level2-1] = 1;
            PlayerPrefsX.SetIntArray("LEVEL6_DONT", clearedOnce);
            attempts[MainScene.level2-1] = attempts[MainScene.level2-1] + 1;
            PlayerPrefsX.SetIntArray("LEVEL6ATMPT", attempts);
        }
		return true;
	}
    /// <summary>
    /// unlockarray[level2] is the slot of the next level, because level2 is 1-based. 0 there means
    /// unlocked. Without the purchase, clearing level 10 stores 1 for level 11 and sets nextLocked,
    /// which shows the unlock prompt instead of the next-level button.
    /// </summary>
    void CheckUnlockCondition()
    {
        // Without the purchase, levels 1 to 9 unlock their successor and level 10 locks level 11.
        // Clearing level 11 or later changes nothing here, so those levels must have been unlocked
        // elsewhere.
        if (PID1 == 0)
        {
            //full unlock disable (a and b version)
            
            if (MainScene.level2 < 11)
            {
                
                if (MainScene.level2 == 10)
                {
                    unlockarray[MainScene.level2] = 1;
                    PlayerPrefsX.SetIntArray("LEVEL6", unlockarray);
                    nextLocked = true;
                }
                else
                {
                    // Example: clearing level 3 stores 0 at unlockarray[3], the slot of level 4.
                    unlockarray[MainScene.level2] = 0;
                    PlayerPrefsX.SetIntArray("LEVEL6", unlockarray);
                    nextLocked = false;
                }
            }
            else
            {
                return;
            }
        }
        else if(PID1 == 1)
        {
            
            // With the purchase, every level below 100 unlocks its successor and nextLocked stays
            // false.
            if (MainScene.level2 < 100)
            {
                unlockarray[MainScene.level2] = 0;
                PlayerPrefsX.SetIntArray("LEVEL6", unlockarray);
                nextLocked = false;
            }
            {
                return;
            }       
        }      
    }

	/// <summary>
	/// Unity calls OnGUI for each GUI event, so this body runs several times per frame. It first
	/// sets GUI.enabled from the ad, prompt, dialog and wait-timer state. Then it draws the board,
	/// runs any hint animation (returning early while a step is pending), handles the timer button
	/// and pointer tracing, and draws the level label, hint and info buttons, the dialogs and the
	/// overlays. GUI.enabled is changed and restored along the way, so controls drawn later depend
	/// on the settings made above them.
	/// </summary>
	void OnGUI()
	{
        ////full app start
        if (JalvonixEngineData.showFullAds == 1)
        {
            // While a full-screen ad is due (isShow 3, not skipped, level time within limit,
            // texture loaded), every control below is drawn disabled.
            if (JalvonixEngineData.isSkip == 0 && JalvonixEngineData.isShow == 3 && JalvonixEngineData.temp_FullAds_LevelTime <= JalvonixEngineData.FullAds_LevelTime && JalvonixEngineData.Tex_fullAds != null)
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

        ////full app end
        if (((showPrompts == 1 && JalvonixEngineData.FileType == "1") || (showPrompts == 2) || (showPrompts == 3)) && GameComplete == true)
        {
            GUI.enabled = false;
        }
        else
        {


            ////esc start
            if (Input.GetKeyDown(KeyCode.Escape) && JalvonixEngineData.showWaitTimerValue == false)
            {
                PlayerPrefs.SetInt("SubModeIndex", 2);
                Application.LoadLevel("MainScene");
            }
            ////esc end
        }
        // Any open dialog or overlay disables the board controls. The dialog and overlay sections
        // below set GUI.enabled to true again for their own buttons.
        if (GameComplete == true || isButton2 == true || ishint == true || isinfo == true)
        {
            GUI.enabled = false;

        }

        if (JalvonixEngineData.isShow != 3)
        {
            // When the wait counter has reached its limit and no ad is showing, controls stay
            // disabled until the wait-timer UI clears it.
            if (JalvonixEngineData.temp_WaitTimer_Counter == JalvonixEngineData.WaitTimer_Counter && JalvonixEngineData.WaitTimer_Counter != 0)
            {
                GUI.enabled = false;
            }
        }
        GUI.DrawTexture(new Rect(0, 0, Screen.width * (background.width/480f), Screen.height * (background.height/800f)), background);
        // bg1 is stretched 9 percent taller than its scaled height.
        GUI.DrawTexture(new Rect(Screen.width * 0.002f, Screen.height * 0.08f, Screen.width * (bg1.width/480f), Screen.height * (bg1.height * 1.09f/800f)), bg1);

        ///hint
        if (hintPlaying == true)
        {

            for (int i = 0; i < pointA1.Length; i++)
            {
                h1.DrawLine(pointA1[i], pointB1[i], grey_point, texturethickness);
            }
            // hintStep walks the level's hintPath. Each step turns on the segment whose index
            // equals hintPath[hintStep].
            if (hintStep < pointA1.Length && hintStep >= 0)
            {
                if (waitline == false)
                {
                    waitline = true;
                    StartCoroutine("waitforsecond");
                    for (int i = 0; i < pointA1.Length; i++)
                    {
                        if(i==hintPath[hintStep])
                            hint_bool[i] = true;

                    }
                }
                for (int i = 0; i < pointA1.Length; i++)
                {
                    if (hint_bool[i] == true)
                    {

                        h1.DrawLine(pointA1[i], pointB1[i], Color.blue, thickness);
                    }
                }

            }

            // The vertex count comes from the adjacency matrix rows, indexing rect11 one to one.
            for (int i = 0; i < AvailablePath.GetLength(0); i++)
            {
                
                GUI.DrawTexture(rect11[i], point1_blue);
                


            }

        }
        // While a hint step is pending, the rest of the frame is skipped, so touches cannot change
        // the board during the animation. Once the last step is shown, hintPlaying is cleared below.
        if (waitline == true)
        {
            return;
        }
        // This is reached only when no hint step is pending, which ends any finished animation.
        hintPlaying = false;
        ///hint
        GUI.skin = custom1;
        ///level timer enable/disable
        ///timer
        GUI.DrawTexture(new Rect(Screen.width * 0.8f, Screen.height * 0.12f, Screen.width * (timer_bg[0].width/480f), Screen.height * (timer_bg[0].height/800f)), timer_bg[timerFrame]);

        if (canFreezeTimer == true)
        {
            // The invisible button covers the timer face. GUI.Button is evaluated before isButton,
            // so taps before the level starts are taken by the button but do nothing.
            if (GUI.Button(new Rect(Screen.width * 0.8f, Screen.height * 0.12f, Screen.width * (timer_bg[0].width/480f), Screen.height * (timer_bg[0].height/800f)), string.Empty) && isButton)
            {

                // With no credits, only a level already paid for may toggle. Each tap flips
                // between frozen (frame 1) and running (frame 2) and returns, skipping the rest of
                // this OnGUI call.
                if (PIDtimer == 0)
                {
                    if (dontusetimeragain1[MainScene.level2 - 1] == 1)
                    {

                        if (timerFrame == 1)
                        {
                            timerFrozen = false;
                            timerFrame = 2;
                            return;
                        }
                        else if (timerFrame == 2)
                        {
                            timerFrozen = true;
                            timerFrame = 1;
                            return;
                        }
                    }
                }
                else if (PIDtimer > 0 && PIDtimer < 1000)
                {
                    // The first use on a level spends one credit and marks that level, so later
                    // toggles there are free. Example: PIDtimer 3 on level 7 becomes 2,
                    // dontusetimeragain1[6] becomes 1, and both are saved to PlayerPrefs and to
                    // ID11.txt through savestate.
                    if (dontusetimeragain1[MainScene.level2 - 1] == 0)
                    {
                        PIDtimer = PIDtimer - 1;
                        dontusetimeragain1[MainScene.level2 - 1] = dontusetimeragain1[MainScene.level2 - 1] + 1;
                        PlayerPrefsX.SetIntArray("dontusetimeragain1", dontusetimeragain1);
                        PlayerPrefs.SetInt("counttimer", PIDtimer);
                        savestate(PIDtimer.ToString(), 11);
                    }
                    if (timerFrame == 1)
                    {
                        timerFrozen = false;
                        timerFrame = 2;
                        return;
                    }
                    else if (timerFrame == 2)
                    {
                        timerFrozen = true;
                        timerFrame = 1;
                        return;
                    }
                }
                else if (PIDtimer == 1000)
                {
                    if (timerFrame == 1)
                    {
                        timerFrozen = false;
                        timerFrame = 2;
                        return;
                    }
                    else if (timerFrame == 2)
                    {
                        timerFrozen = true;
                        timerFrame = 1;
                        return;
                    }
                }


            }
        }
        else if (canFreezeTimer == false)
        {
            timerFrozen = false;
            timerFrame = 0;
        }

        ///level timer enable/disable
        if (GUI.Button(new Rect(Screen.width * 0.022f, Screen.height * 0.003f, Screen.width * (hint.width/480f), Screen.height * (hint.height/800f)), string.Empty, custom1.customStyles[37]))
        {
            PlayerPrefs.SetInt("SubModeIndex", 2);
            Application.LoadLevel("MainScene");
        }
        // GUI coordinates put y = 0 at the top while Input.mousePosition puts it at the bottom, so
        // y is flipped. Example: on an 800 pixel tall screen, a mouse y of 700 becomes ty 100. The
        // overlays freeze tx and ty, so a hint or info tap does not trace.
        if (isButton && !isButton2 && !GameComplete)
        {

            if (Input.GetMouseButtonDown(0))
            {
                MouseUp = true;
            }

            if (MouseUp && !isinfo && !ishint)
            {
                tx = Input.mousePosition.x;
                ty = Screen.height - Input.mousePosition.y;
            }

        }
        // Grey base lines are drawn first and blue traced lines over them. Vertices are drawn
        // after both so the dots sit on top.
        for (int i = 0; i < pointA1.Length; i++)
        {
            h1.DrawLine(pointA1[i], pointB1[i], grey_point, texturethickness);
        }
        for (int i = 0; i < pointA1.Length; i++)
        {
            if (line_bool[i] == true)
            {

                h1.DrawLine(pointA1[i], pointB1[i], Color.blue, thickness);
            }
        }
        // Before a start vertex exists, any vertex whose hit box holds the pointer becomes the
        // start. The box spans x from rect.x - w/2 to rect.x + 1.5w and y from rect.y - 1.5h to
        // rect.y + 1.5h. Example: w 30 and rect.x 100 give x from 85 to 145. The loop does not
        // stop at a match, so if boxes overlap, the highest index wins.
        if (isEndPoint == false)
        {
            for (int i = 0; i < AvailablePath.GetLength(0); i++)
            {


                if (tx >= rect11[i].x - vertexWidth / 2 && tx <= rect11[i].x + vertexWidth + vertexWidth / 2 && ty >= rect11[i].y - vertexHeight - vertexHeight / 2 &&
                    ty <= rect11[i].y + vertexHeight + vertexHeight / 2)
                {
                    audio.PlayOneShot(click);
                    

                    if (vib == 1)
                    {
                        Handheld.Vibrate();
                    }
                    currentVertex = i;
                    vertex_bool[i] = true;
                    isEndPoint = true;
                    isReplay = true;
                    // Centres are rect position plus lev2.vertexWidth and lev2.vertexHeight. The
                    // segment lookup compares these with pointA1 and pointB1 by exact equality, so
                    // a segment lights only when its stored endpoints were built from the same
                    // values.
                    start.x = rect11[i].x + lev2.vertexWidth;
                    start.y = rect11[i].y + lev2.vertexHeight;

                    currentPoint.x = rect11[i].x + lev2.vertexWidth;
                    currentPoint.y = rect11[i].y + lev2.vertexHeight;
                }


            }
        }
        else
        {
            // After the start, reaching a vertex joined to currentVertex by an untraced edge
            // traces that edge. Both matrix cells are cleared because edges are undirected, and
            // the path continues from the new vertex. Example: at vertex 0 with the pointer on
            // vertex 2 and AvailablePath[0,2] == 1, both [0,2] and [2,0] become 0, start is the
            // centre of 0, end is the centre of 2, and currentVertex becomes 2.
            for (int i = 0; i < AvailablePath.GetLength(0); i++)
            {
                if (tx >= rect11[i].x - vertexWidth / 2 && tx <= rect11[i].x + vertexWidth + vertexWidth / 2 && ty >= rect11[i].y - vertexHeight - vertexHeight / 2 &&
                    ty <= rect11[i].y + vertexHeight + vertexHeight / 2)
                {
                    if (AvailablePath[currentVertex, i] == 1)
                    {

                        AvailablePath[currentVertex, i] = 0;
                        AvailablePath[i, currentVertex] = 0;
                        audio.PlayOneShot(click);
                        
                        if (vib == 1)
                        {
                            Handheld.Vibrate();
                        }
                        vertex_bool[i] = true;
                        isReplay = true;
                        currentPoint.x = end.x = rect11[i].x + lev2.vertexWidth;
                        currentPoint.y = end.y = rect11[i].y + lev2.vertexHeight;
                        start.x = rect11[currentVertex].x + lev2.vertexWidth;
                        start.y = rect11[currentVertex].y + lev2.vertexHeight;
                        currentVertex = i;
                        // Completion is checked only right after an edge is removed, since nothing
                        // else changes the matrix.
                        if (levelCompleted())
                        {
                            // Below level 100, isButton3 false selects the dialog with a
                            // next-level button, and isReplay is cleared so the release that
                            // follows is not taken as a fail. Level 100 selects the replay-only
                            // dialog.
                            if (MainScene.level2 < 100)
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





                        // The traced edge may match a segment stored in either direction, so both
                        // orientations are compared.
                        for (int k = 0; k < pointA1.Length; k++)
                        {
                            if ((start.x == pointA1[k].x && start.y == pointA1[k].y && end.x == pointB1[k].x &&
                                end.y == pointB1[k].y) || (start.x == pointB1[k].x && start.y == pointB1[k].y && end.x == pointA1[k].x &&
                                                       end.y == pointA1[k].y))
                            {
                                line_bool[k] = true;
                            }
                        }

                    }



                }
                else
                {

                    // For each vertex the pointer is not on, the rubber-band line from the current
                    // vertex to the pointer is drawn again, so it can be drawn several times in
                    // one call.
                    move.x = tx;
                    move.y = ty;
                    if (!GameComplete && MouseUp)
                    {
                        h1.DrawLine(currentPoint, move, Color.blue, thickness);

                    }
                    for (int k = 0; k < pointA1.Length; k++)
                    {
                        if ((start.x == pointA1[k].x && start.y == pointA1[k].y && end.x == pointB1[k].x &&
                            end.y == pointB1[k].y) || (start.x == pointB1[k].x && start.y == pointB1[k].y && end.x == pointA1[k].x &&
                                                       end.y == pointA1[k].y))
                        {
                            line_bool[k] = true;
                        }
                    }


                }


            }
        }



        for (int i = 0; i < AvailablePath.GetLength(0); i++)
        {
            if (vertex_bool[i] == false)
            {
                GUI.DrawTexture(rect11[i], point1);
            }
            else
            {

                GUI.DrawTexture(rect11[i], point1_blue);
            }
        }

        // Until the start overlay is tapped, the countdown and tracing stay off. The tap also
        // forces a garbage collection.
        if (isButton == false)
        {
            GUI.DrawTexture(new Rect(Screen.width * (0.15f), Screen.height * (0.41f), Screen.width * (button_bg.width/480f), Screen.height * (button_bg.height/800f)), button_bg);
            if (GUI.Button(new Rect(Screen.width * (0.19f), Screen.height * (0.44f), Screen.width * (tap[0].width/480f), Screen.height * (tap[0].height/800f)), string.Empty, custom1.customStyles[3]) && !ishint && !isinfo)
            {
                isButton = true;
                System.GC.Collect();

            }
        }
       
        // The level title uses the custom3 skin with myfont2, and the skin is then switched back
        // to custom1 for the buttons that follow.
        GUI.skin = null;
        GUI.skin = custom3;
        custom3.label.font = myfont2;
        
        GUI.DrawTexture(new Rect(Screen.width * 0.22f, Screen.height * 0.0001f, Screen.width * (level_bg.width/480f), Screen.height * (level_bg.height/800f)), level_bg);
        GUI.Label(new Rect(Screen.width * 0.33f, 0, Screen.width * (150/480f), Screen.height * (75/800f)), "Nivel " + MainScene.level2);

        GUI.skin = null;
        GUI.skin = custom1;

        //hint
         if (GUI.Button(new Rect(Screen.width * 0.78f, Screen.height * 0.003f, Screen.width * (hint.width/480f), Screen.height * (hint.height/800f)), string.Empty, custom1.customStyles[32]))
        {

             // With no hint credits, an unpaid level opens the info overlay instead, setting both
             // ishint and isinfo. A level already paid replays the hint for free.
             if (savehint == 0)
            {
                if(dontusehintagain1[MainScene.level2-1]==0)
                {
                   
                    if (ishint == false)
                    {
                        ishint = true;
                        isinfo=true;
                        return;
                    }
                    else if (ishint == true)
                    {
                        ishint = false;

                        isinfo=false;
                        return;
                    }
                   }
                else if(dontusehintagain1[MainScene.level2-1]==1)
                {
                    ishint = false;
                    Usehint();
                    hintPlaying = true;
                }
             }
             else if (savehint > 0 && savehint<1000)
             {
                  // With 1 to 999 credits, the hint plays at once, and the first use on a level
                  // spends a credit and marks that level. The new count is saved to PlayerPrefs
                  // and to ID10.txt through savestate.
                  ishint = false;
                Usehint();
                hintPlaying = true;
                if(dontusehintagain1[MainScene.level2-1]==0)
                {
                    savehint=savehint-1;
                    dontusehintagain1[MainScene.level2-1]=dontusehintagain1[MainScene.level2-1]+1;
                    PlayerPrefsX.SetIntArray("dontusehintagain2",dontusehintagain1);
                    PlayerPrefs.SetInt("counthint",savehint);
                    savestate(savehint.ToString(),10);

                }
                
            }
            else if (savehint == 1000)
            {
                // A credit count of 1000 plays hints at no cost.
                ishint = false;
                Usehint();
                hintPlaying = true;
            }
              
          
        }
        if (GUI.Button(new Rect(Screen.width * 0.78f, Screen.height * 0.82f, Screen.width * (info.width/480f), Screen.height * (info.height/800f)), string.Empty, custom1.customStyles[31]))
        {
           
            if (isinfo == false)
            {
                isinfo = true;
                ishint = true;
                return;
            }
            else if (isinfo == true)
            {
                isinfo = false;
                ishint = false;
                return;

            }
        }
        //hint
       
		if(isButton2)
		{
            // The fail dialog turns GUI.enabled back on for its own buttons. Each button is
            // rotated -15 degrees about its centre, and GUI.matrix is saved and restored around it
            // so the rotation does not carry over to later controls.
            GUI.enabled = true;
        
				GUI.DrawTexture(new Rect(0, 0, Screen.width, Screen.height), trans_bg);
				GUI.DrawTexture(new Rect(Screen.width * 0.01f, Screen.height * 0.15f, Screen.width * (level_fail.width/480f), Screen.height * (level_fail.height/800f)), level_fail);
                Matrix4x4 matrixBackup61 = GUI.matrix;
                GUIUtility.RotateAroundPivot(-15, new Vector2(Screen.width*0.76f+(Screen.width*(replay.width/480f)*0.5f), Screen.height*0.45f+(Screen.height*(replay.height/800f)*0.5f)));
				if(GUI.Button(new Rect(Screen.width * 0.76f, Screen.height * 0.45f, Screen.width * (replay.width/480f), Screen.height * (replay.height/800f)),string.Empty, custom1.customStyles[4]))
				{

                    audio.Stop();

                    // Each replay or next-level tap advances the ad level counter. One step before
                    // FullAds_Level it resets the "dontcall1" key to 0.
                    JalvonixEngineData.temp_FullAds_Level++;
                    if (JalvonixEngineData.temp_FullAds_Level == JalvonixEngineData.FullAds_Level - 1)
                    {
                        PlayerPrefs.SetInt("dontcall1", 0);

                    }
                    wait_timer_counter();

                    if(vib==1)
						Handheld.Vibrate();
					isButton2=false;
                    // fulladslevel then lets the block below reload the scene once the ad flags
                    // allow, which starts the level fresh through Start.
                    fulladslevel = true;
				
				}
                GUI.matrix = matrixBackup61;
                Matrix4x4 matrixBackup71 = GUI.matrix;
                GUIUtility.RotateAroundPivot(-15, new Vector2(main_menurect.x + (main_menurect.width * 0.5f) , main_menurect.y + (main_menurect.height * 0.5f) ));
				if(GUI.Button(main_menurect,string.Empty, custom1.customStyles[28]))
				{
					PlayerPrefs.SetInt("SubModeIndex", 2);
					Application.LoadLevel("MainScene");
				}
				GUI.matrix = matrixBackup71;
				
		}
        ////full act start
        if (fulladslevel == true)
        {
            // Reloading this scene is how replay restarts, since nothing here resets the board in
            // place for a replay.
            if (JalvonixEngineData.isSkip == 1 && JalvonixEngineData.isShow == 2)
            {
                fulladslevel = false;
                Application.LoadLevel("warmup_timer");
            }
        }
        ////full act end
		if(GameComplete && isButton3)
		{
            // With a prompt pending, the dialog is drawn but its buttons stay disabled until
            // promptgui finishes.
            if ((showPrompts == 1 && JalvonixEngineData.FileType == "1") || (showPrompts == 2) || (showPrompts == 3))
            {

                GUI.enabled = false;

            }
            else
            {
                GUI.enabled = true;
            }
				GUI.DrawTexture(new Rect(0, 0, Screen.width, Screen.height), trans_bg);
                GUI.DrawTexture(new Rect(Screen.width * 0.01f, Screen.height * 0.15f, Screen.width * (well_done.width/480f), Screen.height * (well_done.height/800f)), well_done);
                Matrix4x4 matrixBackup211 = GUI.matrix;
                GUIUtility.RotateAroundPivot(-15, new Vector2(Screen.width * 0.76f + (Screen.width * (replay.width/480f) * 0.5f), Screen.height * 0.45f + (Screen.height * (replay.height/800f) * 0.5f)));
				if(GUI.Button(new Rect(Screen.width * 0.76f, Screen.height * 0.45f, Screen.width * (replay.width/480f), Screen.height * (replay.height/800f)),string.Empty, custom1.customStyles[4]))
				{

                    audio.Stop();

                    JalvonixEngineData.temp_FullAds_Level++;
                    if (JalvonixEngineData.temp_FullAds_Level == JalvonixEngineData.FullAds_Level - 1)
                    {
                        PlayerPrefs.SetInt("dontcall1", 0);

                    }

                    wait_timer_counter();

                    if (vib == 1)
						Handheld.Vibrate();
                    fulladslevel = true;
					
				}
                GUI.matrix = matrixBackup211;
                Matrix4x4 matrixBackup31 = GUI.matrix;
                GUIUtility.RotateAroundPivot(-15, new Vector2(main_menurect.x + (main_menurect.width * 0.5f) , main_menurect.y + (main_menurect.height * 0.5f) ));
				if(GUI.Button(main_menurect,string.Empty, custom1.customStyles[28]))
				{
					PlayerPrefs.SetInt("SubModeIndex", 2);
					Application.LoadLevel("MainScene");
				}
				GUI.matrix = matrixBackup31;
              
		}

		if(GameComplete && !isButton3 )
		{
            // This is the normal complete dialog. It shows well_done with a next-level button, or,
            // when nextLocked is set, the unlock prompt with a button to the InApp scene.
            if ((showPrompts == 1 && JalvonixEngineData.FileType == "1") || (showPrompts == 2) || (showPrompts == 3))
            {

                GUI.enabled = false;

            }
            else
            {

                GUI.enabled = true;
            }
				GUI.DrawTexture(new Rect(0, 0, Screen.width, Screen.height), trans_bg);

                if (nextLocked == false)
                {
                    GUI.DrawTexture(new Rect(Screen.width * 0.02f, Screen.height * 0.16f, Screen.width * (well_done.width/480f), Screen.height * (well_done.height/800f)), well_done);
                }
                else
                {
                    GUI.DrawTexture(new Rect(Screen.width * 0.02f, Screen.height * 0.2f, Screen.width * (UnlockPrompt.width/480f), Screen.height * (UnlockPrompt.height/800f)), UnlockPrompt);
                }
              


            Matrix4x4 matrixBackup21 = GUI.matrix;
            GUIUtility.RotateAroundPivot(-15, new Vector2(main_menurect.x + (main_menurect.width * 0.5f) , main_menurect.y + (main_menurect.height * 0.5f) ));
				if(GUI.Button(main_menurect,string.Empty, custom1.customStyles[28]))
				{
					PlayerPrefs.SetInt("SubModeIndex", 2);
					Application.LoadLevel("MainScene");
				}
				GUI.matrix = matrixBackup21;
                Matrix4x4 matrixBackup51 = GUI.matrix;
                GUIUtility.RotateAroundPivot(-15, new Vector2(Screen.width * 0.48f + (Screen.width * (replay.width/480f) * 0.5f), Screen.height * 0.51f + (Screen.height * (replay.height/800f) * 0.5f)));
				if(GUI.Button(new Rect(Screen.width*0.48f , Screen.height*0.51f, Screen.width * (replay.width/480f), Screen.height * (replay.height/800f)),string.Empty, custom1.customStyles[4]))
				{


                    audio.Stop();

                    JalvonixEngineData.temp_FullAds_Level++;
                    if (JalvonixEngineData.temp_FullAds_Level == JalvonixEngineData.FullAds_Level - 1)
                    {
                        PlayerPrefs.SetInt("dontcall1", 0);

                    }
                    // This replay sets isSkip 1 and isShow 2 itself, so the reload below can
                    // happen on the next call whatever wait_timer_counter decides.
                    JalvonixEngineData.isSkip = 1;
                    JalvonixEngineData.isShow = 2;
                    wait_timer_counter();

                    if (vib == 1)
						Handheld.Vibrate();
                    fulladslevel = true;
				
				}
                GUI.matrix = matrixBackup51;
                Matrix4x4 matrixBackup11 = GUI.matrix;
                GUIUtility.RotateAroundPivot(-15, new Vector2(Screen.width * 0.72f + (Screen.width * (go_for_next.width/480f) * 0.5f), Screen.height * 0.46f + (Screen.height * (go_for_next.height/800f) * 0.5f)));
                if (nextLocked == false)
                {
                    if (GUI.Button(new Rect(Screen.width * 0.72f, Screen.height * 0.46f, Screen.width * (go_for_next.width/480f), Screen.height * (go_for_next.height/800f)), string.Empty, custom1.customStyles[5]))
                    {

                        audio.Stop();

                        JalvonixEngineData.temp_FullAds_Level++;
                        if (JalvonixEngineData.temp_FullAds_Level == JalvonixEngineData.FullAds_Level - 1)
                        {
                            PlayerPrefs.SetInt("dontcall1", 0);

                        }

                        wait_timer_counter();


                        // Moving on allows the fail dialog again for the new level.
                        isreplaydialogcalled = false;

                        if (vib == 1)
                            Handheld.Vibrate();
                        // Levelcompl must run before fetchLevelData: it clears the trace state and
                        // sets isButton, and fetchLevelData then loads the new level and clears
                        // isButton again so the start overlay shows. The timer and the matrix come
                        // from the new level's data.
                        MainScene.level2 = MainScene.level2 + 1;
                        Levelcompl();
                        fetchLevelData();
                        fulladslevel = true;
                    }

                }
                else
                {
                    if (GUI.Button(new Rect(Screen.width * 0.72f, Screen.height * 0.46f, Screen.width * (UnlockButton.width/480f), Screen.height * (UnlockButton.height/800f)), string.Empty, custom1.customStyles[36]))
                    {

                        audio.Stop();


                        if (vib == 1)
                            Handheld.Vibrate();
                        Application.LoadLevel("InApp");


                    }
                }
                GUI.matrix = matrixBackup11;
             
		}

        
			
		// When time runs out before completion, isReplay is forced on so the fail check below
		// fires without any touch.
		if(timer == 0 && !LevelCom)
		{
            
			LevelCom = false;
			isReplay=true;
		}
		// The level fails when the pointer is released, or time reaches 0, while a move is in
		// progress and the level is not finished. This is why the whole path has to be traced in
		// one drag.
		if (Input.GetMouseButtonUp(0) ||timer == 0)
		{
			if(!LevelCom && isReplay)
			{
				
				if(!isreplaydialogcalled)
				{
					getReplayDialog();
					isreplaydialogcalled=true;
                }
				// For a level never cleared, a fail adds one attempt, once per scene instance.
				if(!stopattemptcounter)
				{
					
					
					if(clearedOnce[MainScene.level2-1]==0)
					{
                        attempts[MainScene.level2-1] = attempts[MainScene.level2-1] + 1;
                        PlayerPrefsX.SetIntArray("LEVEL6ATMPT",attempts);
						stopattemptcounter=true;
					}
				}
                
			}
            
		}
		custom1.label.font = myfont;
		GUI.Label(new Rect(Screen.width * 0.78f, Screen.height * 0.14f, Screen.width * (100/480f), Screen.height * (50/800f)), "" + timer);
		// The overlay re-enables GUI for its unlock button, which opens the InApp scene. It then
		// shows the timer and hint credit faces: index 0 textures where a count is 1000, and index
		// 1 textures with the number beside them otherwise.
		if(ishint == true || isinfo ==true)
					{
						
						
							GUI.enabled = true;
					    	GUI.DrawTexture(new Rect(0, 0, Screen.width * (trans_bg.width/480f), Screen.height* (trans_bg.height/800f)), trans_bg);
                            GUI.DrawTexture(new Rect(Screen.width * 0.1f, Screen.height * 0.32f, Screen.width * (summary.width/480f), Screen.height * (summary.height/800f)), summary);
                         if (GUI.Button(new Rect(Screen.width * 0.3f, Screen.height * 0.58f, Screen.width * (unlock.width/480f), Screen.height * (unlock.height/800f)), string.Empty, custom1.customStyles[33]))
							{
								Application.LoadLevel("InApp");
							}
							if(PIDtimer== 1000 && savehint != 1000)
						{
							GUI.DrawTexture(new Rect(Screen.width * 0.12f, Screen.height * 0.42f, Screen.width * (stop_timer_ul[0].width/480f), Screen.height * (stop_timer_ul[0].height/800f)), stop_timer_ul[0]);
							GUI.DrawTexture(new Rect(Screen.width * 0.12f, Screen.height * 0.5f, Screen.width * (hints_left_ul[0].width/480f), Screen.height * (hints_left_ul[0].height/800f)), hints_left_ul[1]);
						
							GUI.Label(new Rect(hintx, hinty, 150, 100), "" + savehint);
						}
						else if(PIDtimer != 1000 && savehint == 1000)
						{
							GUI.DrawTexture(new Rect(Screen.width * 0.12f, Screen.height * 0.42f, Screen.width * (stop_timer_ul[0].width/480f), Screen.height * (stop_timer_ul[0].height/800f)), stop_timer_ul[1]);
							GUI.DrawTexture(new Rect(Screen.width * 0.12f, Screen.height * 0.5f, Screen.width * (hints_left_ul[0].width/480f), Screen.height * (hints_left_ul[0].height/800f)), hints_left_ul[0]);
							GUI.Label(new Rect(hintx, timey, 150, 100), "" + PIDtimer);
						}
						else if(PIDtimer == 1000 && savehint == 1000)
						{
							GUI.DrawTexture(new Rect(Screen.width * 0.12f, Screen.height * 0.42f, Screen.width * (stop_timer_ul[0].width/480f), Screen.height * (stop_timer_ul[0].height/800f)), stop_timer_ul[0]);
							GUI.DrawTexture(new Rect(Screen.width * 0.12f, Screen.height * 0.5f, Screen.width * (hints_left_ul[0].width/480f), Screen.height * (hints_left_ul[0].height/800f)), hints_left_ul[0]);
	
						}
						else if(PIDtimer != 0 || PIDtimer == 0 || savehint != 0 || savehint == 0)
						{
							GUI.DrawTexture(new Rect(Screen.width * 0.12f, Screen.height * 0.42f, Screen.width * (stop_timer_ul[0].width/480f), Screen.height * (stop_timer_ul[0].height/800f)), stop_timer_ul[1]);
							
							GUI.Label(new Rect(hintx, timey, 150, 100), "" + PIDtimer);
							GUI.DrawTexture(new Rect(Screen.width * 0.12f, Screen.height * 0.5f, Screen.width * (hints_left_ul[0].width/480f), Screen.height * (hints_left_ul[0].height/800f)), hints_left_ul[1]);

							GUI.Label(new Rect(hintx, hinty, 150, 100), "" + savehint);
						}
						
					}
		if(ishint == true || isinfo ==true)
        {
			if(!GameComplete && !isButton2)
			{
				
				GUI.enabled = true;
				if (GUI.Button(new Rect(Screen.width * 0.78f, Screen.height * 0.82f, Screen.width * (info.width/480f), Screen.height * (info.height/800f)), string.Empty, custom1.customStyles[31]))
				{
					if (isinfo == false)
					{
						isinfo = true;
						ishint = true;
						return;
					}
					else if (isinfo == true)
					{
						isinfo = false;
						ishint = false;
						return;
						
					}
				}
			}
        }

        GUI.skin = null;
        //full act start
        if (JalvonixEngineData.showFullAds == 1)
        {
            // When the ad level counter reaches FullAds_Level and an ad is waiting (isShow 2), the
            // state moves to showing (isShow 3, isSkip 0). The ad is then drawn unless a prompt is
            // pending.
            if (JalvonixEngineData.FullAds_Level != 0 && JalvonixEngineData.temp_FullAds_Level == JalvonixEngineData.FullAds_Level && JalvonixEngineData.isShow == 2)
            {
                JalvonixEngineData.isShow = 3;
                JalvonixEngineData.isSkip = 0;
            }
            if (JalvonixEngineData.isSkip == 0 && JalvonixEngineData.isShow == 3 && JalvonixEngineData.temp_FullAds_LevelTime <= JalvonixEngineData.FullAds_LevelTime)
            {
                if ((showPrompts == 1 || showPrompts == 2 || showPrompts == 3))
                {
                    
                }
                else
                {
                    JalvonixEngineData.ongui();
                }
            }
        }
        ////full act end
        ServerAds.footer_ongui();
        // Prompts and the wait-timer UI are drawn last, so they sit over the board and dialogs.
        promptgui();

        show_wait_timer_gui();

	}

    //wait timer counter logic start
    void wait_timer_counter()
    {
        // Each call counts one step toward WaitTimer_Counter, and while below the limit it sets
        // isSkip 1 and isShow 2. Example: a limit of 3 reaches 3 after three replay or next-level
        // taps. At the limit, with no ad showing and no prompt pending, showWaitTimerValue is set,
        // which also blocks Escape in OnGUI.
        if (JalvonixEngineData.showWaitTimer == 1)
        {
            if (JalvonixEngineData.temp_WaitTimer_Counter < JalvonixEngineData.WaitTimer_Counter)
            {
                JalvonixEngineData.temp_WaitTimer_Counter++;
                JalvonixEngineData.isSkip = 1;
                JalvonixEngineData.isShow = 2;

            }
            if (JalvonixEngineData.isShow != 3)
            {
                if (JalvonixEngineData.temp_WaitTimer_Counter == JalvonixEngineData.WaitTimer_Counter && JalvonixEngineData.WaitTimer_Counter != 0)
                {
                    if (showPrompts == 1 || showPrompts == 2 || showPrompts == 3)
                    {

                    }
                    else
                    {
                        JalvonixEngineData.isSkip = 1;
                        JalvonixEngineData.isShow = 2;
                        JalvonixEngineData.showWaitTimerValue = true;
                    }
                }
            }
        }
    }
        /// <summary>
        /// Draws the wait-timer UI only when the feature is on, the limit is non-zero and reached,
        /// an ad is waiting (isShow 2) and no prompt is pending. The inner isShow != 3 check cannot
        /// fail once isShow is 2.
        /// </summary>
        void show_wait_timer_gui()
    {
        if (JalvonixEngineData.showWaitTimer == 1)
        {
            if (JalvonixEngineData.WaitTimer_Counter != 0)
            {
                if (JalvonixEngineData.temp_WaitTimer_Counter == JalvonixEngineData.WaitTimer_Counter)
                {
                    if (JalvonixEngineData.isShow == 2)
                    {
                        if (showPrompts == 1 || showPrompts == 2 || showPrompts == 3)
                        {
                        }
                        else
                        {
                            if (JalvonixEngineData.isShow != 3)
                            {
                                JalvonixEngineData.wait_timer_gui();
                            }
                        }
                    }
                }
            }
        }
    }
	/// <summary>
	/// Restores the board to the level's starting state. The timer and adjacency matrix come back
	/// from lev2, the traced flags clear, and the pointer and endpoint positions return to the -100
	/// sentinels. It leaves isButton, isButton2 and the hint state alone. lev2.AvailablePath must
	/// still have the dimensions of the local copy.
	/// </summary>
	public void Reset()
	{
		timer=lev2.timer;
		GameComplete=false;
		LevelCom=false;
		for(int i=0;i<vertex_bool.Length;i++)
		{
			vertex_bool[i]=false;
		}
		for(int i=0;i<line_bool.Length;i++)
		{
			line_bool[i]=false;
		}
		isEndPoint=false;
		currentVertex=0;
		tx=-100;
		ty=-100;
		MouseUp=false;
		currentPoint.x=-100;
		currentPoint.y=-100;
		start.x=-100;
		start.y=-100;
		move.x=-100;
		move.y=-100;
		end.x=-100;
		end.y=-100;
		
		ishint=false;
		isinfo=false;
		for(int i=0;i<AvailablePath.GetLength(0);i++ )
		{
			for(int j=0;j<AvailablePath.GetLength(1);j++ )
			{
				AvailablePath[i,j]=lev2.AvailablePath[i,j];				
			}
			
		}
	}
	/// <summary>
	/// Clears the per-attempt session state and sets isButton true, but keeps the timer, the matrix
	/// and the visited or traced flags. Callers pair it with fetchLevelData or Reset to refresh
	/// those.
	/// </summary>
	public void Levelcompl()
	{
		GameComplete=false;
		LevelCom=false;
		isButton2=false;
        
        isReplay = false;
		isEndPoint=false;
		currentVertex=0;
		tx=-100;
		ty=-100;
		MouseUp=false;
		currentPoint.x=-100;
		currentPoint.y=-100;
		start.x=-100;
		start.y=-100;
		move.x=-100;
		move.y=-100;
		end.x=-100;
		end.y=-100;
		
		isButton=true;
		isButton3=false;
		hintStep=0;
		hintPlaying=false;
	
	
	}

	/// <summary>
	/// Plays the lose sound and opens the fail dialog. Clearing isReplay keeps the fail check from
	/// reopening it.
	/// </summary>
	void getReplayDialog()
	{      
        audio.PlayOneShot(lose);
       
        isReplay = false;
		isButton2 = true;

    }
	/// <summary>
	/// Clears previously lit hint segments and restarts at step 0. It must run before hintPlaying
	/// is set so OnGUI starts from an empty board.
	/// </summary>
	void Usehint()
	{
		
		for(int i=0;i<hint_bool.Length;i++)
		{
			hint_bool[i]=false;
		}
		hintStep=0;
		hintPlaying=true;
		
	}
    
	/// <summary>
	/// Loads level data into lev2 for MainScene.level2 from 1 to 100. Any other value calls no
	/// loader and leaves lev2 as it was.
	/// </summary>
	void handleLevelMenu(){
		
		
		System.GC.Collect();
		
		if(MainScene.level2==1)
		{
			lev2.getLevelOneData();
		}
		else if(MainScene.level2==2)
		{
			lev2.getLevelTwoData();
		}
		else if(MainScene.level2==3)
		{
			lev2.getLevelThreeData();
		}
		else if(MainScene.level2==4)
		{
			lev2.getLevelFourData();
		}
		else if(MainScene.level2==5)
		{
			lev2.getLevelFiveData();
		}
		else if(MainScene.level2==6)
		{
			lev2.getLevelSixData();
		}
		else if(MainScene.level2==7)
		{
			lev2.getLevelSevenData();
		}
		else if(MainScene.level2==8)
		{
			lev2.getLevelEightData();
		}
		else if(MainScene.level2==9)
		{
			lev2.getLevelNineData();
		}
		else if(MainScene.level2==10)
		{
			lev2.getLevelTenData();
		}
		else if(MainScene.level2==11)
		{
			lev2.getLevelElevenData();
		}
		else if(MainScene.level2==12)
		{
			lev2.getLevelTwelveData();
		}
		else if(MainScene.level2==13)
		{
			lev2.getLevelThirteenData();
		}
		else if(MainScene.level2==14)
		{
			lev2.getLevelFourteenData();
		}
		else if(MainScene.level2==15)
		{
			lev2.getLevelFifteenData();
		}
		else if(MainScene.level2==16)
		{
			lev2.getLevelSixteenData();
		}
		else if(MainScene.level2==17)
		{
			lev2.getLevelSeventeenData();
		}
		else if(MainScene.level2==18)
		{
			lev2.getLevelEighteenData();
		}
		else if(MainScene.level2==19)
		{
			lev2.getLevelNineteenData();
		}
		else if(MainScene.level2==20)
		{
			lev2.getLevelTwentyData();
		}
		else if(MainScene.level2==21)
		{
			lev2.getLevelTwentyOneData();
		}
		else if(MainScene.level2==22)
		{
			lev2.getLevelTwentyTwoData();
		}
		else if(MainScene.level2==23)
		{
			lev2.getLevelTwentyThreeData();
		}
		else if(MainScene.level2==24)
		{
			lev2.getLevelTwentyFourData();
		}
		else if(MainScene.level2==25)
		{
			lev2.getLevelTwentyFiveData();
		}
		else if(MainScene.level2==26)
		{
			lev2.getLevelTwentySixData();
		}
		else if(MainScene.level2==27)
		{
			lev2.getLevelTwentySevenData();
		}
		else if(MainScene.level2==28)
		{
			lev2.getLevelTwentyEightData();
		}
		else if(MainScene.level2==29)
		{
			lev2.getLevelTwentyNineData();
		}
		else if(MainScene.level2==30)
		{
			lev2.getLevelThirtyData();
		}
		else if(MainScene.level2==31)
		{
			lev2.getLevelThirtyOneData();
		}
		else if(MainScene.level2==32)
		{
			lev2.getLevelThirtyTwoData();
		}
		else if(MainScene.level2==33)
		{
			lev2.getLevelThirtyThreeData();
		}
		else if(MainScene.level2==34)
		{
			lev2.getLevelThirtyFourData();
		}
		else if(MainScene.level2==35)
		{
			lev2.getLevelThirtyFiveData();
		}
		else if(MainScene.level2==36)
		{
			lev2.getLevelThirtySixData();
		}
		else if(MainScene.level2==37)
		{
			lev2.getLevelThirtySevenData();
		}
		else if(MainScene.level2==38)
		{
			lev2.getLevelThirtyEightData();
		}
		else if(MainScene.level2==39)
		{
			lev2.getLevelThirtyNineData();
		}
		else if(MainScene.level2==40)
		{
			lev2.getLevelFortyData();
		}
		else if(MainScene.level2==41)
		{
			lev2.getLevelFortyOneData();
		}
		else if(MainScene.level2==42)
		{
			lev2.getLevelFortyTwoData();
		}
		else if(MainScene.level2==43)
		{
			lev2.getLevelFortyThreeData();
		}
		else if(MainScene.level2==44)
		{
			lev2.getLevelFortyFourData();
		}
		else if(MainScene.level2==45)
		{
			lev2.getLevelFortyFiveData();
		}
		else if(MainScene.level2==46)
		{
			lev2.getLevelFortySixData();
		}
		else if(MainScene.level2==47)
		{
			lev2.getLevelFortySevenData();
		}
		else if(MainScene.level2==48)
		{
			lev2.getLevelFortyEightData();
		}
		else if(MainScene.level2==49)
		{
			lev2.getLevelFortyNineData();
		}
		else if(MainScene.level2==50)
		{
			lev2.getLevelFiftyData();
		}
		else if(MainScene.level2==51)
		{
			lev2.getLevelFiftyOneData();
		}
		else if(MainScene.level2==52)
		{
			lev2.getLevelFiftyTwoData();
		}
		else if(MainScene.level2==53)
		{
			lev2.getLevelFiftyThreeData();
		}
		else if(MainScene.level2==54)
		{
			lev2.getLevelFiftyFourData();
		}
		else if(MainScene.level2==55)
		{
			lev2.getLevelFiftyFiveData();
		}
		else if(MainScene.level2==56)
		{
			lev2.getLevelFiftySixData();
		}
		else if(MainScene.level2==57)
		{
			lev2.getLevelFiftySevenData();
		}
		else if(MainScene.level2==58)
		{
			lev2.getLevelFiftyEightData();
		}
		else if(MainScene.level2==59)
		{
			lev2.getLevelFiftyNineData();
		}
		else if(MainScene.level2==60)
		{
			lev2.getLevelSixtyData();
		}
		else if(MainScene.level2==61)
		{
			lev2.getLevelSixtyOneData();
		}
		else if(MainScene.level2==62)
		{
			lev2.getLevelSixtyTwoData();
		}
		else if(MainScene.level2==63)
		{
			lev2.getLevelSixtyThreeData();
		}
		else if(MainScene.level2==64)
		{
			lev2.getLevelSixtyFourData();
		}
		else if(MainScene.level2==65)
		{
			lev2.getLevelSixtyFiveData();
		}
		else if(MainScene.level2==66)
		{
			lev2.getLevelSixtySixData();
		}
		else if(MainScene.level2==67)
		{
			lev2.getLevelSixtySevenData();
		}
		else if(MainScene.level2==68)
		{
			lev2.getLevelSixtyEightData();
		}
		else if(MainScene.level2==69)
		{
			lev2.getLevelSixtyNineData();
		}
		else if(MainScene.level2==70)
		{
			lev2.getLevelSeventyData();
		}
		else if(MainScene.level2==71)
		{
			lev2.getLevelSeventyOneData();
		}
		else if(MainScene.level2==72)
		{
			lev2.getLevelSeventyTwoData();
		}
		else if(MainScene.level2==73)
		{
			lev2.getLevelSeventyThreeData();
		}
		else if(MainScene.level2==74)
		{
			lev2.getLevelSeventyFourData();
		}
		else if(MainScene.level2==75)
		{
			lev2.getLevelSeventyFiveData();
		}
		else if(MainScene.level2==76)
		{
			lev2.getLevelSeventySixData();
		}
		else if(MainScene.level2==77)
		{
			lev2.getLevelSeventySevenData();
		}
		else if(MainScene.level2==78)
		{
			lev2.getLevelSeventyEightData();
		}
		else if(MainScene.level2==79)
		{
			lev2.getLevelSeventyNineData();
		}
		else if(MainScene.level2==80)
		{
			lev2.getLevelEightyData();
		}
		else if(MainScene.level2==81)
		{
			lev2.getLevelEightyOneData();
		}
		else if(MainScene.level2==82)
		{
			lev2.getLevelEightyTwoData();
		}
		else if(MainScene.level2==83)
		{
			lev2.getLevelEightyThreeData();
		}
		else if(MainScene.level2==84)
		{
			lev2.getLevelEightyFourData();
		}
		else if(MainScene.level2==85)
		{
			lev2.getLevelEightyFiveData();
		}
		else if(MainScene.level2==86)
		{
			lev2.getLevelEightySixData();
		}
		else if(MainScene.level2==87)
		{
			lev2.getLevelEightySevenData();
		}
		else if(MainScene.level2==88)
		{
			lev2.getLevelEightyEightData();
		}
		else if(MainScene.level2==89)
		{
			lev2.getLevelEightyNineData();
		}
		else if(MainScene.level2==90)
		{
			lev2.getLevelNinetyData();
		}
		else if(MainScene.level2==91)
		{
			lev2.getLevelNinetyOneData();
		}
		else if(MainScene.level2==92)
		{
			lev2.getLevelNinetyTwoData();
		}
		else if(MainScene.level2==93)
		{
			lev2.getLevelNinetyThreeData();
		}
		else if(MainScene.level2==94)
		{
			lev2.getLevelNinetyFourData();
		}
		else if(MainScene.level2==95)
		{
			lev2.getLevelNinetyFiveData();
		}
		else if(MainScene.level2==96)
		{
			lev2.getLevelNinetySixData();
		}
		else if(MainScene.level2==97)
		{
			lev2.getLevelNinetySevenData();
		}
		else if(MainScene.level2==98)
		{
			lev2.getLevelNinetyEightData();
		}
		else if(MainScene.level2==99)
		{
			lev2.getLevelNinetyNineData();
		}
		else if(MainScene.level2==100)
		{
			lev2.getLevelHundredData();
		}
	}
    /// <summary>
    /// Resets both session and board state, then unloads unused assets and collects garbage as the
    /// scene ends.
    /// </summary>
    private void OnDestroy()
    {
        Levelcompl();

        Reset();
        Resources.UnloadUnusedAssets();
        System.GC.Collect();
    }

    /// <summary>
    /// Re-reads the prompt keys from PlayerPrefs on each call, so a choice made inside a prompt
    /// takes effect at once. Prompts appear only after the level is complete. Setting isSkip 1 and
    /// isShow 2 holds off the full-screen ad while a prompt shows. The buy prompt also needs
    /// FileType "1".
    /// </summary>
    void promptgui()
    {
        if (PlayerPrefs.HasKey("ShowPromptOnce"))
        {
            showPrompts = PlayerPrefs.GetInt("ShowPromptOnce");
        }
        if (PlayerPrefs.HasKey("BuyPromptshowOnce"))
        {
            BuyPromptshowOnce = PlayerPrefs.GetInt("BuyPromptshowOnce");
        }
        if (PlayerPrefs.HasKey("RevPromptshowOnce"))
        {
            RevPromptshowOnce = PlayerPrefs.GetInt("RevPromptshowOnce");
        }
        if (PlayerPrefs.HasKey("MorePromptshowOnce"))
        {
            MorePromptshowOnce = PlayerPrefs.GetInt("MorePromptshowOnce");
        }

        if (showPrompts == 1 && GameComplete == true && BuypromptnotShow == 0 && BuyPromptshowOnce == 0 && JalvonixEngineData.FileType == "1")
        {
            JalvonixEngineData.isSkip = 1;
            JalvonixEngineData.isShow = 2;
            GUI.DrawTexture(new Rect(0, 0, Screen.width, Screen.height), JalvonixEngineData.Full_bg);
            obj_Allprompt.Buy_ongui();
        }
        if (showPrompts == 2 && GameComplete == true && RevpromptnotShow == 0 && RevPromptshowOnce == 0)
        {
            JalvonixEngineData.isSkip = 1;
            JalvonixEngineData.isShow = 2;

            GUI.DrawTexture(new Rect(0, 0, Screen.width, Screen.height), JalvonixEngineData.Full_bg);
            obj_Allprompt.ReviewApp_ongui();
        }
        if (showPrompts == 3 && GameComplete == true && MorepromptnotShow == 0 && MorePromptshowOnce == 0)
        {
            JalvonixEngineData.isSkip = 1;
            JalvonixEngineData.isShow = 2;

            GUI.DrawTexture(new Rect(0, 0, Screen.width, Screen.height), JalvonixEngineData.Full_bg);
            obj_Allprompt.MoreApp_ongui();
        }
    }


    /// <summary>
    /// Turns a pending prompt into 4 (none) if its "not show" key is already 1, and saves that.
    /// AllPrompts is created only for kinds 1 to 3, which are the only cases in which promptgui
    /// calls into it.
    /// </summary>
    void promptstart()
    {
        if (PlayerPrefs.HasKey("ShowPromptOnce"))
        {
            showPrompts = PlayerPrefs.GetInt("ShowPromptOnce");
        }
        if (PlayerPrefs.HasKey("BuyPromptNotShow"))
        {
            BuypromptnotShow = PlayerPrefs.GetInt("BuyPromptNotShow");
        }
        if (PlayerPrefs.HasKey("RevpromptnotShow"))
        {
            RevpromptnotShow = PlayerPrefs.GetInt("RevpromptnotShow");
        }
        if (PlayerPrefs.HasKey("MorepromptnotShow"))
        {
            MorepromptnotShow = PlayerPrefs.GetInt("MorepromptnotShow");
        }




        if (showPrompts == 1 && PlayerPrefs.HasKey("BuyPromptNotShow") && PlayerPrefs.GetInt("BuyPromptNotShow") == 1)
        {
            showPrompts = 4;
            PlayerPrefs.SetInt("ShowPromptOnce", 4);
        }
        if (showPrompts == 2 && PlayerPrefs.HasKey("RevpromptnotShow") && PlayerPrefs.GetInt("RevpromptnotShow") == 1)
        {
            showPrompts = 4;
            PlayerPrefs.SetInt("ShowPromptOnce", 4);
        }
        if (showPrompts == 3 && PlayerPrefs.HasKey("MorepromptnotShow") && PlayerPrefs.GetInt("MorepromptnotShow") == 1)
        {
            showPrompts = 4;
            PlayerPrefs.SetInt("ShowPromptOnce", 4);
        }

        if (showPrompts == 1 || showPrompts == 2 || showPrompts == 3)
        {
            obj_Allprompt = new AllPrompts();
        }

        if (showPrompts == 1 && JalvonixEngineData.FileType == "1")
        {
            obj_Allprompt.buyApp_Start();
        }
        else if (showPrompts == 2)
        {
            obj_Allprompt.ReviewApp_Start();

        }
        else if (showPrompts == 3)
        {
            obj_Allprompt.MoreApp_Start();

        }
    }


    /// <summary>
    /// Writes the same value to both the persistent and the temporary cache directory. This file
    /// uses slot 10 for the hint count and slot 11 for the timer count.
    /// </summary>
    void savestate(string ID, int sv)
    {

        writeFile(Application.persistentDataPath, ID, sv);
        writeFile(Application.temporaryCachePath, ID, sv);
    }

    /// <summary>
    /// Maps slot numbers 0 to 11 to files ID0.txt to ID11.txt in dirPath, each holding one line.
    /// File.CreateText overwrites an existing file, so the delete before slots 0, 10 and 11 leaves
    /// the result unchanged. Any other slot writes nothing but still returns "done". An empty or
    /// null path returns "path empty". savestate ignores the result.
    /// </summary>
    string writeFile(string dirPath, string output, int save)
    {
        string result = string.Empty;
        if (dirPath != null && dirPath.Length > 0)
        {
            if (save == 0)
            {
                if (File.Exists(dirPath + "/ID0.txt"))
                {
                    File.Delete(dirPath + "/ID0.txt");
                }
                StreamWriter sw = File.CreateText(dirPath + "/ID0.txt");
                sw.WriteLine(output);
                sw.Close();
            }
            else if (save == 1)
            {
                StreamWriter sw = File.CreateText(dirPath + "/ID1.txt");
                sw.WriteLine(output);
                sw.Close();
            }
            else if (save == 2)
            {
                StreamWriter sw = File.CreateText(dirPath + "/ID2.txt");
                sw.WriteLine(output);
                sw.Close();
            }
            else if (save == 3)
            {
                StreamWriter sw = File.CreateText(dirPath + "/ID3.txt");
                sw.WriteLine(output);
                sw.Close();
            }
            else if (save == 4)
            {
                StreamWriter sw = File.CreateText(dirPath + "/ID4.txt");
                sw.WriteLine(output);
                sw.Close();
            }
            else if (save == 5)
            {
                StreamWriter sw = File.CreateText(dirPath + "/ID5.txt");
                sw.WriteLine(output);
                sw.Close();
            }
            else if (save == 6)
            {
                StreamWriter sw = File.CreateText(dirPath + "/ID6.txt");
                sw.WriteLine(output);
                sw.Close();
            }
            else if (save == 7)
            {
                StreamWriter sw = File.CreateText(dirPath + "/ID7.txt");
                sw.WriteLine(output);
                sw.Close();
            }
            else if (save == 8)
            {
                StreamWriter sw = File.CreateText(dirPath + "/ID8.txt");
                sw.WriteLine(output);
                sw.Close();
            }
            else if (save == 9)
            {
                StreamWriter sw = File.CreateText(dirPath + "/ID9.txt");
                sw.WriteLine(output);
                sw.Close();
            }
            else if (save == 10)
            {
                if (File.Exists(dirPath + "/ID10.txt"))
                {
                    File.Delete(dirPath + "/ID10.txt");
                }
                StreamWriter sw = File.CreateText(dirPath + "/ID10.txt");
                sw.WriteLine(output);
                sw.Close();
            }
            else if (save == 11)
            {
                if (File.Exists(dirPath + "/ID11.txt"))
                {
                    File.Delete(dirPath + "/ID11.txt");
                }
                StreamWriter sw = File.CreateText(dirPath + "/ID11.txt");
                sw.WriteLine(output);
                sw.Close();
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
