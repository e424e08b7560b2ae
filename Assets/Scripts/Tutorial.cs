/*
 * Runs an on-screen tutorial for one of six game modes: the saved "SubModeIndex" picks a shape,
 * and a hand sprite and blue strokes animate tracing it while the player watches. Start lays out
 * the shape's markers and grey edges in screen pixels and picks fonts, stroke widths and animation
 * speeds for the screen width. After a short delay Update starts moving the stroke ends toward
 * their targets with Mathf.MoveTowards. Each exact arrival lights a marker in vertex_bool, and
 * those flags decide which stroke moves next. OnGUI redraws everything each frame from that shared
 * state, and once the last stroke lands it offers a button that loads the mode's real scene.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using System;

public class Tutorial : MonoBehaviour
{

		/// <summary>
		/// Marks which markers are drawn blue; the per-mode Update methods also read these flags as
		/// stage markers, so setting one out of order changes which stroke animates next. Sized to
		/// rect11.Length by each setup method.
		/// </summary>
		private bool[] vertex_bool;
		private int[,] AvailablePath;

		/// <summary>
		/// Mode number 1–6, overwritten from PlayerPrefs in Start; modes 1–2, 3–4 and 5–6 share a
		/// shape and animation and differ only in what OnGUI draws.
		/// </summary>
		private int submodeindex = 1;
		/// <summary>
		/// Marker rectangles, one per vertex, each offset by half its size so it is centred on the
		/// vertex point.
		/// </summary>
		private Rect[] rect11;
		public Texture point1;
		public Texture point1_blue;
		public Texture bg1;
		public Texture background;
		public Texture back_button;
		public Texture2D grey_point;
		/// <summary>
		/// Seconds left on the countdown shown by the timed modes; decremented once a second by
		/// wait.
		/// </summary>
		private int timer = 30;

		/// <summary>
		/// Paired endpoints of the grey edges: edge i runs from pointA1[i] to pointB1[i], and the
		/// animation uses the same points as stroke starts and targets.
		/// </summary>
		private Vector2[] pointA1;
		private Vector2[] pointB1;
		public Texture info;
		public Texture hint;
		/// <summary>
		/// Half of a marker's width and height, scaled from a 30-pixel marker on a 480x800 layout.
		/// </summary>
		private float vertexWidth;
		private float vertexHeight;

		public Texture level_bg;
		/// <summary>
		/// Widths passed to h1.DrawLine for the blue strokes (thickness) and the grey edges
		/// (texturethickness); checkResolution replaces both.
		/// </summary>
		private int thickness = 12;
		private int texturethickness = 30;
		private help h1;

		public Texture hand;
		/// <summary>
		/// Top-left corner of the hand sprite in GUI pixels, moved along with the stroke being
		/// drawn.
		/// </summary>
		private float handY;
		private float handX;
		private float hand3;
		private float hand4;
		private float line1;
		private float line2;
		private float line3;
		private float line4;
		private float line5;
		private float line6;

		public GUISkin custom3;
		public GUISkin custom1;
		private Font myfont2;
		private Font myfont;
		public Texture button_bg;
		public Texture tap;
		/// <summary>
		/// Set half a second after Start or by the tap button; Update runs no animation and OnGUI
		/// shows no hand until it is true.
		/// </summary>
		private bool tutstart;
		/// <summary>
		/// Set by the Update methods when the last stroke reaches its target; it freezes the
		/// countdown, hides the instruction text and shows the well-done panel.
		/// </summary>
		private bool tutcomplete;
		public Texture[] timer_bg;
		private int changeindex;
		public Texture2D well_done;
		public Texture2D go_for_next;
		private Texture figure;
		private int[] lineColor;
		public Texture trans_bg;
		/// <summary>
		/// MoveTowards step sizes in pixels per second, set by checkResolution.
		/// </summary>
		private float speed1;
		private float speed2;
		private float speed3;

		// Use this for initialization
		void Start ()
		{
				// Without a saved key the default mode 1 is kept.
				if (PlayerPrefs.HasKey ("SubModeIndex")) {
						submodeindex = PlayerPrefs.GetInt ("SubModeIndex");
				}

				h1 = new help ();

				// submodeindex must be read before both calls, since each branches on it; a value
				// outside 1–6 leaves the geometry unset and all per-mode dispatchers then do
				// nothing.
				fetchstartmodewise ();
				checkResolution ();
				StartCoroutine ("tutostart");
		}

		/// <summary>
		/// Waits 0.5 s, then allows the animation and starts the once-a-second countdown.
		/// </summary>
		private IEnumerator tutostart ()
		{
				yield return new WaitForSeconds (0.5f);
				tutstart = true;
				StopCoroutine ("tutostart");
				StartCoroutine ("wait");
		}
		/// <summary>
		/// Picks fonts, strokes and speeds by screen width; every width falls into exactly one
		/// branch. Example: a 480-wide screen takes the second branch, speed3 = 280, so the first
		/// warm-up stroke of about 267 pixels takes roughly a second.
		/// </summary>
		private void checkResolution ()
		{
				if (Screen.width < 400) {//240
						myfont = Resources.Load ("ufonts.com_kraboudja")as Font;
						myfont2 = Resources.Load ("ufonts.com_kraboudja 2")as Font;
						// On the narrowest and the 500–699 screens the shape modes 5–6 get half
						// the speeds of modes 1–4.
						if (submodeindex >= 1 && submodeindex <= 4) {
								speed1 = 204;
								speed2 = 270;
								speed3 = 280;
						} else {
								speed1 = 102;
								speed2 = 135;
								speed3 = 140;
						}
						thickness = 8;
						texturethickness = 28;
				} else if (Screen.width >= 400 && Screen.width < 500) {// 480x800
						myfont = Resources.Load ("ufonts.com_kraboudja 6")as Font;
						myfont2 = Resources.Load ("ufonts.com_kraboudja 6")as Font;
						speed1 = 240;
						speed2 = 282;
						speed3 = 280;
						thickness = 12;
						texturethickness = 30;
				} else if (Screen.width >= 500 && Screen.width < 700) {
						myfont = Resources.Load ("ufonts.com_kraboudja 10")as Font;
						myfont2 = Resources.Load ("ufonts.com_kraboudja 6")as Font;
						if (submodeindex >= 1 && submodeindex <= 4) {
								speed1 = 340;
								speed2 = 400;
								speed3 = 560;
						} else {
								speed1 = 180;
								speed2 = 190;
								speed3 = 280;
						}
						thickness = 12;
						texturethickness = 30;
				} else if (Screen.width >= 700) {// 1024x600
						myfont = Resources.Load ("ufonts.com_kraboudja 4")as Font;
						myfont2 = Resources.Load ("ufonts.com_kraboudja 6")as Font;
						speed1 = 410;
						speed2 = 504;
						speed3 = 300;
						thickness = 12;
						texturethickness = 30;
				}
		}

		/// <summary>
		/// Builds the shape for the current mode; modes sharing a shape share a setup method.
		/// </summary>
		private void fetchstartmodewise ()
		{
				if (submodeindex == 1) {
						warmupstart ();
				} else if (submodeindex == 2) {
						warmupstart ();
				} else if (submodeindex == 3) {
						dottodotstart ();
				} else if (submodeindex == 4) {
						dottodotstart ();
				} else if (submodeindex == 5) {
						doubletroublestart ();
				} else if (submodeindex == 6) {
						doubletroublestart ();
				}

		}

		/// <summary>
		/// Lays out five markers: two on the top row, one at the centre and two on the bottom row.
		/// Integer division truncates first; on 480x800 the centres are (80,266), (400,266),
		/// (240,400), (80,533) and (400,533), and marker 0's rect is (65,251,30,30).
		/// </summary>
		private void warmupstart ()
		{
				vertexWidth = Screen.width * 30 / 2 / 480f;
				vertexHeight = Screen.height * 30 / 2 / 800f;

				rect11 = new Rect[5];
				rect11 [0] = new Rect (Screen.width / 6 - vertexWidth, Screen.height / 3 - vertexHeight, Screen.width * 30 / 480f, Screen.height * 30 / 800f);
				rect11 [1] = new Rect (Screen.width / 2 + (Screen.width / 2 - Screen.width / 6) - vertexWidth, Screen.height / 3 - vertexHeight, Screen.width * 30 / 480f, Screen.height * 30 / 800f);
				rect11 [2] = new Rect (Screen.width / 2 - vertexWidth, Screen.height / 2 - vertexHeight, Screen.width * 30 / 480f, Screen.height * 30 / 800f);
				rect11 [3] = new Rect (Screen.width / 6 - vertexWidth, Screen.height / 2 + Screen.height / 6 - vertexHeight, Screen.width * 30 / 480f, Screen.height * 30 / 800f);
				rect11 [4] = new Rect (Screen.width / 2 + (Screen.width / 2 - Screen.width / 6) - vertexWidth, Screen.height / 2 + Screen.height / 6 - vertexHeight, Screen.width * 30 / 480f, Screen.height * 30 / 800f);

				// Six grey edges: each top marker to the centre, the centre to each bottom marker,
				// and the left and right verticals (edges 4 and 5).
				pointA1 = new Vector2[6];
				pointA1 [0] = new Vector2 (Screen.width / 6, Screen.height / 3);
				pointA1 [1] = new Vector2 (Screen.width / 2 + (Screen.width / 2 - Screen.width / 6), Screen.height / 3);
				pointA1 [2] = new Vector2 (Screen.width / 2, Screen.height / 2);
				pointA1 [3] = new Vector2 (Screen.width / 2, Screen.height / 2);
				pointA1 [4] = new Vector2 (Screen.width / 6, Screen.height / 3);
				pointA1 [5] = new Vector2 (Screen.width / 2 + (Screen.width / 2 - Screen.width / 6), Screen.height / 3);


				pointB1 = new Vector2[6];
				pointB1 [0] = new Vector2 (Screen.width / 2, Screen.height / 2);
				pointB1 [1] = new Vector2 (Screen.width / 2, Screen.height / 2);
				pointB1 [2] = new Vector2 (Screen.width / 6, Screen.height / 2 + (Screen.height / 6));
				pointB1 [3] = new Vector2 (Screen.width / 2 + (Screen.width / 2 - Screen.width / 6), Screen.height / 2 + Screen.height / 6);
				pointB1 [4] = new Vector2 (Screen.width / 6, Screen.height / 2 + Screen.height / 6);
				pointB1 [5] = new Vector2 (Screen.width / 2 + (Screen.width / 2 - Screen.width / 6), Screen.height / 2 + Screen.height / 6);


				// All markers start grey; warmup_1 lights marker 0 on its first frame because
				// line1 starts at its y.
				vertex_bool = new bool[rect11.Length];

				// The line fields are the moving ends of the blue strokes, and each starts where its
				// stroke begins.
				handX = rect11 [0].x;
				// Places the hand near the top-left marker before the first stroke moves down.
				handY = Screen.height * 0.16f;
				line1 = pointA1 [4].y;
				line2 = pointB1 [2].y;
				line3 = pointB1 [2].x;
				line4 = pointA1 [5].y;
				line5 = pointB1 [5].y;
				line6 = pointB1 [5].x;

				// Only the row count of this matrix is used, to loop over the
				// markers. It must stay equal to rect11.Length, or the marker loops would go out
				// of range or skip markers.
				AvailablePath = new int[5, 5] {
			{0, 0, 1 , 1, 0},
			{0 , 0, 1, 0 , 1},
			{1, 1, 0 , 1, 1},
			{1, 0, 1 , 0, 0},
			{0, 1, 1, 0 ,  0}
		};
		}

		/// <summary>
		/// Lays out a square of four markers; on 480x800 the corners are (120,200), (360,200),
		/// (120,466) and (360,466), and the four grey edges are its sides.
		/// </summary>
		private void dottodotstart ()
		{
				vertexWidth = Screen.width * 30 / 2 / 480f;
				vertexHeight = Screen.height * 30 / 2 / 800f;
			
				rect11 = new Rect[4];
				rect11 [0] = new Rect (Screen.width / 2 - Screen.width / 4 - vertexWidth, Screen.height / 4 - vertexHeight, Screen.width * 30 / 480f, Screen.height * 30 / 800f);
				rect11 [1] = new Rect (Screen.width / 2 + Screen.width / 4 - vertexWidth, Screen.height / 4 - vertexHeight, Screen.width * 30 / 480f, Screen.height * 30 / 800f);
				rect11 [2] = new Rect (Screen.width / 2 - Screen.width / 4 - vertexWidth, Screen.height / 3 + Screen.height / 4 - vertexHeight, Screen.width * 30 / 480f, Screen.height * 30 / 800f);
				rect11 [3] = new Rect (Screen.width / 2 + Screen.width / 4 - vertexWidth, Screen.height / 3 + Screen.height / 4 - vertexHeight, Screen.width * 30 / 480f, Screen.height * 30 / 800f);

				pointA1 = new Vector2[4];
				pointA1 [0] = new Vector2 (Screen.width / 2 - Screen.width / 4, Screen.height / 4);
				pointA1 [1] = new Vector2 (Screen.width / 2 - Screen.width / 4, Screen.height / 4);
				pointA1 [2] = new Vector2 (Screen.width / 2 + Screen.width / 4, Screen.height / 4);
				pointA1 [3] = new Vector2 (Screen.width / 2 - Screen.width / 4, Screen.height / 3 + Screen.height / 4);


				pointB1 = new Vector2[4];
				pointB1 [0] = new Vector2 (Screen.width / 2 + Screen.width / 4, Screen.height / 4);
				pointB1 [1] = new Vector2 (Screen.width / 2 - Screen.width / 4, Screen.height / 3 + Screen.height / 4);
				pointB1 [2] = new Vector2 (Screen.width / 2 + Screen.width / 4, Screen.height / 3 + Screen.height / 4);
				pointB1 [3] = new Vector2 (Screen.width / 2 + Screen.width / 4, Screen.height / 3 + Screen.height / 4);

				// As with the warm-up layout, only the row count is read, and it must equal
				// rect11.Length.
				AvailablePath = new int[4, 4] {
			{0, 1, 1 , 0}, 
			{1, 0, 0 , 1}, 
			{1, 0, 0 , 1}, 
			{0, 1, 1 , 0}  
		};

				// Picture of the finished shape, drawn above the markers in modes 3 and 4.
				figure = Resources.Load ("DottoDot/1")as Texture;

				vertex_bool = new bool[rect11.Length];

				// line1 and line2 are moving y values and line3 and line4 moving x values; each
				// starts at the vertex its stroke leaves from, so every stroke starts with zero
				// length.
				handX = rect11 [0].x;
				handY = Screen.height * 0.08f;
				line1 = pointA1 [0].y;
				line2 = pointB1 [2].y;
				line4 = pointA1 [3].x;
				line3 = pointB1 [0].x;
		}

		/// <summary>
		/// Lays out three markers in a row and one below the middle; on 480x800 they are (96,200),
		/// (240,200), (384,200) and (240,450). Edge 0 joins left and middle, edge 1 middle and
		/// right, edge 2 middle and bottom.
		/// </summary>
		private void doubletroublestart ()
		{
				vertexWidth = Screen.width * 30 / 2 / 480f;
				vertexHeight = Screen.height * 30 / 2 / 800f;

				rect11 = new Rect[4];
				rect11 [0] = new Rect (Screen.width / 5 - vertexWidth, Screen.height / 4 - vertexHeight, Screen.width * 30 / 480f, Screen.height * 30 / 800f);
				rect11 [1] = new Rect (Screen.width / 2 - vertexWidth, Screen.height / 4 - vertexHeight, Screen.width * 30 / 480f, Screen.height * 30 / 800f);
				rect11 [2] = new Rect (Screen.width / 2 + (Screen.width / 2 - Screen.width / 5) - vertexWidth, Screen.height / 4 - vertexHeight, Screen.width * 30 / 480f, Screen.height * 30 / 800f);
				rect11 [3] = new Rect (Screen.width / 2 - vertexWidth, Screen.height / 2 + Screen.height / 16 - vertexHeight, Screen.width * 30 / 480f, Screen.height * 30 / 800f);

				pointA1 = new Vector2[3];
				pointA1 [0] = new Vector2 (Screen.width / 5, Screen.height / 4);
				pointA1 [1] = new Vector2 (Screen.width / 2, Screen.height / 4);
				pointA1 [2] = new Vector2 (Screen.width / 2, Screen.height / 4);


				pointB1 = new Vector2[3];
				pointB1 [0] = new Vector2 (Screen.width / 2, Screen.height / 4);
				pointB1 [1] = new Vector2 (Screen.width / 2 + (Screen.width / 2 - Screen.width / 5), Screen.height / 4);
				pointB1 [2] = new Vector2 (Screen.width / 2, Screen.height / 2 + Screen.height / 16);

				lineColor = new int[] {
			2, 0, 0
		};

				// Only the row count is read, and it must equal rect11.Length.
				AvailablePath = new int[4, 4] {
			{0, 2, 0 , 0}, 
			{2, 0, 1 , 1}, 
			{0, 1, 0 , 0}, 
			{0, 1, 0 , 0}  
		};

				vertex_bool = new bool[rect11.Length];

				// handX is assigned again below, so the hand actually starts at vertex 3's x.
				handX = rect11 [0].x;
				// line1 starts at the middle marker's x and moves left; line2 starts at the bottom
				// marker's y and moves up; line3 starts at the left marker's x and moves right.
				line1 = pointB1 [0].x;
				line2 = pointB1 [2].y;
				handY = Screen.height * 0.39f;
				handX = rect11 [3].x;
				line3 = pointA1 [0].x;
				line4 = pointA1 [1].x;
		}

		/// <summary>
		/// Advances the animation once per frame after the start delay.
		/// </summary>
		void Update ()
		{
				if (tutstart) {
						fetchupdatemodewise ();
				}
		}

		/// <summary>
		/// Steps the animation for the current mode's shape.
		/// </summary>
		private void fetchupdatemodewise ()
		{
				if (submodeindex == 1) {
						warmup_1 ();
				} else if (submodeindex == 2) {
						warmup_1 ();
				} else if (submodeindex == 3) {
						dot_dot ();
				} else if (submodeindex == 4) {
						dot_dot ();
				} else if (submodeindex == 5) {
						doubletrouble ();
				} else if (submodeindex == 6) {
						doubletrouble ();
				}
		}

		/// <summary>
		/// Draws back to front: background, dimming overlay, title, the mode's shape, then hand and
		/// buttons on top; later draws in OnGUI cover earlier ones.
		/// </summary>
		void OnGUI ()
		{
				//Background
				GUI.DrawTexture (new Rect (0, 0, Screen.width * background.width / 480f, Screen.height * background.height / 800f), background);
				GUI.DrawTexture (new Rect (Screen.width * 0.002f, Screen.height * 0.08f, Screen.width * bg1.width / 480f, Screen.height * bg1.height * 1.09f / 800), bg1);

				// Back Button
				GUI.DrawTexture (new Rect (Screen.width * 0.022f, Screen.height * 0.003f, Screen.width * hint.width / 480f, Screen.height * hint.height / 800f), back_button);

				// Hint Button
				GUI.DrawTexture (new Rect (Screen.width * 0.8f, Screen.height * 0.003f, Screen.width * hint.width / 480f, Screen.height * hint.height / 800f), hint);

				// Info Button
				GUI.DrawTexture (new Rect (Screen.width * 0.78f, Screen.height * 0.82f, Screen.width * info.width / 480f, Screen.height * info.height / 800f), info);
		
				// TransBg
		
				GUI.DrawTexture (new Rect (0, 0, Screen.width, Screen.height), trans_bg);
		
				GUI.skin = custom3;
				custom3.label.font = myfont2;
				GUI.DrawTexture (new Rect (Screen.width * 0.22f, Screen.height * 0.0001f, Screen.width * level_bg.width / 480f, Screen.height * level_bg.height / 800f), level_bg);
				GUI.Label (new Rect (Screen.width * 0.33f, 0, Screen.width * 150 / 480f, Screen.height * 75 / 800f), "Tutorial");
				GUI.skin = null;
		
				// Draws the mode's edges, strokes, markers and text between the header and the
				// hand.
				fetchguimodewise ();
		
				// The hand is hidden before the start and after completion.
				if (tutstart && !tutcomplete) {
						GUI.DrawTexture (new Rect (handX, handY, Screen.width * hand.width / 480f, Screen.height * hand.height / 800f), hand);
				}
		
				// Shown only during the first half second; a tap sets tutstart early, while the
				// countdown still starts from tutostart.
				if (!tutstart) {
			
						GUI.DrawTexture (new Rect (Screen.width * 0.15f, Screen.height * 0.41f, Screen.width * button_bg.width / 480f, Screen.height * button_bg.height / 800f), button_bg);
			
						if (GUI.Button (new Rect (Screen.width * 0.26f, Screen.height * 0.44f, Screen.width * tap.width / 480f, Screen.height * tap.height / 800f), string.Empty, custom1.customStyles [3])) {
								tutstart = true;
						}
				}
		
				// Pressing next loads the mode's real scene through LoadLevelWise.
				if (tutcomplete) {
						GUI.DrawTexture (new Rect (Screen.width * 0.01f, Screen.height * 0.13f, Screen.width * well_done.width / 480f, Screen.height * well_done.height / 800f), well_done);
						if (GUI.Button (new Rect (Screen.width * 0.72f, Screen.height * 0.46f, Screen.width * go_for_next.width / 480f, Screen.height * go_for_next.height / 800f), string.Empty, custom1.customStyles [5])) {
								LoadLevelWise (submodeindex);
						}
				}
		
		
				GUI.skin = custom1;
		
				// This bottom-left button also goes through LoadLevelWise, so it leaves the
				// tutorial at any point.
				if (GUI.Button (new Rect (Screen.width * 0.022f, Screen.height * 0.82f, Screen.width * hint.width / 480f, Screen.height * hint.height / 800f), string.Empty, custom1.customStyles [38])) {
						LoadLevelWise (submodeindex);
				}
		
				GUI.skin = null;

		}

		/// <summary>
		/// Picks the drawing for the mode; unlike the shape setup, each of the six modes has its
		/// own method.
		/// </summary>
		private void fetchguimodewise ()
		{
				if (submodeindex == 1) {
						warmup_gui ();
				} else if (submodeindex == 2) {
						warmuptimer_gui ();
				} else if (submodeindex == 3) {
						dottodot_gui ();
				} else if (submodeindex == 4) {
						deadlydots_gui ();
				} else if (submodeindex == 5) {
						double_gui ();
				} else if (submodeindex == 6) {
						time_gui ();
				}
		}

		/// <summary>
		/// Draws the warm-up shape: the six grey edges, then the blue strokes that have begun, then
		/// the markers so they sit on top of the lines.
		/// </summary>
		private void warmup_gui ()
		{
				for (int i = 0; i < 6; i++) {
						h1.DrawLine (pointA1 [i], pointB1 [i], grey_point, texturethickness);
				}
				// The left vertical stroke is drawn from the first frame; it has zero length until
				// line1 moves away from the top-left y.
				h1.DrawLine (new Vector2 (pointA1 [4].x, pointA1 [4].y), new Vector2 (pointB1 [4].x, line1), Color.blue, thickness);
				if (vertex_bool [3]) {
						// The diagonal from bottom-left through the centre appears once marker 3
						// is lit, with its moving end at (line3, line2).
						h1.DrawLine (pointB1 [2], new Vector2 (line3, line2), Color.blue, thickness);
				}
				if (vertex_bool [1]) {
						h1.DrawLine (new Vector2 (pointA1 [5].x, pointA1 [5].y), new Vector2 (pointB1 [5].x, line4), Color.blue, thickness);
				}
				if (vertex_bool [4]) {
						h1.DrawLine (pointB1 [5], new Vector2 (line6, line5), Color.blue, thickness);
				}
				// Loops over the matrix rows, which equal the marker count, and picks blue or grey
				// from vertex_bool.
				for (int i = 0; i < AvailablePath.GetLength (0); i++) {
			
						if (!vertex_bool [i]) {
								GUI.DrawTexture (rect11 [i], point1);
						} else {
								GUI.DrawTexture (rect11 [i], point1_blue);
						}
				}
		
				GUI.skin = custom3;
				custom3.label.font = myfont2;
				custom3.customStyles[9].font = myfont2;
				if (!tutcomplete) {
						GUI.Label (new Rect (Screen.width * 0.05f, Screen.height * 0.7f, Screen.width * 0.9f, Screen.height * 150 / 800f), "Dibujar la forma sin levantar el dedo.", custom3.customStyles [9]);
				}
		}

		/// <summary>
		/// Draws the square with the finished-shape picture; the strokes go down the left side,
		/// along the bottom, up the right side and left along the top.
		/// </summary>
		private void dottodot_gui ()
		{
				GUI.DrawTexture (new Rect (Screen.width * 0.41f, Screen.height * 0.05f, Screen.width * 100 / 480f, Screen.height * 100 / 800f), figure);
		
				for (int i = 0; i < pointA1.Length; i++) {
						h1.DrawLine (pointA1 [i], pointB1 [i], grey_point, texturethickness);
				}
				// The left side, growing down from the top-left corner as line1 increases.
				h1.DrawLine (new Vector2 (pointA1 [0].x, pointA1 [0].y), new Vector2 (pointB1 [1].x, line1), Color.blue, thickness);
				if (vertex_bool [2]) {
			
						// The bottom side, growing right from the bottom-left corner once marker 2
						// is lit.
						h1.DrawLine (new Vector2 (pointA1 [3].x, pointA1 [3].y), new Vector2 (line4, pointB1 [3].y), Color.blue, thickness);
				}
				if (vertex_bool [3]) {
						h1.DrawLine (pointB1 [3], new Vector2 (pointA1 [2].x, line2), Color.blue, thickness);
				}
				if (vertex_bool [1]) {
						h1.DrawLine (new Vector2 (pointB1 [0].x, pointB1 [0].y), new Vector2 (line3, pointA1 [1].y), Color.blue, thickness);
				}
				for (int i = 0; i < AvailablePath.GetLength (0); i++) {
						if (!vertex_bool [i]) {
								GUI.DrawTexture (rect11 [i], point1);
						} else {
								GUI.DrawTexture (rect11 [i], point1_blue);
						}
				}
				GUI.skin = custom3;
				custom3.label.font = myfont2;
				custom3.customStyles[9].font = myfont2;
				if (!tutcomplete) {
						GUI.Label (new Rect (Screen.width * 0.05f, Screen.height * 0.7f, Screen.width * 0.9f, Screen.height * 150 / 800f), "Crear la forma al unir los puntos.", custom3.customStyles [9]);
			
				}
				GUI.skin = null;
		}

		/// <summary>
		/// Ticks the countdown once a second by restarting itself; when the timer hits 0 or the
		/// tutorial completes it stops restarting, so the shown number freezes.
		/// </summary>
		private IEnumerator wait ()
		{
		
				yield return new WaitForSeconds (1);
				if (timer > 0 && tutstart && !tutcomplete) {
						timer--;
						StopCoroutine ("wait");
						StartCoroutine ("wait");
				}
		}

		/// <summary>
		/// Same drawing as dottodot_gui plus the countdown badge and number for the timed mode 4.
		/// </summary>
		private void deadlydots_gui ()
		{
				GUI.DrawTexture (new Rect (Screen.width * 0.41f, Screen.height * 0.05f, Screen.width * 100 / 480f, Screen.height * 100 / 800f), figure);
		
				for (int i = 0; i < pointA1.Length; i++) {
						h1.DrawLine (pointA1 [i], pointB1 [i], grey_point, texturethickness);
				}
				h1.DrawLine (new Vector2 (pointA1 [0].x, pointA1 [0].y), new Vector2 (pointB1 [1].x, line1), Color.blue, thickness);
				if (vertex_bool [2]) {
			
						h1.DrawLine (new Vector2 (pointA1 [3].x, pointA1 [3].y), new Vector2 (line4, pointB1 [3].y), Color.blue, thickness);
				}
				if (vertex_bool [3]) {
						h1.DrawLine (pointB1 [3], new Vector2 (pointA1 [2].x, line2), Color.blue, thickness);
				}
				if (vertex_bool [1]) {
						h1.DrawLine (new Vector2 (pointB1 [0].x, pointB1 [0].y), new Vector2 (line3, pointA1 [1].y), Color.blue, thickness);
				}
				for (int i = 0; i < AvailablePath.GetLength (0); i++) {
						if (!vertex_bool [i]) {
								GUI.DrawTexture (rect11 [i], point1);
						} else {
								GUI.DrawTexture (rect11 [i], point1_blue);
						}
				}
				// The badge is sized from timer_bg[0] and shows the frame at changeindex.
				GUI.DrawTexture (new Rect (Screen.width * 0.8f, Screen.height * 0.12f, Screen.width * timer_bg [0].width / 480f, Screen.height * timer_bg [0].height / 800f), timer_bg [changeindex]);
		
				GUI.skin = custom1;
				custom1.label.font = myfont2;
				GUI.Label (new Rect (Screen.width * 0.78f, Screen.height * 0.14f, Screen.width * 100 / 480f, Screen.height * 50 / 800f), timer.ToString ());
				GUI.skin = null;
		
				GUI.skin = custom3;
				custom3.label.font = myfont2;
				custom3.customStyles[9].font = myfont2;
				if (!tutcomplete) {
						GUI.Label (new Rect (Screen.width * 0.05f, Screen.height * 0.7f, Screen.width * 0.9f, Screen.height * 150 / 800f), "Crear la forma al unir los puntos en el tiempo determinado.", custom3.customStyles [9]);
				}
				GUI.skin = null;
		}

		/// <summary>
		/// Same drawing as warmup_gui plus the countdown badge and number for the timed mode 2.
		/// </summary>
		private void warmuptimer_gui ()
		{
				for (int i = 0; i < 6; i++) {
						h1.DrawLine (pointA1 [i], pointB1 [i], grey_point, texturethickness);
				}
				h1.DrawLine (new Vector2 (pointA1 [4].x, pointA1 [4].y), new Vector2 (pointB1 [4].x, line1), Color.blue, thickness);
				if (vertex_bool [3]) {
						h1.DrawLine (pointB1 [2], new Vector2 (line3, line2), Color.blue, thickness);
				}
				if (vertex_bool [1]) {
						h1.DrawLine (new Vector2 (pointA1 [5].x, pointA1 [5].y), new Vector2 (pointB1 [5].x, line4), Color.blue, thickness);
				}
				if (vertex_bool [4]) {
						h1.DrawLine (pointB1 [5], new Vector2 (line6, line5), Color.blue, thickness);
				}	
				for (int i = 0; i < AvailablePath.GetLength (0); i++) {
			
						if (!vertex_bool [i]) {
								GUI.DrawTexture (rect11 [i], point1);
						} else {
								GUI.DrawTexture (rect11 [i], point1_blue);
						}
				}
		
				GUI.DrawTexture (new Rect (Screen.width * 0.8f, Screen.height * 0.12f, Screen.width * timer_bg [0].width / 480f, Screen.height * timer_bg [0].height / 800f), timer_bg [changeindex]);
		
				GUI.skin = custom1;
				custom1.label.font = myfont2;
				GUI.Label (new Rect (Screen.width * 0.78f, Screen.height * 0.14f, Screen.width * 100 / 480f, Screen.height * 50 / 800f), timer.ToString ());
				GUI.skin = null;
		
				GUI.skin = custom3;
				custom3.customStyles[9].font = myfont2;
				if (!tutcomplete) {
						GUI.Label (new Rect (Screen.width * 0.05f, Screen.height * 0.7f, Screen.width * 0.9f, Screen.height * 150 / 800f), "Completar la forma en un tiempo determinado", custom3.customStyles [9]);
				}
				GUI.skin = null;
		}

		/// <summary>
		/// Draws the double-trace shape: grey edges, a red top-left edge, the strokes, then the
		/// markers.
		/// </summary>
		private void double_gui ()
		{	
				for (int i = 0; i < pointA1.Length; i++) {
						h1.DrawLine (pointA1 [i], pointB1 [i], grey_point, texturethickness);
				}
				// Red is drawn first so the green stroke growing from the middle marker over the
				// same edge hides it, making the red line appear to turn green.
				h1.DrawLine (pointB1 [0], pointA1 [0], Color.red, thickness);
				h1.DrawLine (new Vector2 (pointB1 [0].x, pointB1 [0].y), new Vector2 (line1, pointA1 [0].y), Color.green, thickness);
				h1.DrawLine (new Vector2 (pointB1 [2].x, pointB1 [2].y), new Vector2 (pointA1 [2].x, line2), Color.blue, thickness);
				// Blue stroke from the left marker across the top row, drawn after the green so it
				// covers it as it passes.
				h1.DrawLine (new Vector2 (pointA1 [0].x, pointA1 [0].y), new Vector2 (line3, pointB1 [0].y), Color.blue, thickness);
				h1.DrawLine (new Vector2 (pointA1 [1].x, pointA1 [1].y), new Vector2 (line4, pointB1 [1].y), Color.blue, thickness);
				for (int i = 0; i < AvailablePath.GetLength (0); i++) {
						if (!vertex_bool [i]) {
								GUI.DrawTexture (rect11 [i], point1);
						} else {
								GUI.DrawTexture (rect11 [i], point1_blue);
						}
				}
		
				GUI.skin = custom3;
				custom3.label.font = myfont2;
				custom3.customStyles[9].font = myfont2;
				// The first hint shows once the vertical stroke has started and until the left
				// marker lights; the second shows after the green pass and before the final blue
				// pass ends.
				if (vertex_bool [3] || vertex_bool [1]) {
						if (!vertex_bool [0]) {
								GUI.Label (new Rect (Screen.width * 0.05f, Screen.height * 0.7f, Screen.width * 0.9f, Screen.height * 150 / 800f), "Tocar dos veces sobre la linea roja para completar la figura", custom3.customStyles [9]);
						}
				}
				if (vertex_bool [3] && vertex_bool [1] && vertex_bool [0] && !vertex_bool [2]) {
						GUI.Label (new Rect (Screen.width * 0.05f, Screen.height * 0.7f, Screen.width * 0.9f, Screen.height * 150 / 800f), "Al Trazar la linea roja,esta se volvera verde", custom3.customStyles [9]);
				}
				GUI.skin = null;
		}

		/// <summary>
		/// Same drawing as double_gui plus the countdown for the timed mode 6.
		/// </summary>
		private void time_gui ()
		{
				for (int i = 0; i < pointA1.Length; i++) {
						h1.DrawLine (pointA1 [i], pointB1 [i], grey_point, texturethickness);
				}
				h1.DrawLine (pointB1 [0], pointA1 [0], Color.red, thickness);
				h1.DrawLine (new Vector2 (pointB1 [0].x, pointB1 [0].y), new Vector2 (line1, pointA1 [0].y), Color.green, thickness);
				h1.DrawLine (new Vector2 (pointB1 [2].x, pointB1 [2].y), new Vector2 (pointA1 [2].x, line2), Color.blue, thickness);
				h1.DrawLine (new Vector2 (pointA1 [0].x, pointA1 [0].y), new Vector2 (line3, pointB1 [0].y), Color.blue, thickness);
				h1.DrawLine (new Vector2 (pointA1 [1].x, pointA1 [1].y), new Vector2 (line4, pointB1 [1].y), Color.blue, thickness);
				for (int i = 0; i < AvailablePath.GetLength (0); i++) {
						if (!vertex_bool [i]) {
								GUI.DrawTexture (rect11 [i], point1);
						} else {
								GUI.DrawTexture (rect11 [i], point1_blue);
						}
				}
				GUI.DrawTexture (new Rect (Screen.width * 0.8f, Screen.height * 0.12f, Screen.width * timer_bg [0].width / 480f, Screen.height * timer_bg [0].height / 800f), timer_bg [changeindex]);
		
				GUI.skin = custom1;
				// Unlike the other timed modes, this countdown uses the resolution's main font.
				custom1.label.font = myfont;
				GUI.Label (new Rect (Screen.width * 0.78f, Screen.height * 0.14f, Screen.width * 100 / 480f, Screen.height * 50 / 800f), timer.ToString ());
				GUI.skin = null;
		
				GUI.skin = custom3;
				custom3.label.font = myfont2;
				custom3.customStyles[9].font = myfont2;
				if (vertex_bool [3] || vertex_bool [1]) {
						if (!vertex_bool [0]) {
								GUI.Label (new Rect (Screen.width * 0.05f, Screen.height * 0.7f, Screen.width * 0.9f, Screen.height * 150 / 800f), "Tocar dos veces sobre la linea roja para completar la figura", custom3.customStyles [9]);
						}
				}
				if (vertex_bool [3] && vertex_bool [1] && vertex_bool [0] && !vertex_bool [2]) {
						GUI.Label (new Rect (Screen.width * 0.05f, Screen.height * 0.7f, Screen.width * 0.9f, Screen.height * 150 / 800f), "Al Trazar la linea roja,esta se volvera verde ", custom3.customStyles [9]);
				}

				GUI.skin = null;
		}

		/// <summary>
		/// Modes 1–4 set a flag on MainScene and load that mode's scene; modes 5 and 6 return to
		/// MainScene, and any other value does nothing.
		/// </summary>
		private void LoadLevelWise (int mode)
		{
				if (mode == 1) {
						MainScene.level1 = 1;
						Application.LoadLevel ("level1");
				} else if (mode == 2) {
						MainScene.level2 = 1;
						Application.LoadLevel ("warmup_timer");
				} else if (mode == 3) {
						MainScene.level3 = 1;
						Application.LoadLevel ("playdtd");
				} else if (mode == 4) {
						MainScene.level4 = 1;
						Application.LoadLevel ("deadlydots");
				} else if (mode == 5) {
						Application.LoadLevel ("MainScene");
				} else if (mode == 6) {
						Application.LoadLevel ("MainScene");
				}
		}

		/// <summary>
		/// Steps the warm-up trace: left side down, diagonal bottom-left to top-right, right side
		/// down, diagonal bottom-right to top-left. Exact float equality works because
		/// Mathf.MoveTowards returns the target itself once it is within one step.
		/// </summary>
		private void warmup_1 ()
		{
				// On the first frame line1 equals the top-left y, so marker 0 lights at once.
				if (line1.Equals (pointA1 [4].y)) {
						vertex_bool [0] = true;
				} else if (line1.Equals (pointB1 [4].y)) {
						vertex_bool [3] = true;
				}
				// The centre marker has no stroke end of its own; it lights when the hand's y
				// passes through the 25–33 % band during the diagonal stage.
				if (handY < Screen.height * 0.33f && handY > Screen.height * 0.25f) {	
						if (vertex_bool [3]) {
								vertex_bool [2] = true;
						}
				}
				// The diagonal counts as finished when its y reaches the top-right marker, whether
				// or not line3 has reached that x.
				if (line2.Equals (pointA1 [1].y)) {
						vertex_bool [1] = true;
				}
				if (line4.Equals (pointB1 [5].y)) {
						vertex_bool [4] = true;
				} 
				// The last diagonal ends when its y reaches the top-left marker, which completes
				// the tutorial.
				if (line5.Equals (pointA1 [0].y)) {
						tutcomplete = true;
				}
				// Each block below runs only in its own stage, chosen by which markers are lit, so
				// one stroke moves at a time.
				if (!vertex_bool [3]) {
						handY = Mathf.MoveTowards (handY, Screen.height * 0.48f, speed3 * Time.deltaTime);
						line1 = Mathf.MoveTowards (line1, pointB1 [4].y, speed3 * Time.deltaTime);
				}
				if (vertex_bool [3] && !vertex_bool [1]) {
						line2 = Mathf.MoveTowards (line2, pointA1 [1].y, speed1 * Time.deltaTime);
						line3 = Mathf.MoveTowards (line3, pointA1 [1].x, speed2 * Time.deltaTime);
						handY = Mathf.MoveTowards (handY, Screen.height * 0.15f, speed1 * Time.deltaTime);
						handX = Mathf.MoveTowards (handX, rect11 [1].x, speed2 * Time.deltaTime);
				}
				if (vertex_bool [1] && !vertex_bool [4]) {
						line4 = Mathf.MoveTowards (line4, pointB1 [5].y, speed3 * Time.deltaTime);
						handY = Mathf.MoveTowards (handY, Screen.height * 0.48f, speed3 * Time.deltaTime);
				}
				if (vertex_bool [4]) {
						line5 = Mathf.MoveTowards (line5, pointA1 [0].y, speed1 * Time.deltaTime);
						line6 = Mathf.MoveTowards (line6, pointA1 [0].x, speed2 * Time.deltaTime);
						handY = Mathf.MoveTowards (handY, Screen.height * 0.15f, speed1 * Time.deltaTime);
						handX = Mathf.MoveTowards (handX, rect11 [0].x, speed2 * Time.deltaTime);
				}
		}

		/// <summary>
		/// Steps the square trace; each side starts only after the previous side's end lights the
		/// next corner.
		/// </summary>
		private void dot_dot ()
		{
				if (line1.Equals (pointA1 [0].y)) {
						vertex_bool [0] = true;
				} else if (line1.Equals (pointB1 [2].y)) {

						vertex_bool [2] = true;
				}		
				if (line4.Equals (pointB1 [3].x)) {

						vertex_bool [3] = true;
				}
				if (line2.Equals (pointA1 [2].y)) {

						vertex_bool [1] = true;
				}
				// The top side reaching the top-left x completes the tutorial.
				if (line3.Equals (pointA1 [1].x)) {
						
						tutcomplete = true;
				}
		
				// First stage: the left side and hand move down until line1 reaches the bottom y
				// and lights marker 2.
				if (!vertex_bool [2]) {
						handY = Mathf.MoveTowards (handY, Screen.height * 0.4f, speed3 * Time.deltaTime);
						line1 = Mathf.MoveTowards (line1, pointB1 [2].y, speed3 * Time.deltaTime);
				}
		
				if (vertex_bool [2] && !vertex_bool [3]) {
						handX = Mathf.MoveTowards (handX, rect11 [3].x, speed3 * Time.deltaTime);
						line4 = Mathf.MoveTowards (line4, pointB1 [3].x, speed3 * Time.deltaTime);
				}
		
				if (vertex_bool [3]) {
						handY = Mathf.MoveTowards (handY, Screen.height * 0.07f, speed3 * Time.deltaTime);
						line2 = Mathf.MoveTowards (line2, pointA1 [2].y, speed3 * Time.deltaTime);
				}
		
				if (vertex_bool [1]) {
						handX = Mathf.MoveTowards (handX, rect11 [0].x, speed3 * Time.deltaTime);
						line3 = Mathf.MoveTowards (line3, pointA1 [1].x, speed3 * Time.deltaTime);
				}
		}

		/// <summary>
		/// Steps the double-trace: up from the bottom marker, back left over the red edge, then
		/// right across the top row.
		/// </summary>
		private void doubletrouble ()
		{
				// The vertical stroke starts at the bottom marker's y, so marker 3 lights on the
				// first frame.
				if (line2.Equals (pointB1 [2].y)) {
						vertex_bool [3] = true;
				} 
				if (line2.Equals (pointA1 [2].y)) {
						vertex_bool [1] = true;
				} 
			
				if (line1.Equals (pointA1 [0].x)) {
						vertex_bool [0] = true;
				} 		
				// The last stroke reaching the right marker's x lights it and completes the
				// tutorial.
				if (line3.Equals (pointB1 [1].x)) {
						vertex_bool [2] = true;
						tutcomplete = true;

				}
		
				// Stage order: vertical up until marker 1 lights, then the green pass left until
				// marker 0, then the blue pass right until marker 2.
				if (!vertex_bool [1]) {
						line2 = Mathf.MoveTowards (line2, pointA1 [2].y, speed3 * Time.deltaTime);
						handY = Mathf.MoveTowards (handY, Screen.height * 0.05f, speed3 * Time.deltaTime);
				}
		
				if (vertex_bool [1] && !vertex_bool [0]) {
						handX = Mathf.MoveTowards (handX, rect11 [0].x, speed3 * Time.deltaTime);
						line1 = Mathf.MoveTowards (line1, pointA1 [0].x, speed3 * Time.deltaTime);
				}
		
				if (vertex_bool [0] && !vertex_bool [2]) {
						handX = Mathf.MoveTowards (handX, rect11 [2].x, speed3 * Time.deltaTime);
						line3 = Mathf.MoveTowards (line3, pointB1 [1].x, speed3 * Time.deltaTime);
				}
		}
}
