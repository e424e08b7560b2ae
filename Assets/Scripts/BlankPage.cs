/*
 * Draws two full-screen textures, lets about 100 frames pass, then either hands drawing to
 * JalvonixEngineData.ongui or quits the app after deleting three PlayerPrefs keys. The choice
 * depends on showFullAds, Full_fulladsExitdisable and isSkip, which are shared static state in
 * JalvonixEngineData. A coroutine started in Start sets endfullads to 4 if Tex_fullAds is still
 * null after ten seconds, and that starts a countdown to quitting.
 */
using UnityEngine;
using System.Collections;
using System;

/*
 * Blank Page
 * This is the class for blank page.
 */

public class BlankPage : MonoBehaviour {
	
	//variables
	public Texture Splash;
	public Texture Splash2;
	Rect screenRect;
	int counter = 0;
	private float frames;
	private float index;
	 int counter1=0;
		private float framePers = 1f; //change image every second
	
	void Start ()
	{
			JalvonixEngineData.endfullads=1;
		screenRect = new Rect(0,0,Screen.width,Screen.height); //get device screen
		JalvonixEngineData.isShow=3;
		JalvonixEngineData.isSkip=0;
			StartCoroutine ("wait");
	
	}
IEnumerator wait ()
	{
			yield return new WaitForSeconds (10);
			if( JalvonixEngineData.Tex_fullAds==null)
			{
			JalvonixEngineData.endfullads=4;
			}
	}
	// Update is called once per frame
	void Update ()
	{		
			frames = Time.time / framePers;
			// index runs from 0 up to just below 3 and is truncated when it picks from Image_Wait,
			// so that array needs three entries; at Time.time 4.5, frames is 4.5 and index is 1.5,
			// which gives image 1.
			index = frames % 3;
		counter++;
		
	}
	// All ongui calls are performed here
	void OnGUI ()
	{
		//draw image
		GUI.DrawTexture (screenRect, Splash);
		GUI.DrawTexture (screenRect, Splash2);
		if (counter < 100) { 
			JalvonixEngineData.isShow=3;
			JalvonixEngineData.isSkip=0;
		}
		else
		{
			if (JalvonixEngineData.showFullAds == 1 && JalvonixEngineData.isSkip == 0) {
				
						if (JalvonixEngineData.Full_fulladsExitdisable == "1") {
						
					JalvonixEngineData.ongui ();
						if(JalvonixEngineData.endfullads == 2){
							GUI.DrawTexture(new Rect(0,0,Screen.width,Screen.height),JalvonixEngineData.Image_Wait[(int)index]);
						} 
						}
					else if (JalvonixEngineData.Full_fulladsExitdisable != "1") {
					JalvonixEngineData.isSkip = 1;
						PlayerPrefs.DeleteKey("firsttime");
						PlayerPrefs.DeleteKey("SubModeIndex");
						PlayerPrefs.DeleteKey("showOptions");
						
						Application.Quit();
										
					      }
				   
				}
				else if (JalvonixEngineData.showFullAds == 0 && JalvonixEngineData.isSkip == 0) {
					JalvonixEngineData.isSkip = 1;

						
						PlayerPrefs.DeleteKey("firsttime");
						PlayerPrefs.DeleteKey("SubModeIndex");
						PlayerPrefs.DeleteKey("showOptions");
						
						Application.Quit();

				}
				
				if (JalvonixEngineData.isSkip == 1 && JalvonixEngineData.isShow==2) {
					
					// counter1 counts OnGUI calls, which Unity can make several times per frame,
					// and both countdowns share it, so it can grow by two in one call.
					counter1++;
					
					if (counter1 > 100) {
						JalvonixEngineData.isSkip = 1;
						PlayerPrefs.DeleteKey("firsttime");
						PlayerPrefs.DeleteKey("SubModeIndex");
						PlayerPrefs.DeleteKey("showOptions");
						
						Application.Quit();		
						
					}
				}
			if(JalvonixEngineData.endfullads==4){
				counter1++;
				if(counter1>200){
					JalvonixEngineData.isSkip=1;
					PlayerPrefs.DeleteKey("firsttime");
					PlayerPrefs.DeleteKey("SubModeIndex");
					PlayerPrefs.DeleteKey("showOptions");
					
					Application.Quit();
				}
			}
				}
		
		
				
	}
	
	// Destroys unused assets
	void OnDestroy ()
	{
		// Frees assets that nothing references anymore and then forces a garbage collection.
		Resources.UnloadUnusedAssets ();
		System.GC.Collect ();
	}
}
