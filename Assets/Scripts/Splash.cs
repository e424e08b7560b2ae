/*
 * Runs the main menu scene: it draws a menu of animated buttons, an exit prompt and ad overlays,
 * and gates input behind a first-run wait. Start reads saved settings from PlayerPrefs and, on a
 * first launch, starts a coroutine that moves the firsttime state from 0 to 1 and then, seven
 * seconds later, to 2 (menu active) or 4 (upgrade screen). Update keeps that state in step with
 * PlayerPrefs and steps the button animations. OnGUI picks what to draw from the state, and
 * splashgui draws the menu itself. Both share the static flags in JalvonixEngineData, chiefly
 * isShow and isSkip, with the ad code.
 */
using UnityEngine;
using System.Collections;
using System;

public class Splash : MonoBehaviour {
	
	public Texture background1, menu;
	public Texture2D[] play, options, unlock;
	public Texture2D facebook, tweet, google;
	public Texture copyryt1;
	public Texture2D freeapp;
	public Texture button1;
	/// <summary>
	/// framePers is seconds per animation frame, so 0.05 gives 20 frames per second.
	/// </summary>
	float frames,framePers=0.05f;
	public GUISkin gui;
	public bool isAnim;
	float playFrame;
	bool isUnlockAnim;
	float unlockFrame,optionsFrame;
	bool isOptionsAnim;
	public Texture remove_add;
	bool exit;
	public Texture eprompt,yes,no;
	public Texture moreapp;
	/// <summary>
	/// Defaults to 1, so the free-app button shows unless a stored value turns it off.
	/// </summary>
	int Isfreeappenable=1;
	/// <summary>
	/// Alternates between 0 and 1 on each Escape release, so each press toggles the exit prompt.
	/// </summary>
	int count;
	bool tapback;
	public Texture BG;
	int sound=0;
	int Isbuyappenable;
	int showBannerAds;
	int showFullAds;
	int firsttime;
	public Texture Full_bg1;

	/// <summary>
	/// Fills in the hint and timer defaults, loads the ad and purchase flags, and picks the
	/// starting firsttime state. It also resets the time scale and mutes audio only when a saved
	/// sound value of 0 exists.
	/// </summary>
	void Start () 
	{
			Screen.orientation =ScreenOrientation.AutoRotation;
			if(!PlayerPrefs.HasKey("counthint"))
			{PlayerPrefs.SetInt("counthint", 5);}
			if(!PlayerPrefs.HasKey("counttimer"))
			{PlayerPrefs.SetInt("counttimer", 10);}
			if(PlayerPrefs.HasKey("showFullAds"))
			{showFullAds=PlayerPrefs.GetInt("showFullAds");}
			if(PlayerPrefs.HasKey("showBannewAds"))
			{showBannerAds=PlayerPrefs.GetInt("showBannewAds");}
			if(PlayerPrefs.HasKey("IsBuyAppEnable"))
			{Isbuyappenable=PlayerPrefs.GetInt("IsBuyAppEnable");}		
			if(PlayerPrefs.HasKey("IsFreeAppEnable"))
			{Isfreeappenable=PlayerPrefs.GetInt("IsFreeAppEnable");}					
			PlayerPrefs.DeleteKey("gamemode");
			Time.timeScale=1;
			if(PlayerPrefs.HasKey("sound"))
			{
			sound=PlayerPrefs.GetInt("sound");
			if(sound==0)
			{AudioListener.volume=0;}
			}
			
			if(!PlayerPrefs.HasKey("firsttime"))
			{
			// Only a launch with no stored firsttime key runs the timed wait. At this point
			// firsttime is still 0, so 0 is saved until the coroutine overwrites it.
			StartCoroutine("waitforresponse");
			PlayerPrefs.SetInt("firsttime", firsttime);
			}
			else
			{firsttime=PlayerPrefs.GetInt("firsttime");}			
			print("firsttime "+firsttime+showFullAds);

	
	}

