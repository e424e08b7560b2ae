/*
 * Fetches a free-apps button image once the force-update data is ready, and draws a button that
 * opens a free-apps page. That link is built from DUC, Offset and FileType. The button shows only
 * while Show_Btn is set and IsFreeAppEnable is "1".
 */
using UnityEngine;
using System.Collections;

public class CrossPromAds : MonoBehaviour {
	public static bool Show_Btn=false;
	public static float groupy=0;
	private static Texture2D btnTex;
	private static float sw = 480;
	private static float sh = 800;
	private bool imagestart=false;
	
	void Update () {
		//the button image named by the master config
		if(JalvonixEngineData.isvalue_forceUpdate && !imagestart){
			imagestart=true;
			StartCoroutine(GetButtonImage(JalvonixEngineData.FreeAppButtonImage));
		}
	}
	
	IEnumerator GetButtonImage(string url) {
		WWW w_btn = new WWW(url);
		yield return w_btn;
		if(w_btn.error == null){
			Texture2D texture = new Texture2D(90,90,TextureFormat.RGB24,false);
			w_btn.LoadImageIntoTexture(texture);
			btnTex = texture;
		}
		else{
			Debug.Log("CrossProm error is "+w_btn.error);
		}
	}//GetButtonImage
	
	public static void ongui() {
		if(Show_Btn && JalvonixEngineData.IsFreeAppEnable=="1"){
			// groupy is used as raw pixels, while x is scaled. For example, on a 720-wide screen x
			// is 720*380/480 = 570.
			Rect r=new Rect((Screen.width*380/sw),groupy,Screen.width*90/sw,Screen.height*90/sh);
			// Until the download succeeds, only the button and its text are drawn.
			if(btnTex!=null){
				GUI.DrawTexture(r, btnTex);
			}
			if(GUI.Button(r, JalvonixEngineData.FreeAppButtontext))
			{
				// Pressing the button also moves the ad state to skip (isSkip 1, isShow 2).
				JalvonixEngineData.isSkip=1;
				JalvonixEngineData.isShow=2;
				Application.OpenURL("http://apps.example/engine/unity_android/FreeApps.php?DUC="+JalvonixEngineData.DUC+"&Offset="+JalvonixEngineData.Offset+"&Ftype="+JalvonixEngineData.FileType+"&param=freeapps");
			}
		}
	}//ongui
}//class
