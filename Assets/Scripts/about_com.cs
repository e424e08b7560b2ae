/*
 * Runs an information screen whose panels (company info with external links, product info, sound
 * credits, and a feedback form) are chosen by public static flags and drawn each frame in OnGUI.
 * Every rectangle is scaled from a 480x800 reference layout to the current screen. The feedback
 * form checks the e-mail and message, posts them with a WWW request, and reports the outcome
 * through the shared message string. While that string is non-empty, only a modal note window is
 * drawn. A message of exactly "123" opens a password prompt instead. That password is checked by a
 * server request, and a reply of "1" swaps this component for TestingModule.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using System;
using System.Text.RegularExpressions;

public class about_com : MonoBehaviour {
	public Texture background , bg2;
	public Texture2D back_button;
	public GUISkin custom1;
	private bool aboutcompanyvalue,aboutvalue;
	public Texture2D AboutProduct;
	public Texture sound_bg,sound,button_bg;
	public GUIStyle guistyle;
	public GUISkin gui;
	public Vector2 scrollPosition;
	/// <summary>
	/// Panel switches read by OnGUI: ac draws the company panel, ap the product panel, sc the sound
	/// credits and fb the feedback form; more than one can be true at once and each draws on top of
	/// the previous.
	/// </summary>
	public static bool ac = false;
	public static bool ap =false;
	public static bool sc =false;
	public static bool fb = false;
	public static bool ft = false;
	private Font myFont , myFont1 , myFont2 , myFont3 ;
	public Texture twitter,about_company,jalvonix,google,facebook;
	Vector2 scrollPos = Vector2.zero ;
	public Texture prompt , email , TextBox;
	public Texture cancel , suggest;
	private Rect promptrect , emailrect , textboxrect , cancelrect , submitrect , suggestrect , cancellabel , submitlabel , giveurfeedbacklabel;
	public GUISkin feedbackskin;
	public string feedbackpage = "  ";
	string FeedbackEmail = string.Empty;
	string FeedbackMsg = string.Empty;
	string DropDown_sub = "" ;
	string PassText = string.Empty;
	/// <summary>
	/// True while the password dialog is drawn over the feedback form; it is set only when the
	/// feedback message is exactly "123".
	/// </summary>
	bool ispassPrompt = false;
	bool showList = false;
	private static int listEntry = 2;
	/// <summary>
	/// Static, so the chosen feedback subject survives reloads of this scene until Cancel or Submit
	/// resets it to 0.
	/// </summary>
	private static int listEntrySelected = 0;
	/// <summary>
	/// Last subject index that collapsed the dropdown; List compares the current selection against
	/// it to detect a new pick.
	/// </summary>
	private static int defaultEntryNumber = 0;
	public Texture img;
	GUIContent Feedbackcontent;
	private static GUIStyle boxStyle;
	private Texture2D boxTexture ;
	private static GUIStyle buttonStyle;
	private Texture2D buttonTexture;
	private GUIStyle TextfieldStyle;
	private Texture2D TextfieldTexture;
	private Color color;
	/// <summary>
	/// Text for the modal note; while it is non-empty OnGUI draws only the note window and returns
	/// early, and its OK button clears it again.
	/// </summary>
	string message = string.Empty ;
	Texture smallbutton;
	Texture header;
	Rect emaillabel;
	Texture otherprompt ;
	Rect getnowrect , moreappcancelrect , otherpromptrect , moreapplabelrect;
	string strin = "" ;
	Rect showrect ;
	Rect moreappgrey2rect , moreappgrey1rect , writeareview , morebuyapp , headerrect;
	
	Rect byeappcancel ;
	bool showbyeapp2 = false;
	GUISkin buyAppskin;
	GUIStyle style;
	GUIStyle generalListStyle = new GUIStyle();
	/// <summary>
	/// Hash passed to GUIUtility.GetControlID so the dropdown gets a stable control id across
	/// frames.
	/// </summary>
	int dropdownListHash  = "DropdownList".GetHashCode();
	/// <summary>
	/// Three subject labels filled in Start; listEntrySelected indexes into this array, so it must
	/// stay within 0 to 2.
	/// </summary>
	GUIContent[] feedbackSubjects = new GUIContent[3];
	
	/// <summary>
	/// Reference layout size: a coordinate c becomes Screen.width * c / sw; for example x = 100 on
	/// a 720-pixel-wide screen gives 720 * 100 / 480 = 150.
	/// </summary>
	float sw = 480f;
	float sh = 800f;
	
	private void Start ()
	{ 
		
		// Builds the plain styles used by the password dialog and note window from textures
		// generated in code instead of a skin.
		boxStyle = new GUIStyle();
		boxTexture = new Texture2D(400 , 400);
		buttonStyle = new GUIStyle();
		buttonTexture = new Texture2D(200 , 200);
		buttonStyle.alignment = TextAnchor.MiddleCenter;
		// Sets pixels inside a 2-pixel margin to black; the outer border of boxTexture is not
		// written by this loop.
		for( int y = 2 ; y < boxTexture.height - 2 ; y ++ )
		{
			for( int x = 2 ;x < boxTexture.width - 2 ; x ++ )
			{
				color = new Color(0f, 0f, 0f);
				boxTexture.SetPixel(x , y , color);
			}
		}
		boxTexture.Apply();
		boxStyle.normal.background = boxTexture;
		
		for( int y = 0 ; y < buttonTexture.height ; y ++ )
		{
			for( int x = 0 ;x < buttonTexture.width ; x ++ )
			{
				color = new Color(255f, 255f, 255f);
				buttonTexture.SetPixel(x , y , color);
			}
		}
		
		buttonTexture.Apply();
		buttonStyle.normal.textColor = Color.black;
		buttonStyle.normal.background = buttonTexture;
		
		
		TextfieldStyle = new GUIStyle();
		TextfieldTexture = new Texture2D(200 , 200);
		for( int y = 0 ; y < TextfieldTexture.height ; y ++ )
		{
			for( int x = 0 ;x < TextfieldTexture.width ; x ++ )
			{
				color = new Color(255f, 255f, 255f);
				TextfieldTexture.SetPixel(x , y , color);
			}
		}
		TextfieldTexture.Apply();
		TextfieldStyle.normal.textColor = Color.black;
		TextfieldStyle.normal.background = TextfieldTexture;
		
		feedbackskin = Resources.Load("customskin") as GUISkin;
		
		// Fonts must load before generalListStyle takes myFont2 below, and loadTextures must run
		// before initializefeedbackrect because the rectangles read the loaded textures' sizes.
		checkResolution();
		loadTextures();
		initializefeedbackrect();
		
		feedbackSubjects[0] = new GUIContent(" Sugerir Una Funcion ");
		feedbackSubjects[1] = new GUIContent(" Reportar Un Problema");
		feedbackSubjects[2] = new GUIContent(" Publicar una pregunta");
		
		// All four paddings are set to 8 in one chained assignment.
		generalListStyle.padding.bottom = generalListStyle.padding.top = generalListStyle.padding.right = generalListStyle.padding.left = 8;
		generalListStyle.normal.textColor = Color.black;
		generalListStyle.alignment = TextAnchor.MiddleCenter ;
		generalListStyle.font = myFont2;
		
	}

	
	private void Update ()
	{
		// Whenever the feedback form is hidden, both inputs are cleared each frame, so reopening
		// the form starts empty.
		if(!fb)
		{
			FeedbackEmail = string.Empty;
			FeedbackMsg = string.Empty;
		}
		
	}

	private void OnGUI()
	{
		
		GUI.DrawTexture(new Rect(0, 0, Screen.width * background.width / sw, Screen.height * background.height / sh), background);
		// Modal branch: the note window replaces the rest of the screen, including the Escape and
		// back handlers below, until OK clears message.
		if(message != string.Empty )
		{
			
			GUI.skin = feedbackskin;
			// Custom style 15 is the label style MessageWindow uses for the note text.
			feedbackskin.customStyles[15].font = myFont1;
			buttonStyle.font = myFont1;
			GUI.Window(0,new Rect(Screen.width * 100f / sw,Screen.height *  300f / sh, Screen.width * 300f / sw , Screen.height * 200f / sh),MessageWindow, "Note" , boxStyle);
			GUI.skin = null;
			return;
		}
		
		
		// Escape returns to the main scene, storing showOptions = 1 in PlayerPrefs first so the
		// value is saved before the load.
		if (Input.GetKeyDown(KeyCode.Escape)  && message == string.Empty)
		{
			PlayerPrefs.SetInt("showOptions" , 1);
			Application.LoadLevel("MainScene");
		}
		
		GUI.skin = gui;
		// The secondary background is skipped on the feedback form, which draws its own prompt
		// texture.
		if(!fb)
		GUI.DrawTexture(new Rect(Screen.width * 0.005f , Screen.height * 0.1f, Screen.width * bg2.width / sw, Screen.height * bg2.height / sh), bg2);
		
		
		//******************– ABOUT COM GUI **********************
		if (ac)
		{
			GUI.skin = custom1;
		
			GUI.DrawTexture(new Rect(0, 0, Screen.width * white_bg.width / sw, Screen.height * white_bg.height / sh), white_bg);
			
			// The content rectangle is 1.2 screen heights tall inside a 1.1-height view, which
			// leaves a small vertical scroll range.
			scrollPos = GUI.BeginScrollView (new Rect(0, 0 , Screen.width * 800f  , Screen.height * 1.1f) , scrollPos , new Rect (0, 0 , Screen.width * 800f , Screen.height * 1.2f));
			GUI.DrawTexture(new Rect(0, 0, Screen.width, Screen.height), about_company);
			 
			// On touch devices the first finger's vertical movement is added straight to the
			// scroll offset, on top of the scroll view's own handling.
			if( Input.touchCount > 0 )
			{
				if( Input.GetTouch(0).phase == TouchPhase.Moved )
				{
					scrollPos.y += Input.GetTouch(0).deltaPosition.y ;
				}
			}
			// The link buttons have blank or whitespace captions; they act as invisible hit areas
			// over the artwork in about_company.
			if (GUI.Button(new Rect(Screen.width * 0.47f, Screen.height * 0.92f, Screen.width * google.width / sw, Screen.height * google.height / sh),"   ")) 
			{
				Application.OpenURL("https://plus.google.com/b/000000000000000000000/000000000000000000000/posts");
			}
			
			if(GUI.Button(new Rect(Screen.width * 0.3f, Screen.height * 0.93f ,Screen.width * facebook.width / sw, Screen.height * facebook.height / sh) ," "))
			{
				Application.OpenURL("https://www.facebook.com/vendorpage?ref=tn_tnmn");
				
				
			}
			
			if (GUI.Button(new Rect(Screen.width * 0.38f  , Screen.height * 0.41f , Screen.width * 200f / sw, Screen.height * 30f / sh), string.Empty)) 
			{
				Application.OpenURL("mailto:sales@vendor.example?subject=Test%20Subject&body=Test%20Body");  
			}
			if (GUI.Button(new Rect(Screen.width * 0.38f  , Screen.height * 0.47f , Screen.width * 200f / sw, Screen.height * 30f / sh), "  ")) 
			{
				Application.OpenURL("mailto:support@vendor.example?subject=Test%20Subject&body=Test%20Body");  
			}
			if(GUI.Button(new Rect(Screen.width * 0.63f, Screen.height * 0.92f , Screen.width * 60f / sw, Screen.height * 40f / sh), "  "))
			{
				Application.OpenURL("https://twitter.com/vendorpage");
			}
			if(GUI.Button(new Rect(Screen.width * 0.33f ,Screen.height * 0.58f, Screen.width * 180f / sw, Screen.height * 75f / sh), "  "))
			{
				Application.OpenURL("https://www.vendor.example");	
			}
			// Switches from the company panel to the feedback form; the change shows from the next
			// OnGUI pass.
			if (GUI.Button(new Rect(Screen.width * 0.33f  , Screen.height * 0.74f , Screen.width * 180f / sw, Screen.height * 40f / sh), "  ")) 
			{
				
				ac = false;
				fb = true;
				
			}
			
			GUI.EndScrollView();
			
		}
		//back button
		GUI.DrawTexture(new Rect(Screen.width * 0.002f, Screen.height * 0.001f, Screen.width * back_button.width/sw, Screen.height *  back_button.height/ sh),back_button);
		// The back texture is drawn first and an invisible button with the same rectangle sits
		// over it for input.
		if(GUI.Button(new Rect(Screen.width * 0.002f, Screen.height * 0.001f, Screen.width * back_button.width/sw, Screen.height *   back_button.height/ sh),string.Empty,custom1.customStyles[27]) && message == string.Empty )
		{
			
			PlayerPrefs.SetInt("showOptions" , 1);
			Application.LoadLevel("MainScene");
		}
		
		//******************– ABOUT PRODUCT GUI **********************
		if (ap)
		{

			GUI.DrawTexture(new Rect(Screen.width * 0.15f , Screen.height * 0.17f , Screen.width * AboutProduct.width/sw, Screen.height *  AboutProduct.height/ sh),AboutProduct);
			if (GUI.Button(new Rect(Screen.width * 0.26f  , Screen.height * 0.78f , Screen.width * 300f / sw, Screen.height * 40f / sh), "  ")) 
			{
				Application.OpenURL("https://www.vendor.example");
			}	
			
		}
		
		
		//******************– SOUND CREDITS GUI **********************
		if (sc)
		{
			
			custom1.label.font = myFont;
			GUI.DrawTexture(new Rect(Screen.width * 0.1f , Screen.height * 0.05f , Screen.width * button_bg.width/sw, Screen.height *  button_bg.height/ sh),button_bg);
			
			GUI.DrawTexture(new Rect(Screen.width * 0.27f , Screen.height * 0.09f, Screen.width * sound.width/sw, Screen.height *  sound.height/ sh),sound);
			
			// The area is six times the scaled height of sound_bg so the multi-line credits label
			// has room.
			GUILayout.BeginArea(new Rect(Screen.width * 0.12f , Screen.height * 0.18f , Screen.width * sound_bg.width/sw, 6 * Screen.height *  sound_bg.height/ sh));
			
			
			GUILayout.Label("Cuando el dedo toca la punta (waterdrop24.wav)\n\n"+
			                "Grabado por : sound_author_a\n"+
			                "Cuando el  imagen se completarÃ¡ (Approx 850 - Enthusiast Audience.wav)\n"+
			                "Grabado por : sound_author_b\n"+
			                "Cuando el juego se acabarÃ¡ (Ba-da-dum.wav)\n"+
			                "Grabado por : sound_author_c");
			
			GUILayout.EndArea();
		}
		//******************– FEEDBACK GUI **********************
		
		if( fb )
		{
			Feedback_gui();
		}
		
		
		if(ispassPrompt)
		{
			Showpassworddialog();
		}
		
		GUI.skin = null;

		// Called last, after the skin is reset to null, so the footer draws on top of every panel
		// with the default skin.
		ServerAds.footer_ongui();
	}

	private void checkResolution()
	{
		
		// Font sizes are picked by screen-width band: under 400, 400 to 499, 500 to 699, and 700
		// or more; for example a 600-wide screen gets Arial 15, 16 and 15 for myFont1 to myFont3.
		if(Screen.width<400f)
		{
			myFont = Resources.Load("ufonts.com_kraboudja")as Font;
			myFont1 = Resources.Load  ("Arial 2")as Font;
			myFont2 = Resources.Load ("Arial 3")as Font;
			myFont3 = Resources.Load ("Arial 13")as Font;
		}
		else if (Screen.width >= 400f && Screen.width <500f)
		{
			myFont = Resources.Load("ufonts.com_kraboudja 8")as Font;
			myFont1 = Resources.Load  ("Arial 14")as Font;
			myFont2 = Resources.Load ("Arial 15")as Font;
			myFont3 = Resources.Load ("Arial 14")as Font;
		}
		else if (Screen.width >= 500f && Screen.width < 700f)
		{
			myFont = Resources.Load("ufonts.com_kraboudja 7")as Font;
			myFont1 = Resources.Load  ("Arial 15")as Font;
			myFont2 = Resources.Load ("Arial 16")as Font;
			myFont3 = Resources.Load ("Arial 15")as Font;
		}
		else if (Screen.width >= 700f)
		{
			myFont = Resources.Load("ufonts.com_kraboudja 7")as Font;
			myFont1 = Resources.Load  ("Arial 16")as Font;
			myFont2 = Resources.Load ("Arial 17")as Font;
			myFont3 = Resources.Load ("Arial 16")as Font;
		}
	}
	//feedbackfunctions
	void Feedback_gui()
	{
		
		// Draws the form background and the two input frames; the real text controls are drawn
		// over them later in this method.
		GUI.DrawTexture(promptrect , prompt);
		GUI.DrawTexture(emailrect , email);
		GUI.DrawTexture(textboxrect , TextBox);
		GUI.skin = feedbackskin;
		feedbackskin.customStyles[19].font = myFont2;
		feedbackskin.customStyles[11].font = myFont3;
		
		if(GUI.Button(cancelrect,string.Empty,feedbackskin.customStyles[17]))
		{	
			PlayerPrefs.SetInt("showOptions" , 1);
			Application.LoadLevel("MainScene");
			// Resetting after LoadLevel still runs, because the scene load takes effect only after
			// the current frame.
			listEntrySelected = 0;
			ispassPrompt = false;
		}
		
		if(GUI.Button(submitrect,string.Empty,feedbackskin.customStyles[17]))
		{
			SubmitFeedBack();
			listEntrySelected = 0;
		}		
		// List decides whether the subject dropdown is open and writes Feedbackcontent; the button
		// drawn next only shows that text over the same rectangle.
		List (suggestrect, showList, listEntry, new GUIContent(feedbackSubjects[listEntrySelected].text), feedbackSubjects, "button", "box", generalListStyle);
		GUI.Button(suggestrect,Feedbackcontent,feedbackskin.customStyles[19]);
		// The subject sent to the server is whatever the dropdown showed on the last frame before
		// Submit.
		DropDown_sub = Feedbackcontent.text;
		
		GUI.SetNextControlName("MyFeedbackField");
		// The e-mail field is capped at 35 characters and the message area below at 300.
		FeedbackEmail = GUI.TextField(new Rect(Screen.width * 62f / sw, Screen.height * 232f / sh, Screen.width * email.width/sw, Screen.height *  email.height/ sh), FeedbackEmail, 35,feedbackskin.customStyles[11]);
		FeedbackMsg = GUI.TextArea(new Rect(Screen.width * 62f/sw, Screen.height * 382f / sh, Screen.width * TextBox.width/sw, Screen.height * TextBox.height/sh), FeedbackMsg, 300,feedbackskin.customStyles[11]);
		
		// Every frame, strips any character that is not a letter, digit, space, @, dot,
		// underscore, plus or hyphen from the e-mail text.
		FeedbackEmail = Regex.Replace(FeedbackEmail, @"[^a-zA-Z0-9 @._+-]", "");
		
		
		GUI.skin = null;
		
		GUI.DrawTexture(new Rect(Screen.width * 48f / sw, Screen.height * 105f / sh, Screen.width * GiveyourfeedbackHeader.width / sw, Screen.height * GiveyourfeedbackHeader.height/sh), GiveyourfeedbackHeader);
		GUI.DrawTexture(new Rect(Screen.width * 100f / sw, Screen.height * 635f / sh, Screen.width * Cancel.width / sw, Screen.height * Cancel.height/sh), Cancel);
		GUI.DrawTexture(new Rect(Screen.width * 285f / sw, Screen.height * 635f / sh, Screen.width * Submit.width / sw, Screen.height * Submit.height/sh), Submit);
		GUI.DrawTexture(new Rect(Screen.width * 55f / sw	, Screen.height * 205f / sh, Screen.width * Email.width / sw, Screen.height * Email.height/sh), Email);
		// A second e-mail label is drawn inside the empty field as a placeholder and disappears
		// once anything is typed.
		if(FeedbackEmail == string.Empty)
		GUI.DrawTexture(new Rect(Screen.width * 140f / sw, Screen.height * 240f / sh, Screen.width * Email.width / sw, Screen.height * Email.height / sh), Email);
		
	}
	
	public Texture white_bg;

	private Texture Cancel , Submit , GiveyourfeedbackHeader , Email;
	
	public static bool IsValidEmail(string strId)
	{
		return Regex.IsMatch(strId, @"^(?("")("".+?""@)|(([0-9a-zA-Z]((\.(?!\.))|[-!#\$%&'\*\+/=\?\^`\{\}\|~\w])*)(?<=[0-9a-zA-Z])@))(?(\[)(\[(\d{1,3}\.){3}\d{1,3}\])|(([0-9a-zA-Z][-\w]*[0-9a-zA-Z]\.)+[a-zA-Z]{2,6}))$"); 
	}
	
	void SubmitFeedBack()
	{
		
		// Decision order: with an e-mail present, the e-mail must validate, then the message must
		// be non-empty, then "123" opens the password prompt and any other text is sent; with no
		// e-mail, only "123" is accepted.
		if(FeedbackEmail != string.Empty)
		{
			if(IsValidEmail(FeedbackEmail) && FeedbackMsg.Length >= 0 )
			{
				if(FeedbackMsg != string.Empty)
				{
					if(FeedbackMsg.Equals("123"))
					{
						ispassPrompt = true;
					}
					else
					{
					sendFeedback();
					}
				}
				
				else 
				{
					message = "\tpor favor , escriba sus comentarios.";
				}
			}
			
			else{message = "por favor ,escribe su E- mail id.";}
		}
		else
		{
			if(FeedbackMsg.Equals("123"))
			{
				ispassPrompt = true;
			}
			else{message = "por favor ,escribe su E- mail id.";}
		}
		
	}
	
	public void sendFeedback()
	{
		// Message and device details travel in the POST body, while the e-mail is URL-escaped and
		// appended to the query string.
		WWWForm fdForm = new WWWForm();

		string escapedEmail = WWW.EscapeURL(FeedbackEmail);

		fdForm.AddField("desc",FeedbackMsg);
		fdForm.AddField("appname", JalvonixEngineData.ApplicationName);
		fdForm.AddField("os", JalvonixEngineData.OSVersion);
		fdForm.AddField("pmodel",JalvonixEngineData.PhoneModel);
		fdForm.AddField("cname", "India");
		fdForm.AddField("vn", JalvonixEngineData.AppVersionNo);
		fdForm.AddField("sub", DropDown_sub);	
		WWW www = new WWW("http://scms1.vendor.example/engine/unity_android/WriteFeedBack.php?duc="+JalvonixEngineData.DUC+"&offset="+JalvonixEngineData.Offset+
		                  "&email="+escapedEmail,fdForm);
		
		// The reply is handled asynchronously; the form stays usable until WaitFor_getResponse
		// sets message.
		StartCoroutine(WaitFor_getResponse(www));		
		
	}
	
	public IEnumerator WaitFor_getResponse(WWW www) 
	{
		yield return www;
		print("feedback resp is:"+www.text);
		if (www.error == null)
		{
			// Reply "1" means stored and "0" means retry; any other body with no error leaves
			// message unchanged, so no note appears.
			if(www.text == "1")
			{
				message = "Su comentario ha recibido";
			}
			else if(www.text == "0")
			{
				message = "Por favor intente despuÃ©s poco tiempo";
			}
			
		}
		else
		{
			message = "Por favor intente despuÃ©s poco tiempo";
		}
	}
	
	public void ConfigTesting()
	{
		// An empty password skips the request and shows the wrong-password note straight away.
		if(PassText != string.Empty)
		{
			WWW www = new WWW("http://scms1.vendor.example/engine/unity_android/TestPwd.php?pwd="+WWW.EscapeURL(PassText)+""); 
			StartCoroutine(waitPassResponse(www));
		}
		else
		{
			message = "ContraseÃ±a incorrecta";
		}
		
	}
	
	public IEnumerator waitPassResponse(WWW www)
	{
		
		yield return www;
		print("Passwordresponse is:"+www.text);
		if (www.error == null)
		{
			// On "1" this component disables itself and TestingModule takes over; both components
			// must be on the same GameObject for the GetComponent lookups.
			if(www.text == "1")
			{
				
				((about_com)GetComponent("about_com")).enabled = false;
				((TestingModule)GetComponent("TestingModule")).enabled = true;
			}
			else
			{
				message = "ContraseÃ±a incorrecta";
			}
		}
		else
		{
			message = "Por favor intente despuÃ©s poco tiempo";
		}
	}
	
	public void Showpassworddialog()
	{
		GUI.Box(new Rect(Screen.width * 200f / sw , Screen.height * 100f / sh , Screen.width * 180f / sw , Screen.height * 133f / sh) , string.Empty, boxStyle);
		GUI.Label (new Rect(Screen.width * 202f / sw , Screen.height * 101f / sh , Screen.width * 150f / sw , Screen.height * 37f / sh) , "Enter password");
		GUI.Label (new Rect(Screen.width * 202f / sw , Screen.height * 135f / sh , Screen.width * 84f / sw , Screen.height * 37f / sh) , "password");
		
		GUI.SetNextControlName("MyPassField");
		// The password field masks each character with '*' and accepts at most 25 characters.
		PassText = GUI.PasswordField(new Rect(Screen.width * 286f / sw  , Screen.height * 133f / sh , Screen.width * 85f / sw , Screen.height * 40f / sh) , PassText , char.Parse("*") , 25, TextfieldStyle);
		if(GUI.Button(new Rect(Screen.width * 202f / sw  , Screen.height * 181 / sh , Screen.width * 60f / sw , Screen.height * 40f / sh) , "OK", buttonStyle) )
		{
			// The prompt closes before the request starts; its result arrives later through
			// message.
			ispassPrompt = false;
			ConfigTesting();
		}
		if(GUI.Button(new Rect(Screen.width * 286f / sw , Screen.height * 181 / sh , Screen.width * 80f / sw , Screen.height * 40f / sh) , "Cancel", buttonStyle) )
		{
			print("ispassPromp"+ispassPrompt);
			ispassPrompt = false;
			PassText = string.Empty;
			GUI.FocusControl("MyFeedbackField");
		}
		// Keyboard focus is requested for the password field on every pass through the dialog.
		GUI.FocusControl("MyPassField");
	}
	
	public void MessageWindow(int id)
	{
		// Draws inside the GUI.Window started in OnGUI, so the rectangles are relative to that
		// window.
		GUI.Label(new Rect(Screen.width * 4f / sw , Screen.height * 24f / sh , Screen.width * 280f / sw , Screen.height * 120f / sh ) , message,feedbackskin.customStyles[15]);
		
		GUI.SetNextControlName("MyPassField");
		if(GUI.Button(new Rect(Screen.width * 100f / sw , Screen.height * 150f / sh , Screen.width * 100f / sw , Screen.height * 38f /sh ) , "OK" , buttonStyle)  )
		{
			// Only the exact success text from WaitFor_getResponse leaves the scene; if that
			// string changes, this comparison must change with it.
			if(message == "Su comentario ha recibido")
			{
				Application.LoadLevel("MainScene");
			}
			message = string.Empty;
		}
	}
	
	
	void List (Rect position, bool expandList, int listEntry, GUIContent defaultListEntry, GUIContent[] listToUse, GUIStyle buttonStyle, GUIStyle boxStyle, GUIStyle listStyle) 
	{
		// The control id must be requested in the same order every pass so IMGUI matches events to
		// this dropdown.
		int getID = GUIUtility.GetControlID (dropdownListHash, FocusType.Keyboard); //get an ID for our control
		
		// A mouse press on the header toggles showList; because expandList was passed in by value,
		// the opened or closed list shows from the next pass.
		if (Event.current.GetTypeForControl(getID) == EventType.MouseDown && position.Contains (Event.current.mousePosition))  
		{  
			GUIUtility.hotControl = getID;
			showList = !showList;
		}
		
		if (Event.current.GetTypeForControl(getID) == EventType.MouseDown && !position.Contains (Event.current.mousePosition)) 
		{
			GUIUtility.hotControl = getID;
		}
		// The header text always follows the currently selected subject passed in by Feedback_gui.
		Feedbackcontent = defaultListEntry;
		
		if (expandList) 
		{
			// The list box opens 27 pixels below the header, at a scaled 360x250 size, with the
			// img texture drawn behind the options.
			Rect boxPosition = new Rect (position.x, position.y + 27f, Screen.width * 360 / sw, Screen.height *250  / sh);
			GUI.DrawTexture(boxPosition , img);
			listEntrySelected = GUI.SelectionGrid (boxPosition, listEntrySelected, listToUse, 1, listStyle); //create and get listentry
			listEntry = listEntrySelected;
			
			// Collapses only when the selection differs from the last recorded one and the pointer
			// is off the header; for example picking entry 1 after 0 closes the list and stores 1
			// as defaultEntryNumber.
			if (listEntrySelected != defaultEntryNumber && !position.Contains (Event.current.mousePosition))
			{
				GUIUtility.hotControl = getID;
				showList = !showList;
				defaultEntryNumber= listEntrySelected;
			}
		}   
		
	}
	
	public void initializefeedbackrect()
	{
	// Rectangles are computed once in Start from the screen size at that moment and the loaded
	// textures' pixel sizes, so they do not follow later resolution changes.
	promptrect = new Rect(Screen.width * 25f/sw ,Screen.height * 75f / sh , Screen.width * prompt.width /sw , Screen.height *prompt.height / sh);
	emailrect = new Rect(Screen.width * 55f/sw ,Screen.height * 225f / sh , Screen.width * email.width /sw , Screen.height *email.height / sh);
	textboxrect = new Rect(Screen.width * 55f/sw ,Screen.height * 375f / sh , Screen.width * TextBox.width/sw , Screen.height *TextBox.height / sh);
	cancelrect = new Rect(Screen.width * 55f /sw ,Screen.height * 610f / sh , Screen.width *smallbutton.width /sw , Screen.height *smallbutton.height / sh);
	submitrect = new Rect(Screen.width * 240f /sw ,Screen.height * 610f / sh , Screen.width *smallbutton.width /sw , Screen.height *smallbutton.height / sh);
	suggestrect = new Rect(Screen.width * 55f/sw ,Screen.height * 295f / sh , Screen.width * email.width/sw , Screen.height *email.height / sh);
	emaillabel = new Rect(Screen.width * 50f/sw ,Screen.height * 180f / sh , Screen.width * 100/sw , Screen.height * 100/ sh);
	}
	
	public void loadTextures()
	{
		// The same texture path is loaded into both TextBox and img, so the dropdown background
		// matches the message box.
		smallbutton = Resources.Load("Prompts/Button_S") as Texture;
		prompt  = Resources.Load("Feedback/Prompt")as Texture;
		email = Resources.Load("Feedback/Textbox_1")as Texture;
		TextBox = Resources.Load("Feedback/Textbox_2")as Texture;
		img = Resources.Load("Feedback/Textbox_2") as Texture;
		Submit = Resources.Load("Feedback/Submit") as Texture;
		Cancel = Resources.Load("Prompts/Cancel") as Texture;
		Email = Resources.Load("Feedback/E-mail") as Texture;
		GiveyourfeedbackHeader = Resources.Load("Feedback/Give-your-feedback-Header") as Texture;
		
	}
	void OnDestroy()
	{
		// When this screen is destroyed, asks Unity to unload assets no longer referenced (such as
		// the generated textures and loaded fonts) and forces a garbage collection.
		Resources.UnloadUnusedAssets();
		GC.Collect(); 
	}
  } // class
