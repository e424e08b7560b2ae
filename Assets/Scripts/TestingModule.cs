using UnityEngine;

/*
 * Testing Module
 * This is the class for testing configurations.
 */

public class TestingModule : MonoBehaviour
{
	//variables
	private string primaryConfigTestingLink;
	public string AdsHostIP = "ads.example";
	string message = string.Empty;
	GUIStyle boxStyle;
	Texture2D boxTexture;
	GUIStyle buttonStyle;
	Texture2D buttonTexture;
	
	GUIStyle bgStyle;
	Texture2D bgTexture;
	Color color;

	void Start ()
	{
		// Values are joined without URL escaping, so a space or '&' in any field changes the
		// query.
		primaryConfigTestingLink = "https://config.example/engine/unity_android/Test.php?DUC=" + JalvonixEngineData.DUC + "&Offset=" + JalvonixEngineData.Offset + "&VersinNo=" + JalvonixEngineData.AppVersionNo + "&BuildNo=" + JalvonixEngineData.AppBuildNo + "&IMEI=" + JalvonixEngineData.IMEI + "&IMSI=" + JalvonixEngineData.IMSI + "&PhoneModel=" + JalvonixEngineData.PhoneModel + "&Countrycode=" + JalvonixEngineData.CountryCode + "&PhoneLanguage=" + JalvonixEngineData.PhoneLanguage + "&OperatorName=" + JalvonixEngineData.OperatorName + "&FileAuthorizeStatus=" + JalvonixEngineData.FileAuthorizeStatus + "&BuyAppStatus=" + JalvonixEngineData.BuyAppStatus + "&FreeAppStatus=" + JalvonixEngineData.FreeAppStatus + "&AppLanguage=" + JalvonixEngineData.ApplicationLanguage + "&FileType=" + JalvonixEngineData.FileType + "&temp1=1&temp2=2&temp3=3&temp4=4";	//configurating the url
		
		
		//initialise variables
		boxStyle = new GUIStyle();
		// The box and bg textures leave a 2-pixel border unset, so its edge keeps Texture2D's
		// default pixels.
		boxTexture = new Texture2D(400, 400);
		buttonStyle = new GUIStyle();
		buttonTexture = new Texture2D(200, 200);
		bgStyle = new GUIStyle();
		bgTexture = new Texture2D(400, 400);
		
		buttonStyle.alignment = TextAnchor.MiddleCenter; // setting the label's alignment to center
		
		// create all pixels for box background
		for (int y = 2; y < boxTexture.height - 2; y++)
		for (int x = 2; x < boxTexture.width - 2; x++) {
			color = new Color(0, 0, 0);	//setting color 					
			boxTexture.SetPixel(x, y, color);
		}
		boxTexture.Apply(); //applying texture
		boxStyle.normal.background = boxTexture;	//setting background texture for box
		
		for (int y = 0; y < buttonTexture.height; y++)
		for (int x = 0; x < buttonTexture.width; x++) {
			// Color takes 0..1 components, so 255 is clamped to 1 and the result is plain white.
			color = new Color(255, 255, 255); //setting color
			buttonTexture.SetPixel(x, y, color);
		}
		buttonTexture.Apply();
		buttonStyle.normal.textColor = Color.black;	//setting text color for button
		buttonStyle.normal.background = buttonTexture;
		
		// bg
		for (int y = 2; y < bgTexture.height - 2; y++)
		for (int x = 2; x < bgTexture.width - 2; x++) {
			bgTexture.SetPixel(x, y, Color.gray); //setting color
		}
		bgTexture.Apply();
		bgStyle.normal.background = bgTexture; //setting bg for background
		
	}

	void Update ()
	{
	}
	
	void OnGUI ()
	{
		//checking escape key press
		if (Input.GetKeyUp (KeyCode.Escape)) {
			// Escape hands control to about_com on this GameObject on release: on the press,
			// about_com would read the same Back in this frame and leave for the menu. That
			// component must be present.
			(GetComponent("about_com") as about_com).enabled=true;
			(GetComponent("TestingModule") as TestingModule).enabled=false;
		}
		GUI.Box(new Rect(0, 0, Screen.width, Screen.height), string.Empty, bgStyle); //draw background and set texture
		
		if (message == string.Empty) {
			// Sizes are scaled from a 480x800 layout. On a 1080-wide screen the width is
			// 1080*100/480 = 225. Integer division drops remainders.
			if (GUI.Button(new Rect(Screen.width * .4f, Screen.height * 0.4f, Screen.width * 100 / 480, Screen.height * 50 / 800), "Config Testing", buttonStyle)) {
				Application.OpenURL(primaryConfigTestingLink);
			}
			if (GUI.Button(new Rect(Screen.width * .4f, Screen.height * 0.53f, Screen.width * 100 / 480, Screen.height * 50 / 800), "Ads Testing", buttonStyle)) {
				// While message is non-empty the two buttons are hidden and only the popup shows.
				// OK clears it again.
				message = "Ads fetching from " + AdsHostIP + string.Empty;
			}		
		}
		
		// Window id 0 must stay unique among GUI windows drawn in the same frame.
		if (message != string.Empty)
		GUI.Window(0, new Rect(Screen.width * 80 / 480, Screen.height *  300 / 800, Screen.width * 300 /480, Screen.height * 180 / 800), MessageWindow, "Note",boxStyle);	//custom popup box
	}
		//custom pop up box
	public void MessageWindow(int id) {		
		GUI.Label(new Rect (Screen.width * 4 / 480 , Screen.height * 14 / 800 , Screen.width * 300 /480, Screen.height * 80 / 800),"Ads IP:"); //label
		GUI.Label(new Rect (Screen.width * 10 / 480 , Screen.height * 50 / 800 , Screen.width * 300 /480, Screen.height * 80 / 800),message);	//label
		if(GUI.Button (new Rect (Screen.width * 100 / 480, Screen.height * 130 / 800 , Screen.width * 100 / 480, Screen.height * 38 / 800),"OK",buttonStyle))
			{
				message = string.Empty;
			}
	}
}
