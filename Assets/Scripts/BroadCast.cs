/*
 * Downloads a broadcast image once the engine data is ready, and shows it full screen with a close
 * button. Update starts the download a single time, and broadcaststart keeps it from starting
 * again. The image is stored in the static commTex. The static ongui uses the textures and skin
 * that Start loads, so an instance must have run Start before ongui is called.
 */
using UnityEngine;
using System.Collections;

public class BroadCast : MonoBehaviour {
	public static Texture2D commTex;
	private static Texture Full_bg;
	private static GUISkin customskin;
	private static float sw = 480;
	private static float sh = 800;
	private bool broadcaststart=false;
	
	void Start () {
		customskin = Resources.Load("Customskin")as GUISkin;
		Full_bg = Resources.Load("Full ads/background-bg")as Texture;
	}
	
	void Update () {
		if(JalvonixEngineData.isvalue_ver && !broadcaststart && JalvonixEngineData.broadcastStatus=="1"){
			broadcaststart=true;
			StartCoroutine(GetBroadcastImage());
		}
	}
	
	//broadcastdata: status@counter@time@image url
	IEnumerator GetBroadcastImage() {
		// Split('@')[3] takes the fourth field, so data with fewer than four fields throws here.
		WWW w_broadcast = new WWW(JalvonixEngineData.Full_broadcastdata.Split('@')[3]);
		yield return w_broadcast;
		if(w_broadcast.error == null){
			Texture2D texture = new Texture2D(200,200,TextureFormat.RGB24,false);
			// LoadImageIntoTexture resizes the texture to the downloaded image, so the 200x200
			// size is only a placeholder.
			w_broadcast.LoadImageIntoTexture(texture);
			commTex = texture;
		}
		else{
			// On failure, commTex keeps its earlier value. Because broadcaststart stays true, the
			// download is not tried again.
			Debug.Log("Broadcast error is "+w_broadcast.error);
		}
	}//GetBroadcastImage
	
	public static void ongui() {
		GUI.enabled=true;
		GUI.DrawTexture(new Rect(0f,0f,Screen.width,Screen.height), Full_bg, ScaleMode.StretchToFill);
		GUI.DrawTexture(new Rect((Screen.width*30/sw),(Screen.height*150/sh),Screen.width*420/sw,Screen.height*500/sh), commTex);
		if(GUI.Button(new Rect((Screen.width*0.745f),(Screen.height*75/sh),Screen.width*100/sw,Screen.height*50/sh), string.Empty, customskin.customStyles[1]))
		{
			//back to rest, and the broadcast used up as a Back press does
			JalvonixEngineData.isSkip=1;
			JalvonixEngineData.isShow=2;
			JalvonixEngineData.temp_broadcastCounter=0;
			JalvonixEngineData.temp_broadcastTime++;
		}
	}//ongui
}//class
