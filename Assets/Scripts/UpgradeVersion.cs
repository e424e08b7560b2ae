/*
 * Shows an update panel: a forced-update message, or an offer to update that can be put off.
 * Update checks each server flag once, after its matching isvalue flag turns true, and sets
 * message or isshowUpgradePrompt. Other screens call ongui from their OnGUI. A non-empty message
 * takes priority, and it has no button that closes it.
 */
using UnityEngine;
using System.Collections;

public class UpgradeVersion : MonoBehaviour {
	public static bool isshowUpgradePrompt=false;
	public static string message=string.Empty;
	private static GUISkin customskin;
	private static Texture prompt_bg;
	private static float sw = 480;
	private static float sh = 800;
	/// <summary>
	/// Each of these makes its check in Update run only once.
	/// </summary>
	private bool forcecheck=false,vercheck=false;
	
	void Start () {
		customskin = Resources.Load("Customskin")as GUISkin;
		prompt_bg = Resources.Load("Full ads/server-text-bg")as Texture;
	}
	
	void Update () {
		//master config: forced update
		if(JalvonixEngineData.isvalue_forceUpdate && !forcecheck){
			forcecheck=true;
			// Both server values must be "1"; otherwise message stays empty and no forced prompt
			// shows.
			if(JalvonixEngineData.IsForceUpdateEnable=="1" && JalvonixEngineData.IsUpgradedVerAvl=="1"){
				message="Hay una nueva version de "+JalvonixEngineData.ApplicationName+". Por favor actualice para seguir jugando.";
			}
		}
		//master detail: offered update
		if(JalvonixEngineData.isvalue_ver && !vercheck){
			vercheck=true;
			if(JalvonixEngineData.Full_versionupdate=="1"){
				isshowUpgradePrompt=true;
			}
		}
	}
	
	public static void ongui() {
		// Turns the GUI back on, so the buttons work even if the calling screen had disabled it.
		GUI.enabled=true;
		GUI.DrawTexture(new Rect((Screen.width*40/sw),(Screen.height*250/sh),Screen.width*400/sw,Screen.height*300/sh), prompt_bg);
		if(message!=string.Empty){
			GUI.Label(new Rect((Screen.width*60/sw),(Screen.height*270/sh),Screen.width*360/sw,Screen.height*180/sh), message, customskin.customStyles[2]);
			if(GUI.Button(new Rect((Screen.width*165/sw),(Screen.height*470/sh),Screen.width*150/sw,Screen.height*60/sh), "Actualizar"))
			{
				Application.OpenURL(JalvonixEngineData.ForceUpdDownloadLink);
			}
		}
		else if(isshowUpgradePrompt){
			GUI.Label(new Rect((Screen.width*60/sw),(Screen.height*270/sh),Screen.width*360/sw,Screen.height*180/sh), JalvonixEngineData.Full_versiontext, customskin.customStyles[2]);
			if(GUI.Button(new Rect((Screen.width*70/sw),(Screen.height*470/sh),Screen.width*150/sw,Screen.height*60/sh), "Actualizar"))
			{
				Application.OpenURL(JalvonixEngineData.Full_versionurl);
			}
			// Only the optional prompt can be dismissed.
			if(GUI.Button(new Rect((Screen.width*260/sw),(Screen.height*470/sh),Screen.width*150/sw,Screen.height*60/sh), "Mas tarde"))
			{
				isshowUpgradePrompt=false;
				//MainScene and Splash re-read this while it holds 4
				PlayerPrefs.SetInt("firsttime",2);
			}
		}
	}//ongui
}//class