	/// <summary>
	/// Sets state 1 and the please-wait flag right away. After seven seconds it settles on 4 when
	/// an upgrade prompt or message is pending, and otherwise on 2 with the flag cleared.
	/// </summary>
	IEnumerator waitforresponse()  
	{
		yield return new WaitForSeconds (0);
		firsttime=1;
		PlayerPrefs.SetInt("firsttime", 1);
		JalvonixEngineData.isPleaseWaitvalue=true;
		yield return new WaitForSeconds (7);
		if(UpgradeVersion.isshowUpgradePrompt || UpgradeVersion.message !=string.Empty)
		{
			PlayerPrefs.SetInt("firsttime", 4);
			firsttime=4;
		}
		else
		{
			PlayerPrefs.SetInt("firsttime", 2);
			firsttime=2;
			JalvonixEngineData.isPleaseWaitvalue=false;
		}
	}

	void Update () 
	{
		// While waiting in state 1, a stored showFullAds of 1 can end the wait early, but only
		// when no upgrade is pending and the please-wait flag has been cleared.
		if(PlayerPrefs.HasKey("showFullAds") )
		{
			if(showFullAds==0 && firsttime==1)
			{
				showFullAds=PlayerPrefs.GetInt("showFullAds");
				if (UpgradeVersion.isshowUpgradePrompt || UpgradeVersion.message !=string.Empty) {
			
				} else {
					if (showFullAds == 1 && JalvonixEngineData.isPleaseWaitvalue==false) {
						firsttime = 2;
						PlayerPrefs.SetInt ("firsttime", 2);	
					}
				}
			}
		}
		if(showFullAds==0 || showFullAds==1)
		{
			// In state 4 the state is re-read from PlayerPrefs, so a new value written to the key
			// takes effect.
			if(firsttime==4)
			{firsttime=PlayerPrefs.GetInt("firsttime");}
		}
		if(showFullAds==0 || showFullAds==1)
		{
			if(firsttime==2)
			{JalvonixEngineData.isPleaseWaitvalue=false;
			PlayerPrefs.SetInt("firsttime", 2);
			firsttime=2;}
		}
		// Animations advance only after a menu click has set isSkip 1 and isShow 2. The frame is a
		// float in [0, length): at Time.time 1.1, frames is about 22, and with three textures 22 %
		// 3 gives texture 1.
		if(JalvonixEngineData.isSkip==1 && JalvonixEngineData.isShow==2)
		{	
			if(isAnim)
			{frames= Time.time / framePers;
				playFrame= frames%play.Length;}
			if(isUnlockAnim)
			{frames= Time.time / framePers;
				unlockFrame= frames%unlock.Length;}
			if(isOptionsAnim)
			{frames= Time.time / framePers;
				optionsFrame= frames%options.Length;}
		}
	}
	void OnGUI()
	{	
		// States 0, 1 and 4 draw the menu with GUI disabled, so its buttons ignore clicks while pw
		// is drawn over it.
		if(firsttime==0)
		{
			GUI.enabled=false;
			splashgui();		
			GUI.enabled=true;
			JalvonixEngineData.pw();
		}
		else if(firsttime==1)
		{
			GUI.enabled=false;
			splashgui();
				GUI.enabled=true;
				JalvonixEngineData.pw();
		}
		else if(firsttime==2)
		{
			GUI.enabled=true;
			splashgui();
			if(JalvonixEngineData.isPleaseWaitvalue){
				JalvonixEngineData.pw();
			}
			// In state 2 the menu is drawn first, so the full-screen ad drawn here covers it.
			if(showFullAds==1)
			{
				if(JalvonixEngineData.isSkip==0 && JalvonixEngineData.isShow==1)
				{JalvonixEngineData.ongui();}
				
				// Once the navigation count made by menu clicks equals a nonzero FullAds_Counter,
				// the ad switches to isShow 3 and is drawn while its timer has not passed
				// FullAds_Time.
				if(JalvonixEngineData.FullAds_Counter!=0 && JalvonixEngineData.temp_FullAds_Counter==JalvonixEngineData.FullAds_Counter
				    && JalvonixEngineData.isShow==2)
				{		
					JalvonixEngineData.isShow=3;
					JalvonixEngineData.isSkip=0;
					PlayerPrefs.SetInt("dontcall",0);
					print("JalvonixEngineData.isSkip"+JalvonixEngineData.isSkip);
					print("JalvonixEngineData.isShow"+JalvonixEngineData.isShow);
				}
				if(JalvonixEngineData.isSkip==0 && JalvonixEngineData.isShow==3 && JalvonixEngineData.temp_FullAds_Time <= JalvonixEngineData.FullAds_Time)  
				{
					JalvonixEngineData.ongui();
				}
			}
			
		}
		else if(firsttime==4)
		{
			GUI.enabled=false;
			splashgui();
			JalvonixEngineData.pw();
			GUI.enabled=true;
			GUI.DrawTexture(new Rect(0,0,Screen.width,Screen.height),Full_bg1);
			if(UpgradeVersion.isshowUpgradePrompt || UpgradeVersion.message !=string.Empty)
			{UpgradeVersion.ongui();}
		}
	}	
	void splashgui()
	{
		// Sizes are scaled from a 480×800 layout with integer math. For example, a 240-pixel-wide
		// texture on a 1080-pixel-wide screen draws 1080*240/480 = 540 pixels wide.
		GUI.DrawTexture(new Rect(0,0,Screen.width*background1.width/480,Screen.height*background1.height/800),background1);
		// OnGUI runs several times per frame, and GetKeyDown stays true for that whole frame. The
		// tapback latch makes sure each press is handled once. On the first press count is 0, so
		// exit opens the prompt; the next press closes it.
		if (Input.GetKeyDown(KeyCode.Escape) && !tapback && JalvonixEngineData.isShow!=1) {
			tapback=true;
			if(count==0){exit=true;}
			else if(count==1){exit=false;}		
			JalvonixEngineData.isSkip=1;
			}
		if(Input.GetKeyUp(KeyCode.Escape) && tapback && JalvonixEngineData.isShow!=1){
			tapback=false;
			if(count<1){count++;}
			else{count=0;}
		}
			
		if(!exit)
		{
			GUI.skin=gui;
			GUI.DrawTexture(new Rect(Screen.width*0.002f,Screen.height*0.035f,Screen.width*menu.width/480,Screen.height*menu.height/800),menu);
			// Each button is a texture with an invisible GUI.Button laid over the same rectangle.
			GUI.DrawTexture(new Rect(Screen.width*0.3f,Screen.height*0.48f,Screen.width*play[0].width/480,Screen.height*play[0].height/800),play[(int)playFrame]);

		if(GUI.Button(new Rect(Screen.width*0.3f,Screen.height*0.48f,Screen.width*play[0].width/480,Screen.height*play[0].height/800),""))
			{
				// A click during an ad (isShow 1) does not start the animation or add to the
				// navigation counter, but it still sets isShow 2.
				if(JalvonixEngineData.isShow!=1)
				{isAnim=true;JalvonixEngineData.temp_FullAds_Counter++;}
				JalvonixEngineData.isShow=2;
				JalvonixEngineData.isSkip=1;
				
			}
			// The scene loads only once the play animation reaches frame 2, so the press animation
			// plays before the level changes.
			if((int)playFrame==2 && isAnim && JalvonixEngineData.isSkip==1 && JalvonixEngineData.isShow==2)
			{Application.LoadLevel("mode_select");}

			
			GUI.DrawTexture(new Rect(Screen.width*0.13f,Screen.height*0.65f,Screen.width*options[0].width/480,Screen.height*options[0].height/800),options[(int)optionsFrame]);
			
			if(GUI.Button(new Rect(Screen.width*0.13f,Screen.height*0.65f,Screen.width*options[0].width/480,Screen.height*options[0].height/800),""))
			{
				if(JalvonixEngineData.isShow!=1)
				{isOptionsAnim=true;JalvonixEngineData.temp_FullAds_Counter++;print("Navigation counter is:"+JalvonixEngineData.temp_FullAds_Counter);}
				JalvonixEngineData.isShow=2;
				JalvonixEngineData.isSkip=1;
			}
			if((int)optionsFrame==2 && isOptionsAnim && JalvonixEngineData.isSkip==1 && JalvonixEngineData.isShow==2)
			{Application.LoadLevel("options");}
			
			GUI.DrawTexture(new Rect(Screen.width*0.42f,Screen.height*0.65f,Screen.width*unlock[0].width/480,Screen.height*unlock[0].height/800),unlock[(int)unlockFrame]);
		
			if(GUI.Button(new Rect(Screen.width*0.42f,Screen.height*0.65f,Screen.width*unlock[0].width/480,Screen.height*unlock[0].height/800),""))
			{
				if(JalvonixEngineData.isShow!=1)
				{isUnlockAnim=true;JalvonixEngineData.temp_FullAds_Counter++;}
				JalvonixEngineData.isShow=2;
			JalvonixEngineData.isSkip=1;			
			}
			if((int)unlockFrame==2 && isUnlockAnim && JalvonixEngineData.isSkip==1 && JalvonixEngineData.isShow==2)
			{Application.LoadLevel("InApp");}
			
			
		if(Isfreeappenable==1)
			{	
				GUI.DrawTexture(new Rect(Screen.width*0.75f,Screen.height*0.66f,Screen.width*freeapp.width/480,Screen.height*freeapp.height/800),freeapp);
				
				if(GUI.Button(new Rect(Screen.width*0.75f,Screen.height*0.66f,Screen.width*freeapp.width/480,Screen.height*freeapp.height/800),""))
				{
				JalvonixEngineData.isSkip=1;
				JalvonixEngineData.isShow=2;
				    // The query string passes the DUC, Offset and FileType values from
				    // JalvonixEngineData.
				    Application.OpenURL("http://apps.example/engine/unity_android/FreeApps.php?DUC="+JalvonixEngineData.DUC+"&Offset="+JalvonixEngineData.Offset+"&Ftype="+JalvonixEngineData.FileType+"&param=freeapps");
				}
			}			
			
			GUI.DrawTexture(new Rect(Screen.width*0.1f,Screen.height*0.78f,Screen.width*button1.width/480,Screen.height*button1.height/800),button1);
			GUI.DrawTexture(new Rect(Screen.width*0.5f,Screen.height*0.8f,Screen.width*facebook.width/480,Screen.height*facebook.height/800),facebook);
			
			// The isShow check comes after GUI.Button, so during an ad the button still takes the
			// click but does nothing.
			if(GUI.Button(new Rect(Screen.width*0.5f,Screen.height*0.8f,Screen.width*facebook.width/480,Screen.height*facebook.height/800),"")&& JalvonixEngineData.isShow!=1)
			{
				Application.OpenURL("https://www.facebook.com/pages/example-studio/000000000000000");
				JalvonixEngineData.isSkip=1;
				JalvonixEngineData.isShow=2;
					
			}
			GUI.DrawTexture(new Rect(Screen.width*0.32f,Screen.height*0.81f,Screen.width*google.width/480,Screen.height*google.height/800),google);
			if(GUI.Button(new Rect(Screen.width*0.32f,Screen.height*0.81f,Screen.width*google.width/480,Screen.height*google.height/800),"") && JalvonixEngineData.isShow!=1)
			{
				Application.OpenURL("https://plus.google.com/b/000000000000000000000/000000000000000000000/posts");
				JalvonixEngineData.isSkip=1;
				JalvonixEngineData.isShow=2;
				
			}
			GUI.DrawTexture(new Rect(Screen.width*0.1f,Screen.height*0.85f,Screen.width*copyryt1.width/480,Screen.height*copyryt1.height/800),copyryt1);			
		// The remove-ads button needs both the buy flag and the banner flag set to 1.
		if(Isbuyappenable==1 && showBannerAds==1)
			{	
				GUI.DrawTexture(new Rect(Screen.width*0.39f,Screen.height*0.26f,Screen.width*button1.width/480,Screen.height*button1.height/800),button1);
				GUI.DrawTexture(new Rect(Screen.width*0.49f,Screen.height*0.3f,Screen.width*remove_add.width/480,Screen.height*remove_add.height/800),remove_add);
				
				if(GUI.Button(new Rect(Screen.width*0.49f,Screen.height*0.3f,Screen.width*remove_add.width/480,Screen.height*remove_add.height/800),""))
				{
					// BillingType is opened only when it is non-empty, not "NA", and contains an
					// http or https scheme. In every case the click still sets isSkip 1 and isShow
					// 2.
					if(!string.IsNullOrEmpty(JalvonixEngineData.BillingType) && JalvonixEngineData.BillingType!="NA" && (JalvonixEngineData.BillingType.Contains("http://") || JalvonixEngineData.BillingType.Contains("https://"))){
					Application.OpenURL(JalvonixEngineData.BillingType);
					}
					JalvonixEngineData.isSkip=1;
					JalvonixEngineData.isShow=2;
					
				}
			}						
		
		GUI.skin=null;
		
		// The footer and cross-promotion ads appear only once isShow has gone past 1.
		if(JalvonixEngineData.isSkip>=0 && JalvonixEngineData.isShow>1)
		{
				ServerAds.footer_ongui();
				CrossPromAds.Show_Btn=true;
				CrossPromAds.groupy=0;
				CrossPromAds.ongui();
		}
		
		}
		else
		{
			GUI.DrawTexture(new Rect(Screen.width*0.16f,Screen.height*0.34f,Screen.width*BG.width/480,Screen.height*BG.height/800),BG);
			GUI.DrawTexture(new Rect(Screen.width*0.21f,Screen.height*0.38f,Screen.width*eprompt.width/480,Screen.height*eprompt.height/800),eprompt);
			GUI.skin=gui;
			// The yes, no and more-apps controls take their look from custom styles of the skin,
			// and their textures only give the sizes.
			GUI.Label(new Rect(Screen.width*0.22f,Screen.height*0.58f,Screen.width*yes.width/480,Screen.height*yes.height/800),"",gui.customStyles[12]);
		

			// The hit areas are 1.4 times wider and 1.5 times taller than the yes and no labels.
			// Deleting firsttime here means the next launch runs the first-run wait again.
			if(GUI.Button(new Rect(Screen.width*0.18f,Screen.height*0.58f,Screen.width*yes.width*1.4f/480,Screen.height*yes.height*1.5f/800),""))
			{
				JalvonixEngineData.isSkip=1;
				PlayerPrefs.DeleteKey("firsttime");
				Application.Quit();
				Resources.UnloadUnusedAssets();
				System.GC.Collect();
				exit=true;
			}
			GUI.Label(new Rect(Screen.width*0.65f,Screen.height*0.58f,Screen.width*no.width/480,Screen.height*no.height/800),"",gui.customStyles[13]);
			if(GUI.Button(new Rect(Screen.width*0.61f,Screen.height*0.58f,Screen.width*no.width*1.4f/480,Screen.height*no.height*1.5f/800),""))
			{
				// Resetting count, tapback and exit returns to the menu, so the next Escape opens
				// the prompt again.
				count=0;
				tapback=false;
				exit=false;
				JalvonixEngineData.isSkip=1;
			}
			if(GUI.Button(new Rect(Screen.width*0.34f,Screen.height*0.54f,Screen.width*moreapp.width/480,Screen.height*moreapp.height/800),"",gui.customStyles[26]))
			{
				JalvonixEngineData.isSkip=1;
				Application.OpenURL("http://apps.example/engine/unity_android/FreeApps.php?DUC="+JalvonixEngineData.DUC+"&Offset="+JalvonixEngineData.Offset+"&Ftype="+JalvonixEngineData.FileType+"&param=freeapps");
			}
		}
		GUI.skin=null;
	}
	/// <summary>
	/// Besides saving the state, this frees unused assets and drops the full-ad texture reference
	/// held in JalvonixEngineData.
	/// </summary>
	void OnDestroy()
	{
		// Leaving the scene stores state 2, so returning to the menu skips the first-run wait. A quit
		// from the exit prompt keeps the key deleted.
		if(!exit)
		{PlayerPrefs.SetInt("firsttime", 2);}
		Resources.UnloadUnusedAssets();
		System.GC.Collect();
		JalvonixEngineData.Tex_fullAds=null;
	}
}
