/*
 * Draws a three-button dialog (yes, later, never) on a 480x800 reference layout for three kinds of
 * prompt: buy, review and more apps. Each kind has its own text, link and pair of PlayerPrefs
 * keys. A *_Start call loads the skin and background and sets the prompt's once-key to 0. The
 * matching *_ongui call is then repeated on every GUI event until an answer calls Prompt_close.
 */
using UnityEngine;
using System.Collections;

public class AllPrompts {
	private static float sw = 480;
	private static float sh = 800;
	private GUISkin customskin;
	private Texture prompt_bg;
	
	//a prompt launch: the prompt may show again ("later" closes it only for this launch)
	void Prompt_Start(string onceKey) {
		// customskin and prompt_bg are loaded only here, so a *_Start call must come before the
		// first *_ongui call.
		customskin = Resources.Load("Customskin")as GUISkin;
		prompt_bg = Resources.Load("Full ads/server-text-bg")as Texture;
		PlayerPrefs.SetInt(onceKey,0);
	}
	
	public void buyApp_Start() {
		Prompt_Start("BuyPromptshowOnce");
	}
	
	public void ReviewApp_Start() {
		Prompt_Start("RevPromptshowOnce");
	}
	
	public void MoreApp_Start() {
		Prompt_Start("MorePromptshowOnce");
	}
	
	public void Buy_ongui() {
		Prompt_ongui(JalvonixEngineData.Full_buyapptext, JalvonixEngineData.Full_buyappurl, "BuyPromptshowOnce", "BuyPromptNotShow");
	}
	
	public void ReviewApp_ongui() {
		Prompt_ongui(JalvonixEngineData.Full_reviewtext, JalvonixEngineData.Full_reviewurl, "RevPromptshowOnce", "RevpromptnotShow");
	}
	
	public void MoreApp_ongui() {
		Prompt_ongui(JalvonixEngineData.Full_moreapptext, JalvonixEngineData.Full_moreappurl, "MorePromptshowOnce", "MorepromptnotShow");
	}
	
	void Prompt_ongui(string text, string url, string onceKey, string notShowKey) {
		GUI.enabled=true;
		// Every rect is scaled from the 480x800 reference. For example, on a 960x1600 screen this
		// panel sits at (80, 500) and is 800 x 600.
		GUI.DrawTexture(new Rect((Screen.width*40/sw),(Screen.height*250/sh),Screen.width*400/sw,Screen.height*300/sh), prompt_bg);
		GUI.Label(new Rect((Screen.width*60/sw),(Screen.height*270/sh),Screen.width*360/sw,Screen.height*180/sh), text, customskin.customStyles[2]);
		if(GUI.Button(new Rect((Screen.width*55/sw),(Screen.height*470/sh),Screen.width*115/sw,Screen.height*60/sh), "Si"))
		{
			Application.OpenURL(url);
			Prompt_close(onceKey);
		}
		if(GUI.Button(new Rect((Screen.width*183/sw),(Screen.height*470/sh),Screen.width*115/sw,Screen.height*60/sh), "Mas tarde"))
		{
			Prompt_close(onceKey);
		}
		if(GUI.Button(new Rect((Screen.width*311/sw),(Screen.height*470/sh),Screen.width*115/sw,Screen.height*60/sh), "Nunca"))
		{
			// The never-show key persists across launches, unlike the once-key, which the next
			// *_Start sets back to 0.
			PlayerPrefs.SetInt(notShowKey,1);
			Prompt_close(onceKey);
		}
	}//Prompt_ongui
	
	//answered: the scene reads ShowPromptOnce each frame and gives its controls back
	void Prompt_close(string onceKey) {
		PlayerPrefs.SetInt(onceKey,1);
		PlayerPrefs.SetInt("ShowPromptOnce",0);
	}
}//class
