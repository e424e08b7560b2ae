/*
 * Runs one level of a puzzle where the player traces every segment of a figure in a single stroke,
 * using Unity's immediate-mode GUI. Start reads saved progress from PlayerPrefs, and
 * fetchLevelData copies the current level's graph out of a level2 instance. OnGUI is then called
 * many times per frame: it draws the board, follows the pointer and clears an edge of the
 * AvailablePath matrix each time the stroke moves between two linked vertices. When no edge is
 * left the level counts as complete, and unlock, first-clear and attempt data are stored per level
 * at index level1-1. The replay and next buttons reset the state, reload the scene and so restart
 * the whole sequence.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using System;
using System.IO;
public class level1 : MonoBehaviour {
/// <summary>
/// The textures below are drawn at their pixel size scaled from a 480x800 design, as
/// width*Screen.width/480 and height*Screen.height/800.
/// </summary>
public Texture2D[] back_button;
public Texture bg1;
public Texture2D main_menu;
public Texture background;
public Texture trans_bg;
public Texture level_bg;
public Texture summary;
/// <summary>
/// Index 0 is drawn when PIDtimer equals 1000, otherwise index 1 is drawn with PIDtimer beside it
/// as a number.
/// </summary>
public Texture[] stop_timer_ul;
/// <summary>
/// Index 0 is drawn when savehint equals 1000, otherwise index 1 is drawn with savehint beside it
/// as a number.
/// </summary>
public Texture[] hints_left_ul;
public Texture button_bg;
public Texture2D[] tap;
public Texture2D go_for_next;
/// <summary>
/// isButton becomes true once the tap overlay is pressed, isButton2 marks the fail dialog, and
/// isButton3 is set only when level 100 is completed.
/// </summary>
bool isButton;
bool isButton2;
bool isButton3;
public Texture2D point1;
public Texture point1_blue;
public GUISkin custom1;
public GUIStyle guistyle;
public Texture level_fail;
Rect rect1;
Rect rect2;
Rect rect3;
Rect rect4;
Rect rect5;
/// <summary>
/// pointA1[k] and pointB1[k] are the two ends of segment k, and line_bool[k] and hint_bool[k]
/// belong to the same segment.
/// </summary>
Vector2[] pointA1;
/// <summary>
/// One rect per vertex; the index matches a row and column of AvailablePath.
/// </summary>
Rect[] rect11;
Vector2[] pointB1;
/// <summary>
/// False until the stroke's first vertex has been chosen; after that, hits count as moves along
/// edges.
/// </summary>
bool isEndPoint;
/// <summary>
/// Despite its name, this latches true on the first mouse press once the tap overlay is gone, and
/// it must be true before the pointer is tracked.
/// </summary>
bool MouseUp;
public Texture2D replay;
public Texture2D well_done;
/// <summary>
/// Vertex the stroke currently ends at; a move is valid only to a vertex i with
/// AvailablePath[currentVertex,i] == 1.
/// </summary>
int currentVertex;
bool[] vertex_bool;
bool[] line_bool;
bool[] hint_bool;
/// <summary>
/// Static so it keeps its value across scene loads. It is set when a vertex is touched, and a mouse
/// release while it is set ends the attempt as failed.
/// </summary>
public static bool isReplay;
Vector2 start;
Vector2 end;
Vector2 move;
Vector2 currentPoint;
bool GameComplete;
bool LevelCom;
/// <summary>
/// Pointer position in GUI coordinates. -100 is off the board, so no vertex registers a hit until
/// the player presses.
/// </summary>
float tx = -100;
float ty = -100;
int thickness=12;
int texturethickness=30;
/// <summary>
/// Hit box size, scaled from 30 px at the 480x800 design size.
/// </summary>
float vertexWidth;
float vertexHeight;
/// <summary>
/// Working copy of the level's adjacency matrix: 1 means an edge that has not been traced yet.
/// Moves zero the entries, and Reset restores them from lev2.
/// </summary>
int[,] AvailablePath;
bool accessValue;
bool mvalue1;
bool mvalue2;
bool mvalue3;
bool mvalue;
int counter4;
/// <summary>
/// Per-level flags, 1 once the level has been cleared.
/// </summary>
int[]clearedOnce;
public AudioClip click;
public AudioClip win;
public AudioClip lose;
int vib;
help h1;
level2 lev2;
public Texture2D grey_point;
Font myfont;
/// <summary>
/// Stored progress counter, raised in Start when the player opens the level right after the last
/// one counted.
/// </summary>
int label;
/// <summary>
/// Set to 1 when "productId1" exists in PlayerPrefs; share is set to 1 the same way from
/// "ResponseShare". Together they pick the unlock cap in CheckUnlockCondition.
/// </summary>
int PID1;
int share;
Rect main_menurect;
/// <summary>
/// True when clearing this level locked the next one. The completion overlay then shows
/// UnlockPrompt and an unlock button instead of well_done and the next button.
/// </summary>
bool nextLocked;
/// <summary>
/// True while a one-second waitforsecond coroutine is pending; it stops another hint step from
/// being scheduled.
/// </summary>
bool waitline;
int hintStep;
/// <summary>
/// Sequence of segment indices; hintPath[n] is the segment revealed at step n.
/// </summary>
int[] hintPath;
bool hintPlaying;
/// <summary>
/// Number of hints left. 0 means none left, 1 to 999 are spent one per level, and 1000 plays hints
/// without spending any.
/// </summary>
int savehint;
/// <summary>
/// Per-level flag, 1 once a hint has been paid for on that level, so playing it again there is
/// free.
/// </summary>
int[] dontusehintagain1;
public Texture[] info;
public Texture[] hint;
public GUISkin custom3;
Font myfont2;
/// <summary>
/// hintx, hinty and timey place the hint and timer count labels; checkResolution overwrites them
/// for each width band.
/// </summary>
float hintx=Screen.width*.64f;
float hinty;
float timey;
int index11;
int index22;
int index33;
bool isinfo;
public Texture unlock;
bool ishint;
int PIDtimer;
/// <summary>
/// Indexed by level-1: 1 means the level is locked. Slot level1 is written when level1 is cleared.
/// </summary>
int[] unlockarray;
int[] attempts;
/// <summary>
/// Set by the replay and next buttons; on a later check OnGUI reloads the scene.
/// </summary>
bool fulladslevel;
public Texture UnlockPrompt;
public Texture UnlockButton;
/// <summary>
/// Prompt mode read from "ShowPromptOnce": 1 buy, 2 review, 3 more apps. promptstart turns it into
/// 4 when the player has opted out.
/// </summary>
int showPrompts;
int BuypromptnotShow;
int RevpromptnotShow;
int MorepromptnotShow;
int BuyPromptshowOnce;
int RevPromptshowOnce;
int MorePromptshowOnce;
AllPrompts obj_Allprompt;


/// <summary>
/// Start needs the "LEVEL1" and "LEVEL1ATMPT" arrays already stored, because unlockarray and
/// attempts are only assigned from them and are indexed before any other use.
/// </summary>
void Start() {

	if(PlayerPrefs.HasKey("label"))
	{
		label=PlayerPrefs.GetInt("label");
	}
// A missing key leaves savehint and PIDtimer at 0.
if(PlayerPrefs.HasKey("counthint")){
		savehint=PlayerPrefs.GetInt("counthint");
		}
		if(PlayerPrefs.HasKey("counttimer")){
		PIDtimer=PlayerPrefs.GetInt("counttimer");
		}

	// Instantiate helper class
	h1 = new help();
	lev2 = new level2();
	// 100 slots, one per level; used as the first saved value when "LEVEL1_DONT" does not exist
	// yet.
	clearedOnce=new int[100];

	if(PlayerPrefs.HasKey("LEVEL1"))
	{
		unlockarray=PlayerPrefsX.GetIntArray("LEVEL1");
	}
	if(PlayerPrefs.HasKey("LEVEL1ATMPT"))
	{
		attempts=PlayerPrefsX.GetIntArray("LEVEL1ATMPT");
	}

		if(PlayerPrefs.HasKey("productId1")){
	PID1=1;
		}
		if(PlayerPrefs.HasKey("ResponseShare")){
	share=1;
		}

	if(!PlayerPrefs.HasKey("LEVEL1_DONT")){
		   PlayerPrefsX.SetIntArray("LEVEL1_DONT",clearedOnce);}
	else{
		   clearedOnce=PlayerPrefsX.GetIntArray("LEVEL1_DONT");}

	// With savehint at its default of 0 this branch runs, so dontusehintagain1 is created or
	// loaded unless the stored count is negative.
	if(savehint>=0){
		   dontusehintagain1=new int[100];
			 if(!PlayerPrefs.HasKey("dontusehintagain1")){
		   PlayerPrefsX.SetIntArray("dontusehintagain1",dontusehintagain1);}
		   	else{
		   dontusehintagain1=PlayerPrefsX.GetIntArray("dontusehintagain1");}
	}

	// Example: label 4 and opening level 5 with slot 4 unlocked (0) gives label 5. Replaying an
	// earlier level leaves label unchanged.
	if (unlockarray[MainScene.level1-1]==0 && MainScene.level1-1==label) {
		
		label++;
   		PlayerPrefs.SetInt("label",label);
	}

	// Set Vibration
	vib=PlayerPrefs.GetInt("vib");	
	
	// The order matters: fetchLevelData fills the board arrays that OnGUI needs, and
	// checkResolution then sets fonts and line widths for the screen.
	fetchLevelData();
	checkResolution();
	promptstart();

// Main menu button rect, shared by the three result overlays.
main_menurect=new Rect(Screen.width*0.22f,Screen.height*0.56f,Screen.width*main_menu.width/480f,Screen.height*main_menu.height/800f);
	
}

/// <summary>
/// Builds the board for MainScene.level1. handleLevelMenu first fills lev2 with that level's data.
/// </summary>
void fetchLevelData() {
	// Updating level according to index
	handleLevelMenu();
	
	// Assign initial values
	isButton = false;
	// isButton false puts the tap overlay back, so a fresh board waits for a press before any
	// input counts.
	isButton2 = false;
	MouseUp = false;
	
	// Assign data to objects
	AvailablePath = new int[lev2.AvailablePath.GetLength(0), lev2.AvailablePath.GetLength(1)];
	
	// Deep copy arrays and objects
	for(int i = 0; i < AvailablePath.GetLength(0); i++) {
		// Element-by-element copy, so clearing edges here never changes lev2.AvailablePath; Reset
		// relies on that to restore the level.
		for(int j = 0; j < AvailablePath.GetLength(1); j++) {
			AvailablePath[i,j] = lev2.AvailablePath[i,j];
		}
	}
	
	// New flag arrays start all false, so no vertex or segment is marked on a newly loaded board.
	vertex_bool = new bool[lev2.rect11.Length];
	
	line_bool = new bool[lev2.pointA1.Length];
	hint_bool = new bool[lev2.pointA1.Length];
	
	// These are assigned by reference: this class and lev2 share the same arrays, and they are
	// only read here.
	rect11 = lev2.rect11;
	pointA1 = lev2.pointA1;
	pointB1 = lev2.pointB1;
	hintPath = lev2.hintPath;
	
	// Set vertex Dimensions
	vertexWidth = Screen.width*30/480f;
	// Example: a 720x1280 screen gives 720*30/480 = 45 and 1280*30/800 = 48.
	vertexHeight = Screen.height*30/800f;
}

/// <summary>
/// Picks fonts, line widths and label positions in width bands: under 400, 400 to 699, and 700 or
/// more. The two middle branches set the same values.
/// </summary>
void checkResolution()
{
	// Narrow screens get thinner lines, 8 for the blue stroke and 28 for the grey texture.
	if(Screen.width<400)
	{
		myfont=Resources.Load("ufonts.com_kraboudja 2") as Font;
		myfont2=Resources.Load("ufonts.com_kraboudja 2") as Font;
		thickness=8;
		texturethickness=28;
		hinty=Screen.height*0.41f;
		timey=Screen.height*0.33f;
		hintx=Screen.width*0.56f;
	}
	else if(Screen.width>=400 && Screen.width<500)
	{
		myfont=Resources.Load("ufonts.com_kraboudja 6") as Font;
		myfont2=Resources.Load("ufonts.com_kraboudja 6") as Font;
		thickness=12;
		texturethickness=30;
		hinty=Screen.height*0.43f;
		timey=Screen.height*0.35f;
		hintx=Screen.width*0.64f;
	}
	else if(Screen.width>=500 && Screen.width<700)
	{
		myfont=Resources.Load("ufonts.com_kraboudja 6") as Font;
		myfont2=Resources.Load("ufonts.com_kraboudja 6") as Font;
		thickness=12;
		texturethickness=30;
		hinty=Screen.height*0.43f;
		timey=Screen.height*0.35f;
		hintx=Screen.width*0.64f;


	}
	else if(Screen.width>=700 )
	{
		myfont=Resources.Load("ufonts.com_kraboudja 4") as Font;
		myfont2=Resources.Load("ufonts.com_kraboudja 6") as Font;
		thickness=12;
		texturethickness=30;
		hinty=Screen.height*0.44f;
		timey=Screen.height*0.35f;
		hintx=Screen.width*0.68f;
	}
}

void Update() {
}
/// <summary>
/// Returns false while any AvailablePath entry is still 1. The first time it returns true it also
/// plays the win sound and stores unlock and first-clear data.
/// </summary>
bool levelCompleted() {
	for(int i = 0; i < AvailablePath.GetLength(0); i++) {
		for(int j = 0; j < AvailablePath.GetLength(1); j++) {
			if(AvailablePath[i,j] == 1) {
				return false;
			}
		}
	}
	// LevelCom marks the round as won, so the mouse-release check in OnGUI no longer opens the
	// fail dialog.
	LevelCom=true;
	audio.PlayOneShot(win);

	// Level 100 has no next slot, so the unlock step is skipped there.
	if(MainScene.level1 < 100)
						CheckUnlockCondition();

   PlayerPrefsX.SetIntArray("LEVEL1",unlockarray);

	// clearedOnce[] holds a 0/1 "cleared once" flag per level, and attempts counts attempts. The
	// count rises here only on the first clear and stops afterwards.
	if (clearedOnce[MainScene.level1-1]==0) {
		clearedOnce[MainScene.level1-1]=1;
		PlayerPrefsX.SetIntArray("LEVEL1_DONT",clearedOnce);
		attempts[MainScene.level1-1]++;
   		PlayerPrefsX.SetIntArray("LEVEL1ATMPT",attempts);
	}

	return true;
}

/// <summary>
/// This writes the slot of the next level, because unlockarray is zero-based and level1 is
/// one-based. Without a share or purchase, a 1 is written after level 40. With a share only, a 1 is
/// written after level 70. With a purchase, every slot up to 100 is set to 0. A 1 also sets
/// nextLocked, which swaps the next-level button for the unlock prompt.
/// </summary>
void CheckUnlockCondition()
{
	// Three cases: no share and no purchase, share only, or purchase. Above a cap nothing is
	// written and nextLocked keeps its previous value.
	if(share == 0 && PID1 == 0)
	{
		if(MainScene.level1 < 41)
		{
			if(MainScene.level1 == 40)
			{
				// Example: clearing level 40 with no share and no purchase writes unlockarray[40]
				// = 1, which locks level 41.
				unlockarray[MainScene.level1]=1;
				PlayerPrefsX.SetIntArray("LEVEL1",unlockarray);
				nextLocked = true;
			}
			else
			{
				unlockarray[MainScene.level1]=0;
				PlayerPrefsX.SetIntArray("LEVEL1",unlockarray);
				nextLocked=false;
			}
		}
	}
	else if(share == 1 && PID1 == 0)
	{
		if(MainScene.level1 < 71)
		{
			if(MainScene.level1 == 70)
			{
				unlockarray[MainScene.level1]=1;
				PlayerPrefsX.SetIntArray("LEVEL1",unlockarray);
				nextLocked = true;
			}
			else
			{
				unlockarray[MainScene.level1]=0;
				PlayerPrefsX.SetIntArray("LEVEL1",unlockarray);
				nextLocked=false;
			}
		}
	}
	else if((share == 0 || share == 1) && PID1 == 1)
	{
		// Only level1 up to 99 reaches here because of the check in levelCompleted, so the test
		// always holds.
		if(MainScene.level1 < 101)
		{
			unlockarray[MainScene.level1]=0;
			PlayerPrefsX.SetIntArray("LEVEL1",unlockarray);
			nextLocked=false;
		}
	}
}

/// <summary>
/// Each run reveals one more hint segment. hintStep counts how many steps have elapsed, and clearing
/// waitline allows the next step to be scheduled.
/// </summary>
IEnumerator waitforsecond()
{
     // Unity's WaitForSeconds pauses this coroutine for one second of game time before the next
     // step is allowed.
     yield return new WaitForSeconds(1);
     waitline=false;
     hintStep++;
}

/// <summary>
/// Draws the board and runs all input. Each early return stops the rest of this pass, so nothing
/// below it is drawn or handled in that pass.
/// </summary>
void OnGUI() {

	// While a full-screen ad is active and still inside its time limit, every control drawn from
	// here on is disabled.
	if (JalvonixEngineData.showFullAds == 1) {

		
			if (JalvonixEngineData.isSkip == 0 && JalvonixEngineData.isShow == 3 && JalvonixEngineData.temp_FullAds_LevelTime <= JalvonixEngineData.FullAds_LevelTime && JalvonixEngineData.Tex_fullAds != null) {
				GUI.enabled = false;
			}
			else {
	// Reset buttons
				GUI.enabled = true;
			}
	

	} else {
		GUI.enabled = true;
	}


	// Once a buy, review or more-apps prompt can appear after completion, controls are disabled
	// and the Escape check is skipped.
	if((showPrompts == 1 && JalvonixEngineData.FileType == "1" || showPrompts == 2 || showPrompts == 3) && GameComplete)
	{
		GUI.enabled = false;
	}
	else if(Input.GetKeyDown(KeyCode.Escape) && !JalvonixEngineData.showWaitTimerValue)
	{
		// SubModeIndex 1 is stored before the main scene loads; every button that returns to
		// MainScene does the same.
		PlayerPrefs.SetInt("SubModeIndex",1);
						Application.LoadLevel("MainScene");
	}

	// Disables the board and buttons under any overlay. The overlays below set GUI.enabled back to
	// true for their own controls.
	if(GameComplete || isButton2 || ishint || isinfo) {GUI.enabled = false;}
	// Controls also stay disabled while the replay wait counter has reached its limit and no ad is
	// showing.
	if(JalvonixEngineData.isShow != 3 && JalvonixEngineData.temp_WaitTimer_Counter == JalvonixEngineData.WaitTimer_Counter && JalvonixEngineData.WaitTimer_Counter != 0)
	{
		GUI.enabled = false;
	}
			// Set up custom GUI Skins
			GUI.skin = custom1;


	// Sizes follow the 480x800 design, so the layout stretches to any screen aspect.
	GUI.DrawTexture (new Rect (0,
								0,
								Screen.width*background.width/480,
								Screen.height*background.height/800),
					 background);

	GUI.DrawTexture (new Rect (Screen.width*0.002f,
				    		 Screen.height*0.08f,
							 Screen.width*bg1.width/480,
							 Screen.height*bg1.height*1.09f/800),
					 bg1);	

		
//For hint		
	if(hintPlaying) {
			// During hint playback every segment is drawn grey first, so the blue hint segments
			// are drawn over them.
			for (int i = 0; i < pointA1.Length; i++) {
				h1.DrawLine(pointA1[i],pointB1[i],grey_point,texturethickness);
			}

			// Draw the line in blue colour
			 if(hintStep < pointA1.Length && hintStep >=0) {
			 	if(!waitline) {
			 	waitline=true;
			 	StartCoroutine("waitforsecond");
			 	for(int i = 0; i < pointA1.Length; ++i) {
			 		if(i == hintPath[hintStep]) {
			 			hint_bool[i] = true;
			 		}
			 	}
			 }
			 	// Marked segments stay marked, so the hint grows one segment per second.
			 	for(int i = 0; i < pointA1.Length; ++i) {
			 		if(hint_bool[i]) {
						h1.DrawLine(pointA1[i],pointB1[i],Color.blue,thickness);
					}
				}
			}
			
			// Every vertex is shown blue during playback.
			for(int i = 0; i < AvailablePath.GetLength(0); i++) {
   				GUI.DrawTexture(rect11[i],point1_blue);
			}
	}

     // While a step is pending, the board, buttons and input below are skipped. Once every step
     // has played, waitline stays false and playback ends here.
     if(waitline){return;}
     hintPlaying=false;

	
	
			// Back Button
			GUI.skin=custom1;
 // Back button returns to the main menu at any time the GUI is enabled.
 if(GUI.Button (new Rect (Screen.width*0.022f,
						 Screen.height*0.003f,
						 Screen.width*back_button[0].width/480,
						 Screen.height*back_button[0].height/800)
							,""
							,custom1.customStyles[37])) {
									PlayerPrefs.SetInt("SubModeIndex",1);
						Application.LoadLevel("MainScene");
					}
	// Lifting the pointer before the level is complete ends the attempt: the fail dialog opens, an
	// attempt is counted if the level was never cleared, and the board is reset.
	if (Input.GetMouseButtonUp(0)) {
				if(!LevelCom && isReplay) {
					getReplayDialog();
				if (clearedOnce[MainScene.level1-1]==0) {
   		attempts[MainScene.level1-1]++;
  		 PlayerPrefsX.SetIntArray("LEVEL1ATMPT",attempts);}
					Reset();
				}
				if(LevelCom && isButton3) {
					getWellDoneReplay();
				}
			}
	// Pointer tracking runs only after the tap overlay is gone, with no fail dialog and before
	// completion.
	if(isButton && !isButton2 && !GameComplete) {
					if(Input.GetMouseButtonDown(0)) {
						MouseUp = true;
					}
					
					if(MouseUp && !isinfo && !ishint) {
						tx = Input.mousePosition.x;
						// Input.mousePosition has y going up from the bottom, while GUI rects have
						// y going down from the top, hence the flip.
						ty = Screen.height - Input.mousePosition.y;
					}
	}
	//Check if Mouse had entered any vertex						
	
		// Draw the Grey lines
			for (int i = 0; i < pointA1.Length; i++) {
				h1.DrawLine(pointA1[i],pointB1[i],grey_point,texturethickness);
			}

			// Draw the line in blue colour
			for(int i = 0; i < pointA1.Length; ++i) {
				if(line_bool[i]) {
					h1.DrawLine(pointA1[i],pointB1[i],Color.blue,thickness);
				}
			}

			// Check Mouse pointer for availabel vertex - * Special case if vertex is Ending vertex 
		if(!isEndPoint) {
			for(int i = 0; i < AvailablePath.GetLength(0); i++) {

					// Levels 51 and 52 use only the vertex's own rect as the hit area.
					if(MainScene.level1 == 51 || MainScene.level1 == 52)
					{
						if(tx >= rect11[i].x && tx <= rect11[i].x+vertexWidth && ty >= rect11[i].y && ty <= rect11[i].y+vertexHeight) {
							audio.PlayOneShot(click);
							if(vib ==1)
								Handheld.Vibrate();
							currentVertex = i;
							vertex_bool[i] = true;
							isEndPoint = true;
							isReplay = true;
							// The segment endpoint is the rect corner plus lev2's vertex offsets,
							// not this class's vertexWidth and vertexHeight. Segment matching
							// below compares these sums with pointA1 and pointB1 by exact float
							// equality.
							start.x = rect11[i].x+lev2.vertexWidth;
							start.y = rect11[i].y+lev2.vertexHeight;
							currentPoint.x = rect11[i].x+lev2.vertexWidth;
							currentPoint.y = rect11[i].y+lev2.vertexHeight;
						}
					}
					else
					{
						// Other levels widen the hit area. With a 30x30 vertex at x=100,y=200: tx
						// from 85 to 145 and ty from 155 to 245.
						if(tx >= rect11[i].x-vertexWidth/2 && tx <= rect11[i].x+vertexWidth+vertexWidth/2 && ty >= rect11[i].y-vertexHeight-vertexHeight/2 && ty <= rect11[i].y+vertexHeight+vertexHeight/2) {
							audio.PlayOneShot(click);
							if(vib ==1)
								Handheld.Vibrate();
							currentVertex = i;
							vertex_bool[i] = true;
							isEndPoint = true;
							isReplay = true;
							start.x = rect11[i].x+lev2.vertexWidth;
							start.y = rect11[i].y+lev2.vertexHeight;
							currentPoint.x = rect11[i].x+lev2.vertexWidth;
							currentPoint.y = rect11[i].y+lev2.vertexHeight;
						}
					}					
			}
		} 
		else {
			for(int i = 0; i < AvailablePath.GetLength(0); i++) {
					if(MainScene.level1 == 51 || MainScene.level1 == 52)
					{
						if(tx >= rect11[i].x && tx <= rect11[i].x+vertexWidth && ty >= rect11[i].y && ty <= rect11[i].y+vertexHeight) {
							// A move counts only along an edge that has not been traced yet.
							// Zeroing both [a,b] and [b,a] treats the edge as undirected and stops
							// it from being used again.
							if(AvailablePath[currentVertex,i] == 1) {
								// Because the edge becomes 0 at once, the pointer resting on the
								// vertex in later passes does not count the move twice.
								AvailablePath[currentVertex,i] = 0;
								AvailablePath[i,currentVertex] = 0;
								audio.PlayOneShot(click);
								if(vib ==1) 
									Handheld.Vibrate();
								vertex_bool[i] = true;
								isReplay = true;
								// end is the vertex just reached and start is the vertex left, and
								// together they identify the segment to colour blue.
								currentPoint.x = end.x = rect11[i].x+lev2.vertexWidth;
								currentPoint.y = end.y = rect11[i].y+lev2.vertexHeight;
								start.x = rect11[currentVertex].x+lev2.vertexWidth;
								start.y = rect11[currentVertex].y+lev2.vertexHeight;
								// The stroke continues from the new vertex.
								currentVertex = i;
								// At level 100, isButton3 and LevelCom also select the overlay
								// that offers only replay and main menu.
								if(levelCompleted()) {
									if(MainScene.level1 < 100)
										GameComplete = true;
									else
									{
										GameComplete = true;
										isButton3 = true;
										LevelCom = true;
									}
								}
								for(int j = 0; j < pointA1.Length; ++j) {
									// A segment matches in either direction, since pointA1 and
									// pointB1 order need not follow the stroke's direction.
									if((start.x == pointA1[j].x && start.y == pointA1[j].y && end.x == pointB1[j].x && end.y == pointB1[j].y) || 
									(start.x == pointB1[j].x && start.y == pointB1[j].y && end.x == pointA1[j].x && end.y == pointA1[j].y)) {
										line_bool[j] = true;
									}
								}
							}
							
						}
						else 
						{
							// When the pointer is not over vertex i, a line is drawn from the
							// stroke's end to the pointer, showing the segment being dragged.
							move.x = tx;
							move.y = ty;
							if(!GameComplete && MouseUp ) {
								h1.DrawLine(currentPoint,move,Color.blue,thickness);
							}
							for(int j = 0; j < pointA1.Length; ++j) {
								if((start.x == pointA1[j].x && start.y == pointA1[j].y && end.x == pointB1[j].x && end.y == pointB1[j].y) || 
								(start.x == pointB1[j].x && start.y == pointB1[j].y && end.x == pointA1[j].x && end.y == pointA1[j].y)) {
									line_bool[j] = true;
								}
							}
						}
						
					}
					else
					{
						if(tx >= rect11[i].x-vertexWidth/2 && tx <= rect11[i].x+vertexWidth+vertexWidth/2 && ty >= rect11[i].y-vertexHeight-vertexHeight/2 && ty <= rect11[i].y+vertexHeight+vertexHeight/2) {
							if(AvailablePath[currentVertex,i] == 1) {
								AvailablePath[currentVertex,i] = 0;
								AvailablePath[i,currentVertex] = 0;
								audio.PlayOneShot(click);
								if(vib ==1) 
									Handheld.Vibrate();
								vertex_bool[i] = true;
								isReplay = true;
								currentPoint.x = end.x = rect11[i].x+lev2.vertexWidth;
								currentPoint.y = end.y = rect11[i].y+lev2.vertexHeight;
								start.x = rect11[currentVertex].x+lev2.vertexWidth;
								start.y = rect11[currentVertex].y+lev2.vertexHeight;
								currentVertex = i;
								if(levelCompleted()) {
									if(MainScene.level1 < 100)
										GameComplete = true;
									else
									{
										GameComplete = true;
										isButton3 = true;
										LevelCom = true;
									}
								}
								for(int j = 0; j < pointA1.Length; ++j) {
									if((start.x == pointA1[j].x && start.y == pointA1[j].y && end.x == pointB1[j].x && end.y == pointB1[j].y) || 
									(start.x == pointB1[j].x && start.y == pointB1[j].y && end.x == pointA1[j].x && end.y == pointA1[j].y)) {
										line_bool[j] = true;
									}
								}
							}
							
						}
						else 
						{
							move.x = tx;
							move.y = ty;
							if(!GameComplete && MouseUp) {
								h1.DrawLine(currentPoint,move,Color.blue,thickness);
							}
							for(int j = 0; j < pointA1.Length; ++j) {
								if((start.x == pointA1[j].x && start.y == pointA1[j].y && end.x == pointB1[j].x && end.y == pointB1[j].y) || 
								(start.x == pointB1[j].x && start.y == pointB1[j].y && end.x == pointA1[j].x && end.y == pointA1[j].y)) {
									line_bool[j] = true;
								}
							}
						}
					}

			}
		}
					
			// If Vertex Visited particular vertex then mark them
			for(int i = 0; i < AvailablePath.GetLength(0); i++) {
				// Visited vertices are drawn with point1_blue, the others with point1.
				if(!vertex_bool[i]) {
   					GUI.DrawTexture(rect11[i],point1);
				}
				else {
					GUI.DrawTexture(rect11[i],point1_blue);
				}
			}


					// The tap-to-start overlay stays until pressed. Levelcompl sets isButton, but
					// fetchLevelData, which follows it on replay and next level, clears it again.
					if(!isButton) {
							GUI.DrawTexture (new Rect (Screen.width*0.15f,
									   Screen.height*0.41f,
									   Screen.width*button_bg.width/480,
									   Screen.height*button_bg.height/800),button_bg);

							// The extra !ishint && !isinfo test means a press does nothing while
							// the hint or info overlay is open.
							if(GUI.Button (new Rect (Screen.width*0.19f,
								       Screen.height*0.44f,
								       Screen.width*tap[0].width/480,
								       Screen.height*tap[0].height/800),"",custom1.customStyles[3])&& !ishint && !isinfo) {
								isButton = true;
							}
						}

			// Apply custom Font to Label
			GUI.skin=null;
			// Switches to custom3 with myfont2 for the level title, then returns to custom1.
			GUI.skin=custom3;
			custom3.label.font=myfont2;
		 	GUI.DrawTexture (new Rect (Screen.width*0.22f,
			  	 Screen.height*0.0001f,
			  	 Screen.width*level_bg.width/480,
			  	 Screen.height*level_bg.height/800),level_bg);

		 	GUI.Label(new Rect(Screen.width*(0.33f), 0f,Screen.width*150/480,Screen.height*75/800), "Nivel "+MainScene.level1.ToString());

	GUI.skin=null;
			GUI.skin=custom1;



					// Hint button, decided by savehint. With 0 hints it plays free only if the
					// hint was already paid for on this level, otherwise it opens the hint/info
					// overlay. Counts from 1 to 999 pay one hint per level. 1000 plays without
					// paying. Other values do nothing.
					if(GUI.Button(new Rect (Screen.width*0.78f,
						  Screen.height*0.003f,
						  Screen.width*hint[0].width/480,
						  Screen.height*hint[0].height/800) , "" , custom1.customStyles[32])) {
						if(savehint==0)
						{
							if(dontusehintagain1[MainScene.level1-1]==0){
								 // The return ends this pass right away so the rest of the GUI
								 // redraws on the next one with the new flags.
								 if(!ishint ) { 
								 ishint = true; isinfo = true;
								 return;
								 } else if(ishint) { 
								     ishint = false; isinfo = false;
								     return;
								 }
							}
							else if(dontusehintagain1[MainScene.level1-1]==1){
								ishint=false;
								 Usehint();
								 hintPlaying = true;
							}
						}
						else if(savehint>0 && savehint<1000)
						{
							ishint=false;
							Usehint();
							hintPlaying = true;
							// Charges only the first use per level, then saves the new count and
							// flag.
							if(dontusehintagain1[MainScene.level1-1]==0){
							savehint-=1;
							dontusehintagain1[MainScene.level1-1]++;
							PlayerPrefsX.SetIntArray("dontusehintagain1",dontusehintagain1);
							PlayerPrefs.SetInt("counthint",savehint);
							// Also writes the remaining count to the ID10.txt files through
							// savestate.
							savestate(savehint.ToString(),10);
							}
						}
						else if(savehint==1000)
						{
							ishint=false;
							Usehint();
							hintPlaying = true;
						}
						
					}

	// Info button toggles the overlay that lists remaining hints and timer items.
	if(GUI.Button(new Rect (Screen.width*0.78f,
		  Screen.height*0.82f,
		  Screen.width*info[0].width/480,
		  Screen.height*info[0].height/800),"" , custom1.customStyles[31])) {
	
		if(!isinfo) {isinfo = true; return; }
		else if(isinfo) {isinfo = false; return; }

					}
	
	if (isButton2) {
	GUI.enabled=true;
			
			GUI.DrawTexture(new Rect(0,
							0,
							Screen.width,
							Screen.height),
					trans_bg);

			GUI.DrawTexture(new Rect(Screen.width*0.01f,
							 Screen.height*0.15f,
							 Screen.width*level_fail.width/480,
							 Screen.height*level_fail.height/800),level_fail);
			// Replay Dialog
			Matrix4x4 m1;
			// GUI.matrix is saved before the -15 degree rotation and restored afterwards, so the
			// rotation affects only this button.
			m1 = GUI.matrix;
			GUIUtility.RotateAroundPivot(-15f,new Vector2(Screen.width*0.76f+Screen.width*replay.width/480*0.5f,
							  Screen.height*0.45f+Screen.height*replay.height/800*0.5f));
			if(GUI.Button (new Rect (Screen.width*0.76f,
						 Screen.height*0.45f,
						 Screen.width*replay.width/480,
						 Screen.height*replay.height/800),"",custom1.customStyles[4])) {
							
							// Replay after a failure. It counts a level toward the full-screen ad
							// and sets isSkip and isShow so the reload check below fires.
							audio.Stop();
							JalvonixEngineData.temp_FullAds_Level ++;
							// "dontcall1" is cleared one level before the ad level is reached.
							if (JalvonixEngineData.temp_FullAds_Level == JalvonixEngineData.FullAds_Level -1) {
								PlayerPrefs.SetInt("dontcall1",0);
							}
							JalvonixEngineData.isSkip = 1;
							JalvonixEngineData.isShow = 2;
							wait_timer_counter();

							if(vib ==1)
								Handheld.Vibrate();
							// Reset restores the graph and marks, Levelcompl clears the round
							// flags, and fetchLevelData loads the level data again.
							Reset();
							Levelcompl();
							fetchLevelData();

							isButton2=false;
							fulladslevel=true;
						   }
				GUI.matrix = m1;

					//Main Menu
					Matrix4x4 m2;
					m2 = GUI.matrix;
					GUIUtility.RotateAroundPivot(-15f,new Vector2(main_menurect.x+main_menurect.width*0.5f,
									  main_menurect.y+main_menurect.height*0.5f));
					if (GUI.Button(main_menurect,"",custom1.customStyles[28])) {
						PlayerPrefs.SetInt("SubModeIndex",1);
						Application.LoadLevel("MainScene");
									
								}
							GUI.matrix = m2;
	}

	// Reloads the "level1" scene once isSkip is 1 and isShow is 2. The replay and next buttons set
	// both just before raising fulladslevel, unless the ad check near the end of OnGUI changes
	// them first. MainScene.level1 is static, so the level number survives the reload.
	if(fulladslevel)
	{
		if(JalvonixEngineData.isSkip == 1 && JalvonixEngineData.isShow == 2)
		{
		fulladslevel=false;
		Application.LoadLevel("level1");
		}
	}

	// Completion overlay for level 100: well_done with replay and main menu only.
	if(GameComplete && isButton3) {
	// While a prompt can show, the overlay's buttons stay disabled so the prompt is handled first.
	if(showPrompts == 1 && JalvonixEngineData.FileType == "1" || showPrompts == 2 || showPrompts == 3)
	{
		GUI.enabled = false;
	}
	else
	{
		GUI.enabled = true;
	}


			GUI.DrawTexture(new Rect(0,
							0,
							Screen.width,
							Screen.height),
					trans_bg);

			GUI.DrawTexture(new Rect(Screen.width*0.01f,
							 Screen.height*0.15f,
							 Screen.width*well_done.width/480,
							 Screen.height*well_done.height/800),well_done);
		
			Matrix4x4 m1;
			m1 = GUI.matrix;
			GUIUtility.RotateAroundPivot(-15f,new Vector2(Screen.width*0.76f+Screen.width*replay.width/480*0.5f,
							  Screen.height*0.45f+Screen.height*replay.height/800*0.5f));
			// Replay Dialog
			if(GUI.Button (new Rect (Screen.width*0.76f,
						 Screen.height*0.45f,
						 Screen.width*replay.width/480,
						 Screen.height*replay.height/800),"",custom1.customStyles[4])) {
							
							audio.Stop();
							JalvonixEngineData.temp_FullAds_Level ++;
							if (JalvonixEngineData.temp_FullAds_Level == JalvonixEngineData.FullAds_Level -1) {
								PlayerPrefs.SetInt("dontcall1",0);
							}
							JalvonixEngineData.isSkip = 1;
							JalvonixEngineData.isShow = 2;
							wait_timer_counter();
							if(vib ==1)
								Handheld.Vibrate();
							Reset();
							Levelcompl();
							fetchLevelData();
							fulladslevel=true;
						   }
				GUI.matrix = m1;

					// Main Menu
					Matrix4x4 m2;
					m2 = GUI.matrix;
					GUIUtility.RotateAroundPivot(-15f,new Vector2(main_menurect.x+main_menurect.width*0.5f,
									  main_menurect.y+main_menurect.height*0.5f));
					if (GUI.Button(main_menurect,"",custom1.customStyles[28])) {
						PlayerPrefs.SetInt("SubModeIndex",1);
						Application.LoadLevel("MainScene");
									
								}
							GUI.matrix = m2;
	}

	// Completion overlay for levels below 100: replay plus either next or unlock, depending on
	// nextLocked.
	if(GameComplete && !isButton3) {
	if(showPrompts == 1 && JalvonixEngineData.FileType == "1" || showPrompts == 2 || showPrompts == 3)
	{
		GUI.enabled = false;
	}
	else
	{
		GUI.enabled = true;
	}
	 
					
					GUI.DrawTexture(new Rect(0,
							0,
							Screen.width,
							Screen.height),
					trans_bg);
	// nextLocked means the next level is locked, so the unlock prompt replaces the well-done image.
	if(!nextLocked)
	{
			GUI.DrawTexture(new Rect(Screen.width*0.02f,
							 Screen.height*0.16f,
							 Screen.width*well_done.width/480,
							 Screen.height*well_done.height/800),well_done);
	}
	else
	{
		GUI.DrawTexture(new Rect(Screen.width*0.02f,
							 Screen.height*0.2f,
							 Screen.width*UnlockPrompt.width/480,
							 Screen.height*UnlockPrompt.height/800),UnlockPrompt);
	}
					//Main Menu
					Matrix4x4 m4;
					m4 = GUI.matrix;
					GUIUtility.RotateAroundPivot(-15f,new Vector2(main_menurect.x+main_menurect.width*0.5f,
									  main_menurect.y+main_menurect.height*0.5f));
					if (GUI.Button(main_menurect,"",custom1.customStyles[28])) {
						PlayerPrefs.SetInt("SubModeIndex",1);
						Application.LoadLevel("MainScene");
									
								}
							GUI.matrix = m4;
						Matrix4x4 m1;
						m1 = GUI.matrix;
										//Play Again
						GUIUtility.RotateAroundPivot(-15f,new Vector2(Screen.width*0.48f+Screen.width*replay.width/480*0.5f,
										  Screen.height*0.51f+Screen.height*replay.height/800*0.5f));
						// Play Again sits at a different position here than in the other overlays,
						// to make room for the next button.
						if (GUI.Button(new Rect (Screen.width*0.48f,
										 Screen.height*0.51f,
									 Screen.width*replay.width/480,
								 Screen.height*replay.height/800) , "" , custom1.customStyles[4])) { 
							audio.Stop();
							JalvonixEngineData.temp_FullAds_Level ++;
							if (JalvonixEngineData.temp_FullAds_Level == JalvonixEngineData.FullAds_Level -1) {
								PlayerPrefs.SetInt("dontcall1",0);
							}
							JalvonixEngineData.isSkip = 1;
							JalvonixEngineData.isShow = 2;
							wait_timer_counter();

							if(vib ==1)
								Handheld.Vibrate();
							Reset();
							Levelcompl();
							fetchLevelData();
							fulladslevel=true;
							}
					GUI.matrix = m1;
			Matrix4x4 m2;
					m2 = GUI.matrix;
					GUIUtility.RotateAroundPivot(-15f,new Vector2(Screen.width*0.72f+Screen.width*go_for_next.width/480*0.5f,
									  Screen.height*0.46f+Screen.height*go_for_next.height/800*0.5f));
							if(!nextLocked)
							{
								if (GUI.Button(new Rect (Screen.width*0.72f,
									 Screen.height*0.46f,
									 Screen.width*go_for_next.width/480,
								 Screen.height*go_for_next.height/800) , "" , custom1.customStyles[5])) {

									audio.Stop();
									JalvonixEngineData.temp_FullAds_Level ++;
									if (JalvonixEngineData.temp_FullAds_Level == JalvonixEngineData.FullAds_Level -1) {
										PlayerPrefs.SetInt("dontcall1",0);
									}
									JalvonixEngineData.isSkip = 1;
									JalvonixEngineData.isShow = 2;
									wait_timer_counter();

									ishint=false; isinfo=false;
									if(vib ==1)
										Handheld.Vibrate();
				
									// The level number rises before Levelcompl and fetchLevelData,
									// so the new level's data loads.
									MainScene.level1++;
				
									Levelcompl();
									fetchLevelData();

									fulladslevel=true;
									}
							}
							else
							{
								// When the next level is locked, the button resets this board and
								// opens the "InApp" scene.
								if (GUI.Button(new Rect (Screen.width*0.72f,
									 Screen.height*0.46f,
									 Screen.width*UnlockButton.width/480,
								 Screen.height*UnlockButton.height/800) , "" , custom1.customStyles[36])) {

									audio.Stop();
									if(vib ==1)
										Handheld.Vibrate();
				
									Reset();
									Levelcompl();
									fetchLevelData();

									Application.LoadLevel("InApp");
									}
							}
								GUI.matrix = m2;
	}						//info and hint shows when press
			// Overlay listing hint and timer counts, shown for both the hint and info buttons.
			if(ishint || isinfo) {
		GUI.enabled=true;	



		GUI.DrawTexture (new Rect (0, 
							0,
							Screen.width*trans_bg.width/480,
							Screen.height*trans_bg.height/800),
				trans_bg);
			
				
			GUI.DrawTexture (new Rect (Screen.width*0.1f,
							 Screen.height*0.32f,
							 Screen.width*summary.width/480,
							 Screen.height*summary.height/800)
							,summary);					
			
								
			
			    // Unlock button in the overlay opens the "InApp" scene.
			    if(GUI.Button(new Rect(Screen.width*0.3f,
							   Screen.height*0.58f,
							   Screen.width*unlock.width/480,
							   Screen.height*unlock.height/800), "" , custom1.customStyles[33])) {
								Application.LoadLevel("InApp");
			}
		
			// Each branch draws the index-0 texture with no number for a count equal to 1000, and
			// the index-1 texture with the number for any other count.
			if(PIDtimer==1000 && savehint!=1000)
			{
			GUI.DrawTexture (new Rect (Screen.width*0.12f,
						  Screen.height*0.42f,
						  Screen.width*stop_timer_ul[0].width/480,
						  Screen.height*stop_timer_ul[0].height/800) , stop_timer_ul[0]);
							 
			GUI.DrawTexture (new Rect (Screen.width*0.12f,
						  Screen.height*0.5f,
						  Screen.width*hints_left_ul[0].width/480,
						 Screen.height*hints_left_ul[0].height/800) , hints_left_ul[1]);
			
			
			// The label rects are fixed at 150x100 pixels and are not scaled with the screen.
			GUI.Label(new Rect(hintx, hinty,150,100), savehint.ToString());
			}
			else if(PIDtimer!=1000 && savehint==1000)
			{
				GUI.DrawTexture (new Rect (Screen.width*0.12f,
						  Screen.height*0.42f,
						  Screen.width*stop_timer_ul[0].width/480,
						  Screen.height*stop_timer_ul[0].height/800) , stop_timer_ul[1]);
							 
			GUI.DrawTexture (new Rect (Screen.width*0.12f,
						  Screen.height*0.5f,
						  Screen.width*hints_left_ul[0].width/480,
						 Screen.height*hints_left_ul[0].height/800) , hints_left_ul[0]);
			
			GUI.Label(new Rect(hintx, timey,150,100), PIDtimer.ToString());
			}
			else if(PIDtimer==1000 && savehint==1000)
			{
				GUI.DrawTexture (new Rect (Screen.width*0.12f,
						  Screen.height*0.42f,
						  Screen.width*stop_timer_ul[0].width/480,
						  Screen.height*stop_timer_ul[0].height/800) , stop_timer_ul[0]);
							 
			GUI.DrawTexture (new Rect (Screen.width*0.12f,
						  Screen.height*0.5f,
						  Screen.width*hints_left_ul[0].width/480,
						 Screen.height*hints_left_ul[0].height/800) , hints_left_ul[0]);
			}
			else if((PIDtimer!=0 || PIDtimer==0) && (savehint!=0 || savehint==0))
			{
				// This condition holds for any values, so it acts as the else case and shows both
				// counts as numbers.
				GUI.DrawTexture (new Rect (Screen.width*0.12f,
						  Screen.height*0.42f,
						  Screen.width*stop_timer_ul[0].width/480,
						  Screen.height*stop_timer_ul[0].height/800) , stop_timer_ul[1]);
			GUI.Label(new Rect(hintx, timey,150,100), PIDtimer.ToString());
							 
			GUI.DrawTexture (new Rect (Screen.width*0.12f,
						  Screen.height*0.5f,
						  Screen.width*hints_left_ul[0].width/480,
						 Screen.height*hints_left_ul[0].height/800) , hints_left_ul[1]);
			GUI.Label(new Rect(hintx, hinty,150,100), savehint.ToString());
		
			}
			}

				// A second info button is drawn enabled on top of the overlay so it can close it.
				// It clears both flags together.
				if((ishint || isinfo) )
				{
					if(!GameComplete && !isButton2)
					{
						GUI.enabled=true;
						if(GUI.Button(new Rect (Screen.width*0.78f,
							  Screen.height*0.82f,
							  Screen.width*info[0].width/480,
							  Screen.height*info[0].height/800),"" , custom1.customStyles[31])) {
	
							if(!isinfo) {isinfo = true; ishint = true; return; }
							else if(isinfo) {isinfo = false; ishint = false; return; }
				}
			}
		
			}

			// Reset back Custom font - Since same font using in all case
			custom1.label.font=myfont;
			// Clears the skin so later ad and prompt GUI code starts from Unity's default skin.
			GUI.skin=null;

				if(JalvonixEngineData.showFullAds == 1) {
		// When the ad level counter reaches FullAds_Level, the ad becomes active: isShow 3 and
		// isSkip 0.
		if(JalvonixEngineData.FullAds_Level!=0 && JalvonixEngineData.temp_FullAds_Level == JalvonixEngineData.FullAds_Level &&  JalvonixEngineData.isShow == 2) {
			JalvonixEngineData.isShow = 3;
			JalvonixEngineData.isSkip = 0;
		}
				 
			if (JalvonixEngineData.isSkip == 0 && JalvonixEngineData.isShow == 3 && JalvonixEngineData.temp_FullAds_LevelTime <= JalvonixEngineData.FullAds_LevelTime) {
				// The showPrompts test is true for every value, so the ad is drawn whenever the
				// checks above allow it.
				if(showPrompts != 1 || showPrompts != 2 || showPrompts != 3)
				{
			JalvonixEngineData.ongui();
				}
			}
	}


				// These are drawn last so the footer, prompts and wait timer appear above the
				// board and overlays.
				ServerAds.footer_ongui();
				promptgui();
				show_wait_timer_gui();

}

/// <summary>
/// Counts replay and next presses toward the wait timer. Example with WaitTimer_Counter 3: the
/// third press raises the count to 3 and sets showWaitTimerValue, which blocks Escape and disables
/// controls until the counter changes elsewhere.
/// </summary>
void wait_timer_counter(){
		    if(JalvonixEngineData.showWaitTimer == 1) {

				if(JalvonixEngineData.temp_WaitTimer_Counter < JalvonixEngineData.WaitTimer_Counter)
				{
					JalvonixEngineData.temp_WaitTimer_Counter++;
					JalvonixEngineData.isSkip = 1;
					JalvonixEngineData.isShow = 2;
				}

				if(JalvonixEngineData.isShow != 3 && JalvonixEngineData.temp_WaitTimer_Counter == JalvonixEngineData.WaitTimer_Counter && JalvonixEngineData.WaitTimer_Counter != 0)
				{
					if(showPrompts != 1 || showPrompts != 2 || showPrompts != 3)
				{
						JalvonixEngineData.isSkip = 1;
						JalvonixEngineData.isShow = 2;
						JalvonixEngineData.showWaitTimerValue = true;
				}
				}
				}
}

void show_wait_timer_gui(){
			// The wait timer is drawn only after the counter has reached its limit and while no ad
			// is active.
			if(JalvonixEngineData.showWaitTimer == 1 && JalvonixEngineData.WaitTimer_Counter != 0 && JalvonixEngineData.temp_WaitTimer_Counter == JalvonixEngineData.WaitTimer_Counter && JalvonixEngineData.isShow == 2)
			{
				if(showPrompts != 1 || showPrompts != 2 || showPrompts != 3)
				{
					if(JalvonixEngineData.isShow != 3)
					{
						JalvonixEngineData.wait_timer_gui();
					}
				}
			}
}

/// <summary>
/// Restores the board for another try: clears vertex and segment marks, sets coordinates to -100
/// and copies the graph back from lev2. It leaves the overlay flags, isReplay and hint progress
/// alone, so callers pair it with Levelcompl when they need those cleared.
/// </summary>
public void Reset() {
	GameComplete = false;
	LevelCom = false;
	for(int i=0; i < vertex_bool.Length; i++) {
		vertex_bool[i] = false;
	}
	
	for(int i=0; i < line_bool.Length; i++) {
		line_bool[i] = false;
		hint_bool[i] = false;
	}
	// isEndPoint false means the next touch chooses a new starting vertex.
	isEndPoint = false;
	currentVertex = 0;
	// -100 keeps the pointer and endpoints off the board until new input arrives.
	tx = -100;
	ty = -100;
	MouseUp = false;
	
	currentPoint.x = -100;
	currentPoint.y = -100;
	start.x = -100;
	start.y = -100;
	move.x = -100; 
	move.y = -100;
	end.x = -100; 
	end.y = -100;
	// Assumes lev2 still holds this level's data, which fetchLevelData loaded.
	for(int i = 0; i < AvailablePath.GetLength(0); i++) 
	{
		for(int j=0; j<AvailablePath.GetLength(1); ++j) 
		{
			AvailablePath[i,j] = lev2.AvailablePath[i,j];
		}
	}
}


/// <summary>
/// This clears the round state for a new attempt. It sets isButton (the tap overlay dismissed) and
/// restarts hint playback from step 0.
/// </summary>
public void Levelcompl() {
	// Levelcompl does not touch the vertex and segment marks or AvailablePath; Reset does that.
	GameComplete = false;
	LevelCom = false;
	isButton2 = false;
	isReplay = false;
	isEndPoint = false;
	currentVertex = 0;
	tx = -100;
	ty = -100;
	MouseUp = false;

	currentPoint.x = -100;
	currentPoint.y = -100;
	start.x = -100;
	start.y = -100;
	move.x = -100; 
	move.y = -100;
	end.x = -100; 
	end.y = -100;
	
	isButton = true;
	isButton3 = false;
	hintStep=0;
	hintPlaying=false;
}

/// <summary>
/// isReplay is cleared so the next mouse release does not open the fail dialog again.
/// </summary>
void getReplayDialog() {
	audio.PlayOneShot(lose);
	isReplay = false;
	isButton2 = true;
}

/// <summary>
/// Called from OnGUI when the level is complete and isButton3 is set; the body is empty, so that
/// call has no effect.
/// </summary>
void getWellDoneReplay() {
}

/// <summary>
/// Clears earlier hint marks and restarts playback from the first entry of hintPath.
/// </summary>
void Usehint() {
	for(int i = 0; i < hint_bool.Length; ++i) {
		hint_bool[i] = false;
	}
	hintStep=0;
	hintPlaying=true;
}



/// <summary>
/// Calls the level2 loader for MainScene.level1 from 1 to 100. Any other value leaves lev2
/// unchanged.
/// </summary>
void handleLevelMenu() {
	// Forces a garbage collection before each level's data is built.
	GC.Collect();
	if(MainScene.level1 == 1) {
		lev2.getLevelOneData();
	}else if(MainScene.level1 == 2) {
		lev2.getLevelTwoData();
	}else if(MainScene.level1 == 3) {
		lev2.getLevelThreeData();
	}else if(MainScene.level1 == 4) {
		lev2.getLevelFourData();
	}else if(MainScene.level1 == 5) {
		lev2.getLevelFiveData();
	}else if(MainScene.level1 == 6) {
		lev2.getLevelSixData();
	}else if(MainScene.level1 == 7) {
		lev2.getLevelSevenData();
	}else if(MainScene.level1 == 8) {
		lev2.getLevelEightData();
	}else if(MainScene.level1 == 9) {
		lev2.getLevelNineData();
	}
	else if(MainScene.level1 == 10) {
		lev2.getLevelTenData();
	}else if(MainScene.level1 == 11) {
		lev2.getLevelElevenData();
	}else if(MainScene.level1 == 12) {
		lev2.getLevelTwelveData();
	}else if(MainScene.level1 == 13) {
		lev2.getLevelThirteenData();
	}else if(MainScene.level1 == 14) {
		lev2.getLevelFourteenData();
	}else if(MainScene.level1 == 15) {
		lev2.getLevelFifteenData();
	}else if(MainScene.level1 == 16) {
		lev2.getLevelSixteenData();
	}else if(MainScene.level1 == 17) {
		lev2.getLevelSeventeenData();
	}else if(MainScene.level1 == 18) {
		lev2.getLevelEighteenData();
	}else if(MainScene.level1 == 19) {
		lev2.getLevelNineteenData();
	}else if(MainScene.level1 == 20) {
		lev2.getLevelTwentyData();
	}else if(MainScene.level1 == 21) {
		lev2.getLevelTwentyOneData();
	}else if(MainScene.level1 == 22) {
		lev2.getLevelTwentyTwoData();
	}else if(MainScene.level1 == 23) {
		lev2.getLevelTwentyThreeData();
	}else if(MainScene.level1 == 24) {
		lev2.getLevelTwentyFourData();
	}else if(MainScene.level1 == 25) {
		lev2.getLevelTwentyFiveData();
	}else if(MainScene.level1 == 26) {
		lev2.getLevelTwentySixData();
	}else if(MainScene.level1 == 27) {
		lev2.getLevelTwentySevenData();
	}else if(MainScene.level1 == 28) {
		lev2.getLevelTwentyEightData();
	}else if(MainScene.level1 == 29) {
		lev2.getLevelTwentyNineData();
	}else if(MainScene.level1 == 30) {
		lev2.getLevelThirtyData();
	}else if(MainScene.level1 == 31) {
		lev2.getLevelThirtyOneData();
	}else if(MainScene.level1 == 32) {
		lev2.getLevelThirtyTwoData();
	}else if(MainScene.level1 == 33) {
		lev2.getLevelThirtyThreeData();
	}else if(MainScene.level1 == 34) {
		lev2.getLevelThirtyFourData();
	}else if(MainScene.level1 == 35) {
		lev2.getLevelThirtyFiveData();
	}else if(MainScene.level1 == 36) {
		lev2.getLevelThirtySixData();
	}else if(MainScene.level1 == 37) {
		lev2.getLevelThirtySevenData();
	}else if(MainScene.level1 == 38) {
		lev2.getLevelThirtyEightData();
	}else if(MainScene.level1 == 39) {
		lev2.getLevelThirtyNineData();
	}else if(MainScene.level1 == 40) {
		lev2.getLevelFortyData();
	}else if(MainScene.level1 == 41) {
		lev2.getLevelFortyOneData();
	}else if(MainScene.level1 == 42) {
		lev2.getLevelFortyTwoData();
	}else if(MainScene.level1 == 43) {
		lev2.getLevelFortyThreeData();
	}else if(MainScene.level1 == 44) {
		lev2.getLevelFortyFourData();
	}else if(MainScene.level1 == 45) {
		lev2.getLevelFortyFiveData();
	}else if(MainScene.level1 == 46) {
		lev2.getLevelFortySixData();
	}else if(MainScene.level1 == 47) {
		lev2.getLevelFortySevenData();
	}else if(MainScene.level1 == 48) {
		lev2.getLevelFortyEightData();
	}else if(MainScene.level1 == 49) {
		lev2.getLevelFortyNineData();
	}else if(MainScene.level1 == 50) {
		lev2.getLevelFiftyData();
	}
	else if(MainScene.level1 == 51) {
		lev2.getLevelFiftyOneData();
	}else if(MainScene.level1 == 52) {
		lev2.getLevelFiftyTwoData();
	}else if(MainScene.level1 == 53) {
		lev2.getLevelFiftyThreeData();
	}else if(MainScene.level1 == 54) {
		lev2.getLevelFiftyFourData();
	}else if(MainScene.level1 == 55) {
		lev2.getLevelFiftyFiveData();
	}else if(MainScene.level1 == 56) {
		lev2.getLevelFiftySixData();
	}else if(MainScene.level1 == 57) {
		lev2.getLevelFiftySevenData();
	}else if(MainScene.level1 == 58) {
		lev2.getLevelFiftyEightData();
	}else if(MainScene.level1 == 59) {
		lev2.getLevelFiftyNineData();
	}else if(MainScene.level1 == 60) {
		lev2.getLevelSixtyData();
	}else if(MainScene.level1 == 61) {
		lev2.getLevelSixtyOneData();
	}else if(MainScene.level1 == 62) {
		lev2.getLevelSixtyTwoData();
	}else if(MainScene.level1 == 63) {
		lev2.getLevelSixtyThreeData();
	}else if(MainScene.level1 == 64) {
		lev2.getLevelSixtyFourData();
	}else if(MainScene.level1 == 65) {
		lev2.getLevelSixtyFiveData();
	}else if(MainScene.level1 == 66) {
		lev2.getLevelSixtySixData();
	}else if(MainScene.level1 == 67) {
		lev2.getLevelSixtySevenData();
	}else if(MainScene.level1 == 68) {
		lev2.getLevelSixtyEightData();
	}else if(MainScene.level1 == 69) {
		lev2.getLevelSixtyNineData();
	}else if(MainScene.level1 == 70) {
		lev2.getLevelSeventyData();
	}else if(MainScene.level1 == 71) {
		lev2.getLevelSeventyOneData();
	}else if(MainScene.level1 == 72) {
		lev2.getLevelSeventyTwoData();
	}else if(MainScene.level1 == 73) {
		lev2.getLevelSeventyThreeData();
	}else if(MainScene.level1 == 74) {
		lev2.getLevelSeventyFourData();
	}else if(MainScene.level1 == 75) {
		lev2.getLevelSeventyFiveData();
	}else if(MainScene.level1 == 76) {
		lev2.getLevelSeventySixData();
	}else if(MainScene.level1 == 77) {
		lev2.getLevelSeventySevenData();
	}else if(MainScene.level1 == 78) {
		lev2.getLevelSeventyEightData();
	}else if(MainScene.level1 == 79) {
		lev2.getLevelSeventyNineData();
	}else if(MainScene.level1 == 80) {
		lev2.getLevelEightyData();
	}else if(MainScene.level1 == 81) {
		lev2.getLevelEightyOneData();
	}else if(MainScene.level1 == 82) {
		lev2.getLevelEightyTwoData();
	}else if(MainScene.level1 == 83) {
		lev2.getLevelEightyThreeData();
	}else if(MainScene.level1 == 84) {
		lev2.getLevelEightyFourData();
	}else if(MainScene.level1 == 85) {
		lev2.getLevelEightyFiveData();
	}else if(MainScene.level1 == 86) {
		lev2.getLevelEightySixData();
	}else if(MainScene.level1 == 87) {
		lev2.getLevelEightySevenData();
	}else if(MainScene.level1 == 88) {
		lev2.getLevelEightyEightData();
	}else if(MainScene.level1 == 89) {
		lev2.getLevelEightyNineData();
	}else if(MainScene.level1 == 90) {
		lev2.getLevelNinetyData();
	}else if(MainScene.level1 == 91) {
		lev2.getLevelNinetyOneData();
	}else if(MainScene.level1 == 92) {
		lev2.getLevelNinetyTwoData();
	}else if(MainScene.level1 == 93) {
		lev2.getLevelNinetyThreeData();
	}else if(MainScene.level1 == 94) {
		lev2.getLevelNinetyFourData();
	}else if(MainScene.level1 == 95) {
		lev2.getLevelNinetyFiveData();
	}else if(MainScene.level1 == 96) {
		lev2.getLevelNinetySixData();
	}else if(MainScene.level1 == 97) {
		lev2.getLevelNinetySevenData();
	}else if(MainScene.level1 == 98) {
		lev2.getLevelNinetyEightData();
	}else if(MainScene.level1 == 99) {
		lev2.getLevelNinetyNineData();
	}else if(MainScene.level1 == 100) {
		lev2.getLevelHundredData();
	}
}

void OnDestroy()
{
	// Clears round and board state, then frees unused assets and memory when the scene is torn
	// down.
	Levelcompl();
	Reset();

		Resources.UnloadUnusedAssets();
		System.GC.Collect();
}

/// <summary>
/// Runs on every OnGUI pass and reads the prompt flags from PlayerPrefs again each time, so a
/// change made by a prompt takes effect on the next pass.
/// </summary>
void promptgui()
{
	if(PlayerPrefs.HasKey("ShowPromptOnce"))
	{
		showPrompts = PlayerPrefs.GetInt("ShowPromptOnce");
	}

	if(PlayerPrefs.HasKey("BuyPromptshowOnce"))
	{
		BuyPromptshowOnce = PlayerPrefs.GetInt("BuyPromptshowOnce");
	}

	if(PlayerPrefs.HasKey("RevPromptshowOnce"))
	{
		RevPromptshowOnce = PlayerPrefs.GetInt("RevPromptshowOnce");
	}

	if(PlayerPrefs.HasKey("MorePromptshowOnce"))
	{
		MorePromptshowOnce = PlayerPrefs.GetInt("MorePromptshowOnce");
	}

	// Each prompt appears only after completion, when the player has not opted out and it has not
	// been shown before. The buy prompt also needs FileType "1".
	if(showPrompts == 1 && GameComplete && BuypromptnotShow == 0 && BuyPromptshowOnce == 0 && JalvonixEngineData.FileType == "1")
	{
		// Keeps the ad state at isSkip 1 and isShow 2 while a prompt is showing.
		JalvonixEngineData.isSkip = 1;
		JalvonixEngineData.isShow = 2;
		obj_Allprompt.Buy_ongui();
	}

	if(showPrompts == 2 && GameComplete && RevpromptnotShow == 0 && RevPromptshowOnce == 0)
	{
		JalvonixEngineData.isSkip = 1;
		JalvonixEngineData.isShow = 2;
		obj_Allprompt.ReviewApp_ongui();
	}

	if(showPrompts == 3 && GameComplete && MorepromptnotShow == 0 && MorePromptshowOnce == 0)
	{
		JalvonixEngineData.isSkip = 1;
		JalvonixEngineData.isShow = 2;
		obj_Allprompt.MoreApp_ongui();
	}
}

/// <summary>
/// Run once from Start. It applies opt-outs and prepares the AllPrompts object for the chosen
/// prompt.
/// </summary>
void promptstart()
{
	if(PlayerPrefs.HasKey("ShowPromptOnce"))
	{
		showPrompts = PlayerPrefs.GetInt("ShowPromptOnce");
	}

	if(PlayerPrefs.HasKey("BuyPromptNotShow"))
	{
		BuypromptnotShow = PlayerPrefs.GetInt("BuyPromptNotShow");
	}

	if(PlayerPrefs.HasKey("RevpromptnotShow"))
	{
		RevpromptnotShow = PlayerPrefs.GetInt("RevpromptnotShow");
	}

	if(PlayerPrefs.HasKey("MorepromptnotShow"))
	{
		MorepromptnotShow = PlayerPrefs.GetInt("MorepromptnotShow");
	}

	// An opt-out sets mode 4 and stores it, so that prompt is never offered again.
	if(showPrompts == 1 && PlayerPrefs.HasKey("BuyPromptNotShow") && PlayerPrefs.GetInt("BuyPromptNotShow") == 1)
	{
		showPrompts = 4;
		print("BuyPromptNotShow....."+showPrompts);
		PlayerPrefs.SetInt("ShowPromptOnce",4);
	}

	if(showPrompts == 2 && PlayerPrefs.HasKey("RevpromptnotShow") && PlayerPrefs.GetInt("RevpromptnotShow") == 1)
	{
		print("RevpromptnotShow....."+showPrompts);
		showPrompts = 4;
		PlayerPrefs.SetInt("ShowPromptOnce",4);
	}

	if(showPrompts == 3 && PlayerPrefs.HasKey("MorepromptnotShow") && PlayerPrefs.GetInt("MorepromptnotShow") == 1)
	{
		print("MorepromptnotShow....."+showPrompts);
		showPrompts = 4;
		PlayerPrefs.SetInt("ShowPromptOnce",4);
	}

	if(showPrompts == 1 || showPrompts == 2 || showPrompts == 3)
	{
		// The prompt object exists only for modes 1 to 3, the same modes that promptgui uses it
		// for.
		obj_Allprompt = new AllPrompts();
	}

	if(showPrompts == 1 && JalvonixEngineData.FileType == "1")
	{
		obj_Allprompt.buyApp_Start();
	}
	else if(showPrompts == 2)
	{
		obj_Allprompt.ReviewApp_Start();
	}
	else if(showPrompts == 3)
	{
		obj_Allprompt.MoreApp_Start();
	}
}

/// <summary>
/// Writes the same value to two places: the persistent data folder and the temporary cache folder.
/// </summary>
void savestate(string ID,int sv)
{
 writeFile(Application.persistentDataPath, ID, sv);
   writeFile(Application.temporaryCachePath, ID, sv); 
}

/// <summary>
/// Writes output as one line to ID&lt;save&gt;.txt in dirPath, for save values 0 to 11. It returns
/// "path empty" for a null or empty path, and "done" otherwise, including for save codes that write
/// nothing.
/// </summary>
string writeFile(string dirPath, string output,int save) {
        string ret = string.Empty;

        if (dirPath != null && dirPath.Length > 0)
        {
            if(save == 0)
			{
            if (File.Exists(dirPath+ "/ID0.txt"))
			{
				File.Delete(dirPath+ "/ID0.txt");
			}
            // File.CreateText creates the file or overwrites it if it already exists.
            StreamWriter sw = File.CreateText(dirPath + "/ID0.txt");
            sw.WriteLine(output);
            sw.Close();
			}
			else if(save == 1)
			{
			StreamWriter sw = File.CreateText(dirPath + "/ID1.txt");
            sw.WriteLine(output);
            sw.Close();
			}
			else if(save == 2)
			{
			StreamWriter sw = File.CreateText(dirPath + "/ID2.txt");
            sw.WriteLine(output);
            sw.Close();
			}
			else if(save == 3)
			{
			StreamWriter sw = File.CreateText(dirPath + "/ID3.txt");
            sw.WriteLine(output);
            sw.Close();
			}
			else if(save == 4)
			{
			StreamWriter sw = File.CreateText(dirPath + "/ID4.txt");
            sw.WriteLine(output);
            sw.Close();
			}
			else if(save == 5)
			{
			StreamWriter sw = File.CreateText(dirPath + "/ID5.txt");
            sw.WriteLine(output);
            sw.Close();
			}
			else if(save == 6)
			{
			StreamWriter sw = File.CreateText(dirPath + "/ID6.txt");
            sw.WriteLine(output);
            sw.Close();
			}
			else if(save == 7)
			{
			StreamWriter sw = File.CreateText(dirPath + "/ID7.txt");
            sw.WriteLine(output);
            sw.Close();
			}
			else if(save == 8)
			{
			StreamWriter sw = File.CreateText(dirPath + "/ID8.txt");
            sw.WriteLine(output);
            sw.Close();
			}
			else if(save == 9)
			{
			StreamWriter sw = File.CreateText(dirPath + "/ID9.txt");
            sw.WriteLine(output);
            sw.Close();
			}
			else if(save == 10)
			{
				if (File.Exists(dirPath+ "/ID10.txt"))
			{
				File.Delete(dirPath+ "/ID10.txt");
			}
			StreamWriter sw = File.CreateText(dirPath + "/ID10.txt");
            sw.WriteLine(output);
            sw.Close();
			}
			 else if(save == 11)
			{
				if (File.Exists(dirPath+ "/ID11.txt"))
			{
				File.Delete(dirPath+ "/ID11.txt");
			}
			StreamWriter sw = File.CreateText(dirPath + "/ID11.txt");
            sw.WriteLine(output);
            sw.Close();
			}
            ret = "done";
        }
        else
        {
            ret = "path empty";
        }
        return ret; 
    }

}
