/*
 * Starts the app, loads device and server configuration, and runs a full-screen ad and an optional
 * countdown "wait timer" screen. Awake is the single entry point: it fills the static app
 * constants and device fields, restores cached server answers from PlayerPrefs, and starts
 * coroutines that fetch fresh master settings, ad rules, the ad image and a default ad image.
 * Server answers land in static fields and PlayerPrefs, so other scripts and the next launch read
 * the same state. Update acts on flags set by the static GUI methods (ongui, FullAdWindow,
 * wait_timer_gui) because those methods cannot start coroutines themselves. The key productId0,
 * written when any purchase marker file is found, turns off every ad path.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Xml;
using System;

public class JalvonixEngineData : MonoBehaviour {
	/// <summary>
	/// Static so other scripts read the same app constants; Awake assigns them before any request
	/// URL is built from them.
	/// </summary>
	public static string DUC,ApplicationName,Offset,AppVersionNo,AppBuildNo,FileType,AdsId,AdsStatus,BuyAppStatus,FreeAppStatus,EngVerNo,CPButtonStatus,OS_ID,ClickedAdsId;
	public static string PhoneModel,IMEI,IMSI,CountryCode,ApplicationLanguage,OperatorName,FileAuthorizeStatus,FreeApp,PhoneLanguage,DeviceName,UserAgent,OSVersion,Android_ID;
	/// <summary>
	/// Native bridge used for device ids, network mode, settings checks and image decoding;
	/// ReadConfig and CheckSettings need it created first.
	/// </summary>
	public static WebViewObject webViewObject;
	
	private string masterResponsestr=string.Empty;
	/// <summary>
	/// Fields filled by FindMasterDetails from the '#'-separated master response, in the order of
	/// the split array.
	/// </summary>
	public static string MasterLink,IsAppAuth,IsBuyAppEnable,BillingType,IsFreeAppEnable,FreeAppButtontext,FreeAppButtonImage,IsForceUpdateEnable;
	public static string IsUpgradedVerAvl,ForceUpdDownloadLink,UpgradedInfoLink,AdPositions,Restriction;
	
	//master url strings
	public static string Full_StartDay="NA",Full_adtext,Full_reviewprompt,Full_buyappprompt,Full_downloadappprompt,Full_reviewtext,Full_reviewurl,Full_buyapptext,Full_buyappurl,Full_moreapptext,Full_moreappurl;
	public static string Full_versiontext,Full_versionurl,Full_versiontimercheck,Full_versionupdate,Full_removeapptext,Full_removeappurl;
	
	/// <summary>
	/// Defaults of "NA" keep string comparisons such as Full_fulladsdisable.Equals("1") from
	/// failing on null before the server answers.
	/// </summary>
	public static string Full_fulladsdisable="NA",Full_fulladsStartdisable="NA",Full_fulladsExitdisable="NA";
	
	//server side strings
	public static string Full_defaultBannerkey,Full_defaultBannerFetchTime="3";
	/// <summary>
	/// Server's current default-ad key; Awake compares it with the saved FullAduniqueKey to decide
	/// whether the default image must be downloaded again.
	/// </summary>
	public static string Full_defaultFullAdkey;
	/// <summary>
	/// Reference layout width; every GUI rect is scaled by Screen.width/sw, so x=20 on a 720-wide
	/// screen becomes 30.
	/// </summary>
	private static float sw = 480;
	/// <summary>
	/// Reference layout height, used the same way for y values and heights.
	/// </summary>
	private static float sh = 800;
	/// <summary>
	/// broadcastStatus, broadcastCounter and broadcastTime come from splitting broadcastdata on
	/// '@'.
	/// </summary>
	public static string Full_broadcastdata,broadcastStatus;
	public static int broadcastCounter,broadcastTime;
	public static int temp_broadcastCounter,temp_broadcastTime;
	
	//bool for Ads detection on Start
	public static bool FullAdsconn;
	public static bool BannerAdsconn;
	
	//Ads Rule Counter
	public static int PromptCounter;
	
//	bool for wait timer
	public static string waittimernewstatus="0";
	public static string Setmessage=string.Empty;
	
	//full-ad strings
	public static Texture Full_bg;
	private static Texture Full_Upperbg, Full_RemoveAds, Full_Skip,Full_ServerText;
	public static string FullAds_Url,Send_Url_ToServer;
	private static string FullAds_Xml;
	private static string FullAds_ImageUrl, FullAds_TargetLink, FullAds_PendingTargetLink;
	private string FullAds_Id,decodestatus=string.Empty;
	private string FullAds_BeaconUrl;
	/// <summary>
	/// Server limits for refetching ads; the temp_ fields below count progress against them.
	/// </summary>
	public static int FullAds_Counter=0, FullAds_Time=0, FullAds_Level=0, FullAds_LevelTime=0;
	public static int temp_FullAds_Counter=0, temp_FullAds_Time=0, temp_FullAds_Level=0, temp_FullAds_LevelTime=0;
	public static Texture2D Tex_fullAds;
	/// <summary>
	/// Set by the static FullAdWindow and handled in FullAds_Update, which can start the
	/// click-report coroutine.
	/// </summary>
	private static bool IsFullAdsClick;
	/// <summary>
	/// Three "please wait" frames loaded in Awake; pw indexes this array.
	/// </summary>
	public static Texture2D[] Image_Wait;
	private float frames, framePers = 1;
	private static float index;
	/// <summary>
	/// One-shot guards for the two refetch paths in FullAds_Update; the PlayerPrefs keys dontcall
	/// and dontcall1 re-arm them when set to 0.
	/// </summary>
	private bool dontcall=false,dontcall1=false;
	/// <summary>
	/// Becomes true once FullAdWindow has drawn; RequestTimeout checks it to see whether the ad was
	/// ever shown.
	/// </summary>
	private static bool Full=false;
	private static Font btnFont;
	
	private DateTime installationDate;
	private DateTime currentDate;
	private string dayValue,caldays;
	/// <summary>
	/// 1 when full ads are due (set by DateCalculation), forced to 0 each frame while productId0
	/// exists.
	/// </summary>
	public static int showFullAds=0;
	
	
	private static GUISkin customskin;
	
	//wait timer
	public static bool isShowLevel=false;
	public static bool isShowLevel2=false;
	public static bool isbtnclick=false;
	



 private static GUIStyle boxStyle;
  private Texture2D boxTexture;
 private static GUIStyle buttonStyle;
  private Texture2D buttonTexture;
  private Color color;
  public static Vector2 scrollPosition;
		
	private string gethints=string.Empty,gettimer=string.Empty,getmode=string.Empty;
	
	

	/// <summary>
	/// Holds the value of Full_broadcastdata only through the parse below.
	/// </summary>
	int chklogin=0;
	public static bool isPleaseWaitvalue = true;
	
	/// <summary>
	/// Marks that the ad or wait screen was dismissed.
	/// </summary>
	public static int isSkip;
	/// <summary>
	/// Ad display state as used here: 0 none yet, 1 ready to show, 2 dismissed or suppressed;
	/// values above 1 trigger the refetch checks.
	/// </summary>
	public static int isShow;
	private int dontcallvalue;
	private int dontcallvalue1;
	/// <summary>
	/// Becomes true at the end of FullAds_start; until then Update skips ad logic and ongui draws
	/// no ad.
	/// </summary>
	public static bool fulladsstartcall;
	private WWW w_getresponse;
	private WWW w_FullAdsdetail;
	private WWW w_URlToServer;
	private WWW w_fullAds;
	private WWW w_FBeacon;
	private XmlDocument xmlDoc;
	private Texture2D texture;
	public static bool isPleaseWaitvalue2;
	public static bool isFullImageRefresh;
	public static bool isPleasewaitExit;
	public static bool isvalue_ver;
	public static bool isvalue_forceUpdate;
	private int label;
	private int navigation;
	private int buyclick;
	private int buysuccess;
	/// <summary>
	/// Stage flag: 1 requests a new ad fetch, FullAds_Update moves it to 2, and FullAdWindow moves
	/// 2 to 3 once drawn.
	/// </summary>
	public static int endfullads;
	private string NetworkMode;
	
	//new master details
	string settingRes,DefaultFullAd_xml;
	XmlNodeList DefaultFullAdlist,DefaultFullAdContent;
	string defaultFull_imagestr,defaultFull_clicklink,defaultFull_uniquekey,FullAdkey;
	private static string defaultFullAd_TargetLink;
	private static bool removeadsclick;
	/// <summary>
	/// WaitSeconds is the current countdown; FetchNewMasterDetail and Check_wait_Timer_Condition
	/// reload it from WaitTimer.
	/// </summary>
	public static int WaitSeconds=5, WaitTimer_Counter=7;
	public static Texture waitbuy, waitcontinue, waitprompt;
	public static bool showWaitTimerValue=false;
	private static bool WaitTimerStart=false;
	public static int temp_WaitTimer_Counter=0;
	private static string waittimer_daystart="NA";
	/// <summary>
	/// Raw "seconds:times" pairs from the waittimer node before flattening into WaitTimer.
	/// </summary>
	private static string[] WaitTimerStr;
	public static int Count_waitTimer_Time=0;
	public static Font myfont2;
	/// <summary>
	/// Flat list of alternating entries: even indexes hold seconds, odd indexes hold how many
	/// dismissals use those seconds.
	/// </summary>
	public static ArrayList WaitTimer;
	public Texture splash;
	public static int showWaitTimer=0;
	
		/// <summary>
		/// Counts read from ID10.txt and ID11.txt in ReadInAppState.
		/// </summary>
		int hints,timer,mode;
 		int[] unlockarray5;
		
	private string[] MasterDetails;
	private string F_Detail;
	private string F_detail1;
	private XmlNodeList FullAdslist;
	private XmlNodeList FullAdsContent;
	private WWW w_FullAdsImage;
	private byte[] imageBytes;
	private byte[] decodedImageBytes;
	private string RegistrationRes;
		
	/// <summary>
	/// Startup order matters: the WebViewObject must exist before ReadConfig, and Master_start must
	/// run before the default-ad key check because it fills Full_defaultFullAdkey from the cached
	/// master XML.
	/// </summary>
	void Awake() {
		// These four keys are cleared so per-session values such as the prompt choice are
		// recomputed each launch.
		if(PlayerPrefs.HasKey("firsttime"))
		{
			PlayerPrefs.DeleteKey("firsttime");
		}
		if(PlayerPrefs.HasKey("ShowPromptOnce"))
		{
			PlayerPrefs.DeleteKey("ShowPromptOnce");
		}
		if(PlayerPrefs.HasKey("showOptions"))
		{
			PlayerPrefs.DeleteKey("showOptions");
		}
		if(PlayerPrefs.HasKey("SubModeIndex"))
		{
			PlayerPrefs.DeleteKey("SubModeIndex");
		}
		
		Image_Wait=new Texture2D[3];
		Image_Wait[0]=Resources.Load("PW_1")as Texture2D;
		Image_Wait[1]=Resources.Load("PW_2")as Texture2D;
		Image_Wait[2]=Resources.Load("PW_3")as Texture2D;
		
		// The object named Camera survives the scene change that follows.
		DontDestroyOnLoad(GameObject.Find("Camera"));
		// The scene switch does not stop the rest of Awake; this object keeps running its
		// coroutines afterwards.
		Application.LoadLevel("MainScene");
		#region App data
		  webViewObject = new GameObject("WebViewObject").AddComponent<WebViewObject>();
        // The callback only logs messages coming back from the web view.
        webViewObject.Init(msg => {
            Debug.Log(string.Format("CallFromJS[{0}]", msg));
            
        });		
		
		
		ApplicationName="Un Toque";
		Offset="2358";
		DUC="A411";
		AppVersionNo="1";
		AppBuildNo="1";

		AdsId = "2358";
		FileType = "1";
		AdsStatus = "1";
		
		BuyAppStatus="0";
		FreeAppStatus="1";
		EngVerNo="4";
		CPButtonStatus = "1";
		OS_ID = "9";
		
		IsBuyAppEnable = "0";
		IsFreeAppEnable = "1";
		
		// Stored as ints so other scenes can read them; FindMasterDetails overwrites them when the
		// server sends values.
		PlayerPrefs.SetInt("IsBuyAppEnable",Convert.ToInt32(IsBuyAppEnable));
		PlayerPrefs.SetInt("IsFreeAppEnable",Convert.ToInt32(IsFreeAppEnable));
		
		
		
		#endregion 
		
		ReadConfig();								//Reading Config of Device	
		
		NetworkMode=webViewObject.GetNetworkMode();           //for connection
		// Only null and a single space are treated as unknown; any other value goes into the
		// ad-detail query unchanged.
		if(NetworkMode==null || NetworkMode==" "){
			NetworkMode="NA";
		}
		FetchInAppDetails();
		
		StartCoroutine(GetFullAds());						//Getting unity with fullads
		StartCoroutine("DrawImageTimeOut");
		
		Master_start();
		
		//setting the tag in Prefs
		if(!PlayerPrefs.HasKey("FullAduniqueKey")){
			StartCoroutine(GetDefaultFullAdsDetails());
			
		}
		else if(PlayerPrefs.HasKey("FullAduniqueKey")){
			
			FullAdkey=PlayerPrefs.GetString("FullAduniqueKey");
			
			// A changed server key means the cached default image is stale and is downloaded
			// again.
			if(Full_defaultFullAdkey!=FullAdkey){
				StartCoroutine(GetDefaultFullAdsDetails());
			}
		}
	
		
		//the click link 
		if(PlayerPrefs.HasKey("FullAdclicklink")){
			defaultFullAd_TargetLink=PlayerPrefs.GetString("FullAdclicklink");
			
		}
		
		
		// Loads the PNG saved by an earlier run so a default ad exists before any network reply.
		StartCoroutine(LoadTextureFromFile());
		CheckSettings();
		
		//to read full complete
		if(!PlayerPrefs.HasKey("checkinappstate"))
		{
			PlayerPrefs.SetInt("checkinappstate",1);
			ReadInAppState();
		}
	}
	
	/// <summary>
	/// Converts purchase marker files ID1 to ID9 into product keys and also sets productId0, so any
	/// single purchase turns off all ads; ID10 and ID11 carry hint and timer counts.
	/// </summary>
	void ReadInAppState()
	{
		
		// The HasKey check keeps an existing value from being rewritten; the file's contents are
		// not read for these ids.
		if(!PlayerPrefs.HasKey ("productId1") && File.Exists(Application.persistentDataPath + "/ID1.txt")) {
			PlayerPrefs.SetString("productId1", "Beginner");
			PlayerPrefs.SetString("productId0", "RemoveAds");
		}
		
		if(!PlayerPrefs.HasKey ("productId2") && File.Exists(Application.persistentDataPath + "/ID2.txt")) {
			PlayerPrefs.SetString("productId2", "Challenger");
			PlayerPrefs.SetString("productId0", "RemoveAds");
		}
		
		//for troubleArray
		if(!PlayerPrefs.HasKey ("productId3") && File.Exists(Application.persistentDataPath + "/ID3.txt")) {
			PlayerPrefs.SetString("productId3", "Master Pro");
			// The third product also unlocks the level arrays.
			Unlock_Time_TroubleArray();
			PlayerPrefs.SetString("productId0", "RemoveAds");
		}
		
		if(!PlayerPrefs.HasKey ("productId4") && File.Exists(Application.persistentDataPath + "/ID4.txt")) {
			PlayerPrefs.SetString("productId4", "Unlimited Hints");
			PlayerPrefs.SetString("productId0", "RemoveAds");
		}
		
		if(!PlayerPrefs.HasKey ("productId5") && File.Exists(Application.persistentDataPath + "/ID5.txt")) {
			PlayerPrefs.SetString("productId5", "10 Hints");
			PlayerPrefs.SetString("productId0", "RemoveAds");
		}
		
		if(!PlayerPrefs.HasKey ("productId6") && File.Exists(Application.persistentDataPath + "/ID6.txt")) {
			PlayerPrefs.SetString("productId6", "50 Hints");
			PlayerPrefs.SetString("productId0", "RemoveAds");
		}
		
		if(!PlayerPrefs.HasKey ("productId7") && File.Exists(Application.persistentDataPath + "/ID7.txt")) {
			PlayerPrefs.SetString("productId7", "Unlimited Timer");
			PlayerPrefs.SetString("productId0", "RemoveAds");
		}
		
		if(!PlayerPrefs.HasKey ("productId8") && File.Exists(Application.persistentDataPath + "/ID8.txt")) {
			PlayerPrefs.SetString("productId8", "10 Timer");
			PlayerPrefs.SetString("productId0", "RemoveAds");
		}
		
		if(!PlayerPrefs.HasKey ("productId9") && File.Exists(Application.persistentDataPath + "/ID9.txt")) {
			PlayerPrefs.SetString("productId9", "50 timer");
			PlayerPrefs.SetString("productId0", "RemoveAds");
		}
		
		//hints
		
		if(File.Exists(Application.persistentDataPath + "/ID10.txt")) {
			hints = 0;
			gethints = readFile(Application.persistentDataPath,10);
			hints = Convert.ToInt32(gethints);
			// A zero or negative count leaves any existing counthint untouched.
			if(hints > 0){
				PlayerPrefs.SetInt("counthint",hints);
			}
		}
		
		//timer
		
		if(File.Exists(Application.persistentDataPath + "/ID11.txt")) {
			timer = 0;
			gettimer = readFile(Application.persistentDataPath,11);
			timer = Convert.ToInt32(gettimer);
			
			// Same rule as hints: only a positive count replaces counttimer.
			if(timer > 0){
				
				PlayerPrefs.SetInt("counttimer",timer);
			}
		}
	}//readinapp
	#region NEW PRODUCTS
		/// <summary>
		/// Writes a 100-entry array with index 0 set to 0 and the other 99 set to 1 under both
		/// LEVEL3 and LEVEL5.
		/// </summary>
		private void Unlock_Time_TroubleArray(){
		
			unlockarray5 = new int[] {0,1,1,1,1,1,1,1,1,1,
				1,1,1,1,1,1,1,1,1,1,
				1,1,1,1,1,1,1,1,1,1,
				1,1,1,1,1,1,1,1,1,1,
				1,1,1,1,1,1,1,1,1,1,
				1,1,1,1,1,1,1,1,1,1,
				1,1,1,1,1,1,1,1,1,1,
				1,1,1,1,1,1,1,1,1,1,
				1,1,1,1,1,1,1,1,1,1,
				1,1,1,1,1,1,1,1,1,1};
			PlayerPrefsX.SetIntArray("LEVEL3",unlockarray5);
		PlayerPrefsX.SetIntArray("LEVEL5",unlockarray5);
	
		}
		
	#endregion
 
 /// <summary>
 /// Maps save values 0 to 17 to ID{save}.txt in dirPath and returns its first line; any other value
 /// returns an empty string, and an empty or null path returns "path empty". A missing file makes
 /// File.OpenText throw.
 /// </summary>
 private string readFile(string dirPath,int save) {
		string Save = string.Empty;
			 if(dirPath != null && dirPath.Length > 0)
			  {
				 if(save==0){
					StreamReader reader = File.OpenText(dirPath +"/"+ "ID0.txt");
					Save = reader.ReadLine();
					reader.Close();
				}
				else if(save==1)
				{
					StreamReader reader = File.OpenText(dirPath +"/"+ "ID1.txt");
					Save = reader.ReadLine();
					reader.Close();
				}
				else if(save==2)
				{
					StreamReader reader = File.OpenText(dirPath +"/"+ "ID2.txt");
					Save = reader.ReadLine();
					reader.Close();
				}
				else if(save==3)
				{
					StreamReader reader = File.OpenText(dirPath +"/"+ "ID3.txt");
					Save = reader.ReadLine();
					reader.Close();
				}
				else if(save==4){
					StreamReader reader = File.OpenText(dirPath +"/"+ "ID4.txt");
					Save = reader.ReadLine();
					reader.Close();
				}
				else if(save==5){
					StreamReader reader = File.OpenText(dirPath +"/"+ "ID5.txt");
					Save = reader.ReadLine();
					reader.Close();
				}
				else if(save==6){
					StreamReader reader = File.OpenText(dirPath +"/"+ "ID6.txt");
					Save = reader.ReadLine();
					reader.Close();
				}
				else if(save==7){
					StreamReader reader = File.OpenText(dirPath +"/"+ "ID7.txt");
					Save = reader.ReadLine();
					reader.Close();
				}
				else if(save==8){
					StreamReader reader = File.OpenText(dirPath +"/"+ "ID8.txt");
					Save = reader.ReadLine();
					reader.Close();
				}
				else if(save==9){
					StreamReader reader = File.OpenText(dirPath +"/"+ "ID9.txt");
					Save = reader.ReadLine();
					reader.Close();
				}
				else if(save==10){
					StreamReader reader = File.OpenText(dirPath +"/"+ "ID10.txt");
					Save = reader.ReadLine();
					reader.Close();
				}
				else if(save==11){
					StreamReader reader = File.OpenText(dirPath +"/"+ "ID11.txt");
					Save = reader.ReadLine();
					reader.Close();
				}
				else if(save==12){
					StreamReader reader = File.OpenText(dirPath +"/"+ "ID12.txt");
					Save = reader.ReadLine();
					reader.Close();
				}
				else if(save==13){
					StreamReader reader = File.OpenText(dirPath +"/"+ "ID13.txt");
					Save = reader.ReadLine();
					reader.Close();
				}
				else if(save==14){
					StreamReader reader = File.OpenText(dirPath +"/"+ "ID14.txt");
					Save = reader.ReadLine();
					reader.Close();
				}
				else if(save==15){
					StreamReader reader = File.OpenText(dirPath +"/"+ "ID15.txt");
					Save = reader.ReadLine();
					reader.Close();
				}
				else if(save==16){
					StreamReader reader = File.OpenText(dirPath +"/"+ "ID16.txt");
					Save = reader.ReadLine();
					reader.Close();
				}
				else if(save==17){
					StreamReader reader = File.OpenText(dirPath +"/"+ "ID17.txt");
					Save = reader.ReadLine();
					reader.Close();
				}
			  }else{
				Save = "path empty";
			  }
			return Save;
		}//Read File
	

	
	
	/// <summary>
	/// DontKeepActivity returns the text "true" when the device option is on; only then is the
	/// warning text stored for other screens to show.
	/// </summary>
	void CheckSettings(){
		
			settingRes=webViewObject.DontKeepActivity();
			if(settingRes=="true"){
				Setmessage="Note: \n \n It appears you have activated some developer testing options. It may hamper the functioning of this app and other apps on your device.Please go to 'Developer Options' from 'Settings' turn off 'Don't Keep Activities'and keep the limit background process option as 'Standard Limit'.";
			}
			
	}//CheckSettings
	

	
	/// <summary>
	/// Loads usage counters saved by other scenes; label sums label through label5, for example
	/// 2+0+1 gives 3.
	/// </summary>
	void FetchInAppDetails(){
		if(PlayerPrefs.HasKey("showFullAds")){
			showFullAds=PlayerPrefs.GetInt("showFullAds");
		}
		if(PlayerPrefs.HasKey("label")){
			// label starts at 0 for a new instance, so these additions give the total across the
			// six keys.
			label = label + PlayerPrefs.GetInt("label");
		}
		if(PlayerPrefs.HasKey("label1")){
			label = label + PlayerPrefs.GetInt("label1");
		}
		if(PlayerPrefs.HasKey("label2")){
			label = label + PlayerPrefs.GetInt("label2");
		}
		if(PlayerPrefs.HasKey("label3")){
			label = label + PlayerPrefs.GetInt("label3");
		}
		if(PlayerPrefs.HasKey("label4")){
			label = label + PlayerPrefs.GetInt("label4");
		}
		if(PlayerPrefs.HasKey("label5")){
			label = label + PlayerPrefs.GetInt("label5");
		}
		if(PlayerPrefs.HasKey("navigation")){
			navigation = PlayerPrefs.GetInt("navigation");
		}
		if(PlayerPrefs.HasKey("buyclick")){
			buyclick = PlayerPrefs.GetInt("buyclick");
		}
		if(PlayerPrefs.HasKey("success")){
			buysuccess = PlayerPrefs.GetInt("success");
		}
		
	}
	
	/// <summary>
	/// Called after the ad-detail request has sent these counters, so each launch reports only what
	/// happened since the last report.
	/// </summary>
	void ResetInAppValues(){
		//reseting levels
		if(PlayerPrefs.HasKey("label")){
			PlayerPrefs.DeleteKey("label");
		}
		if(PlayerPrefs.HasKey("label1")){
			PlayerPrefs.DeleteKey("label1");
		}
		if(PlayerPrefs.HasKey("label2")){
			PlayerPrefs.DeleteKey("label2");
		}
		if(PlayerPrefs.HasKey("label3")){
			PlayerPrefs.DeleteKey("label3");
		}
		if(PlayerPrefs.HasKey("label4")){
			PlayerPrefs.DeleteKey("label4");
		}
		if(PlayerPrefs.HasKey("label5")){
			PlayerPrefs.DeleteKey("label5");
		}
		if(PlayerPrefs.HasKey("navigation")){
			PlayerPrefs.DeleteKey("navigation");
		}
		if(PlayerPrefs.HasKey("buyclick")){
			PlayerPrefs.DeleteKey("buyclick");
		}
		if(PlayerPrefs.HasKey("success")){
			PlayerPrefs.DeleteKey("success");
		}
		label=0;
		navigation=0;
		buyclick = 0;
		buysuccess=0;
	}
	
		/// <summary>
		/// Fills device fields used in request URLs; must run after the WebViewObject exists, as it
		/// asks it for ids.
		/// </summary>
		public void ReadConfig() {
		PhoneModel = SystemInfo.deviceModel;
		// Spaces become %20 so the model can be placed straight into query strings.
		PhoneModel=removeWhiteSpace(PhoneModel);
		DeviceName=SystemInfo.deviceName;
		PhoneLanguage = Application.systemLanguage.ToString();
		ApplicationLanguage = "English";
		OSVersion = SystemInfo.operatingSystem;
		OperatorName="AIRCEL";
		
		IMEI=webViewObject.GetDeviceId();
		IMSI=webViewObject.GetIMSI();
		Android_ID=webViewObject.GetAndroidId();
		
		// A missing id is replaced by a fixed prefix plus a random number from 10000 to 99998, so
		// a new value is made each launch.
		if(IMEI==string.Empty || IMEI==null || IMEI=="NA")
		{
			IMEI="0123456789" + UnityEngine.Random.Range(10000,99999);
		}
		
		if(IMSI==string.Empty || IMSI==null)
		{
			IMSI="89014103211118510720";
		}
		
		CountryCode="310";
		FileAuthorizeStatus = "0";
		
		UserAgent="Mozilla/5.0 (compatible; MSIE 9.0; Android 4.1.1;en-gb;GT-I9300 Build/JRO03C)"+"AppleWebKit/535.19(KHTML,like Gecko)Chrome/18.0.1025.166 Mobile Safari/535.19)";
		
	}//ReadConfig	

/// <summary>
/// Counts the launch, then loads cached server settings if they exist before refreshing them, so
/// values are ready while requests run.
/// </summary>
void Master_start(){
	
	// First launch stores 0, then the next block raises it, so the first launch sees PromptCounter
	// 1.
	if(!PlayerPrefs.HasKey("PromptCounterstr")){
			PlayerPrefs.SetInt("PromptCounterstr",0);
		}
		if(PlayerPrefs.HasKey("PromptCounterstr")){
			PromptCounter = PlayerPrefs.GetInt("PromptCounterstr");
			PromptCounter++;
			PlayerPrefs.SetInt("PromptCounterstr",PromptCounter);
		}
		// showFullAds is only saved after a completed ad-detail pass, so its absence means no
		// cache to read yet.
		if(!PlayerPrefs.HasKey("showFullAds")){
			StartCoroutine(HitMasterLink());
		}
		else{
			FindMasterDetails();
			StartCoroutine(HitMasterLink());
		}
		 
		//full ads urls
		if(!PlayerPrefs.HasKey("showFullAds")){
			StartCoroutine(GetFullAdsMasterDetail());
		}
		else{
			// Cached rules are applied and the ad UI set up now; on the first run FullAds_start
			// happens in GetFullAdsMasterDetail after the reply.
			FetchNewMasterDetail();
			FullAds_start();
			StartCoroutine(GetFullAdsMasterDetail());
		}
	// Registration repeats every launch until the server has answered "1" once.
	if(!PlayerPrefs.HasKey("Appregister"))
				{
					StartCoroutine(AppRegistration());
				}
	
	}//Master_start
	
	
		
	/// <summary>
	/// Sends app and device details to the master endpoint and caches the '#'-separated reply as a
	/// string array.
	/// </summary>
	public  IEnumerator HitMasterLink(){//HitMasterLink
		
			MasterLink ="http://config.engine.example/engine/unity_android/Master.php?DUC="+DUC+"&Offset="+Offset+"&VersinNo="+AppVersionNo+"&BuildNo="+AppBuildNo+
			"&IMEI="+IMEI+"&IMSI="+IMSI+"&PhoneModel="+PhoneModel+"&Countrycode="+CountryCode+"&PhoneLanguage="+PhoneLanguage+
			"&OperatorName="+OperatorName+"&FileAuthorizeStatus="+FileAuthorizeStatus+
			"&BuyAppStatus="+BuyAppStatus+"&FreeAppStatus="+FreeAppStatus+
			"&AppLanguage="+ApplicationLanguage+"&FileType="+FileType+"&EngVer="+EngVerNo+"&temp1=1&temp2=2&temp3=3&temp4=4" ;

		w_getresponse = new WWW(MasterLink);
		yield return w_getresponse;
    // Set after the request finishes whether it succeeded or not.
    isvalue_forceUpdate=true;

		try
	    {
		  if(w_getresponse.error == null)
		  {
			 masterResponsestr = w_getresponse.text;
			 // A reply with no '#' is ignored, so the last cached array stays in force.
			 if (masterResponsestr.IndexOf('#') != -1)
			 {
				masterResponse = masterResponsestr.Split('#');
				PlayerPrefsX.SetStringArray("Master",masterResponse);
				FindMasterDetails();
				} 
		   
		  }
		  else
		  {
			Debug.Log("MasterResponse error is"+w_getresponse.error);
		  }
		}
		catch(Exception ex)
		{
		  throw ex;
		}
}//HitMasterLink
		
private string[] masterResponse;
		
		/// <summary>
		/// Reads positional values 0 to 11 from the cached array; empty entries keep the previous
		/// value of each field.
		/// </summary>
		public void FindMasterDetails()
		{
			if(PlayerPrefs.HasKey("Master")){
				MasterDetails=PlayerPrefsX.GetStringArray("Master");
				
				if(MasterDetails.Length>1){
				
					if(MasterDetails[0]!=null && MasterDetails[0]!=string.Empty){
						IsAppAuth=MasterDetails[0];	
					}
					
					if(MasterDetails[1]!=null && MasterDetails[1]!=string.Empty){
						IsBuyAppEnable=MasterDetails[1];
					// Convert.ToInt32 throws if the server sends a non-numeric value here.
					PlayerPrefs.SetInt("IsBuyAppEnable",Convert.ToInt32(IsBuyAppEnable));
					
					}
					if(MasterDetails[2]!=null && MasterDetails[2]!=string.Empty){
						BillingType=MasterDetails[2];	
					}

					if(MasterDetails[3]!=null && MasterDetails[3]!=string.Empty){
						IsFreeAppEnable=MasterDetails[3];
						PlayerPrefs.SetInt("IsFreeAppEnable",Convert.ToInt32(IsFreeAppEnable));
					}

					if(MasterDetails[4]!=null && MasterDetails[4]!=string.Empty){
						FreeAppButtontext=MasterDetails[4];	
					}

					if(MasterDetails[5]!=null && MasterDetails[5]!=string.Empty){
						FreeAppButtonImage=MasterDetails[5];	
					}

					if(MasterDetails[6]!=null && MasterDetails[6]!=string.Empty){
						IsForceUpdateEnable=MasterDetails[6];	
					}

					if(MasterDetails[7]!=null && MasterDetails[7]!=string.Empty){
						IsUpgradedVerAvl=MasterDetails[7];	
					}

					if(MasterDetails[8]!=null && MasterDetails[8]!=string.Empty){
						ForceUpdDownloadLink=MasterDetails[8];	
						// TrimEnd strips trailing whitespace so the link opens correctly.
						ForceUpdDownloadLink=ForceUpdDownloadLink.TrimEnd();
					}

					if(MasterDetails[9]!=null && MasterDetails[9]!=string.Empty){
						UpgradedInfoLink=MasterDetails[9];	
						UpgradedInfoLink=UpgradedInfoLink.TrimEnd();
					}
					
					if(MasterDetails[10]!=null && MasterDetails[10]!=string.Empty){
						AdPositions=MasterDetails[10];	
					}
					
					if(MasterDetails[11]!=null && MasterDetails[11]!=string.Empty){
						Restriction=MasterDetails[11];	
					}
					
				
				}//For err
			}
		}//FindMasterDetails()

	
	//*****filldown full ad************////////////
	
	
	public IEnumerator GetFullAdsMasterDetail(){
		// The query carries the counters from FetchInAppDetails; they are cleared later in this
		// method by ResetInAppValues.
		w_FullAdsdetail = new WWW("http://ads.engine.example/V4/masterdetail/masterdetail.php?PID="+Offset+"&DUC="+DUC+"&OSID="+OS_ID+"&ADTYPE=F&FTYPE="+FileType+"&imei="+IMEI+"&navigation="+navigation+"&buyclick="+buyclick+"&buysuccess="+buysuccess+"&levelplay="+label+"&ntype="+NetworkMode+"&mode=1");
		yield return w_FullAdsdetail;
		
		
		try{
			
			
		if(w_FullAdsdetail.error == null){
			
			F_Detail = w_FullAdsdetail.text;
			w_FullAdsdetail = null;
			// Every '&' is escaped so the text can be parsed as XML in FetchNewMasterDetail.
			F_Detail=F_Detail.Replace("&","&amp;");
			
			// Both branches hold, so every successful reply replaces the cache.
			if(PlayerPrefs.HasKey("NewMasterDetailResponse") || !PlayerPrefs.HasKey("NewMasterDetailResponse")){
				PlayerPrefs.SetString("NewMasterDetailResponse",F_Detail);
			}
			
			FetchNewMasterDetail();	
		}
		}
		catch(Exception ex){
			Debug.Log("w_FullAdsdetail error is:"+(w_FullAdsdetail != null ? w_FullAdsdetail.error : ex.Message));
			throw ex;
		}

		// These flags mark that the first ad-detail pass finished, even when the request returned
		// an error.
		FullAdsconn=true;
		BannerAdsconn=true;
		isvalue_ver=true;
		
		if(!PlayerPrefs.HasKey("showFullAds"))
		{
			FullAds_start();
		}
		
		//adstartday day calculation
		DateCalculation();
		ResetInAppValues();
		
		//this for rule point
		
		if(Full_buyappprompt==string.Empty || Full_buyappprompt=="NA" || Full_buyappprompt==null){
		}
		else{
		// Each prompt fires on launch N, N+5 and N+10; with buyappprompt "3" that is launches 3, 8
		// and 13.
		if(PromptCounter==Convert.ToInt32(Full_buyappprompt) || PromptCounter==Convert.ToInt32(Full_buyappprompt)+5 || PromptCounter==Convert.ToInt32(Full_buyappprompt)+10 ){
				PlayerPrefs.SetInt("ShowPromptOnce",1);
			}
		}
		if(Full_reviewprompt==string.Empty || Full_reviewprompt=="NA" || Full_reviewprompt==null){
		}
		else{
			if(PromptCounter==Convert.ToInt32(Full_reviewprompt) || PromptCounter==Convert.ToInt32(Full_reviewprompt)+5 || PromptCounter==Convert.ToInt32(Full_reviewprompt)+10 ){
				// Checked after the buy rule, so on a launch matching both, 2 replaces 1; the
				// download rule below can replace either.
				PlayerPrefs.SetInt("ShowPromptOnce",2);
				}
		}
		if(Full_downloadappprompt==string.Empty || Full_downloadappprompt=="NA" || Full_downloadappprompt==null){
			
		}
		else{
			if(PromptCounter==Convert.ToInt32(Full_downloadappprompt) || PromptCounter==Convert.ToInt32(Full_downloadappprompt)+5 || PromptCounter==Convert.ToInt32(Full_downloadappprompt)+10 ){
				PlayerPrefs.SetInt("ShowPromptOnce",3);
				}
		}
		
		// Awake deleted the key, so 0 means no prompt this launch.
		if(!PlayerPrefs.HasKey("ShowPromptOnce")){
			PlayerPrefs.SetInt("ShowPromptOnce",0);
		}
	}
	
	XmlNodeList DetailList,FullContent;
	/// <summary>
	/// Parses the cached ad-detail XML under root; nodes holding "NA" or empty text are skipped, so
	/// the earlier value stays.
	/// </summary>
	public void FetchNewMasterDetail(){

		if(PlayerPrefs.HasKey("NewMasterDetailResponse")){//MasterDetailResponse

			F_detail1=PlayerPrefs.GetString("NewMasterDetailResponse");
			xmlDoc = new XmlDocument();
			xmlDoc.LoadXml(F_detail1);
			DetailList = xmlDoc.GetElementsByTagName("root");
			foreach (XmlNode DetailInfo in DetailList){
				FullContent = DetailInfo.ChildNodes;
			foreach (XmlNode DetailItems in FullContent)
					        {
					            if(DetailItems.Name == "adstartday" && DetailItems.InnerText!="NA" && DetailItems.InnerText!=string.Empty)
					            {
					                Full_StartDay = DetailItems.InnerText;
					            }
					            if(DetailItems.Name == "adtext" && DetailItems.InnerText!="NA" && DetailItems.InnerText!=string.Empty)
					            {
					                Full_adtext = DetailItems.InnerText;
					            }
								if(DetailItems.Name == "reviewprompt" && DetailItems.InnerText!="NA" && DetailItems.InnerText!=string.Empty)
					            {
					                Full_reviewprompt = DetailItems.InnerText;
					            }
								if(DetailItems.Name == "buyappprompt" && DetailItems.InnerText!="NA" && DetailItems.InnerText!=string.Empty)
					            {
					                Full_buyappprompt = DetailItems.InnerText;
					            }
								if(DetailItems.Name == "downloadappprompt" && DetailItems.InnerText!="NA" && DetailItems.InnerText!=string.Empty)
					            {
					                Full_downloadappprompt = DetailItems.InnerText;
					            }
					            if(DetailItems.Name == "reviewtext" && DetailItems.InnerText!="NA" && DetailItems.InnerText!=string.Empty)
					            {
					                Full_reviewtext = DetailItems.InnerText;
					            }
					            if(DetailItems.Name == "reviewurl" && DetailItems.InnerText!="NA" && DetailItems.InnerText!=string.Empty)
					            {
					                Full_reviewurl = DetailItems.InnerText;
					            }
					            if(DetailItems.Name == "removeapptext" && DetailItems.InnerText!="NA" && DetailItems.InnerText!=string.Empty)
					            {
					                Full_removeapptext = DetailItems.InnerText;
					            }
					            if(DetailItems.Name == "removeappurl" && DetailItems.InnerText!="NA" && DetailItems.InnerText!=string.Empty)
					            {
					                Full_removeappurl = DetailItems.InnerText;
					            }
					            if(DetailItems.Name == "buyapptext" && DetailItems.InnerText!="NA" && DetailItems.InnerText!=string.Empty)
					            {
					                Full_buyapptext = DetailItems.InnerText;
					            }
					            if(DetailItems.Name == "buyappurl" && DetailItems.InnerText!="NA" && DetailItems.InnerText!=string.Empty)
					            {
					                Full_buyappurl = DetailItems.InnerText;
					            }
					            if(DetailItems.Name == "moreapptext" && DetailItems.InnerText!="NA" && DetailItems.InnerText!=string.Empty)
					            {
					                Full_moreapptext = DetailItems.InnerText;
					            }
					            if(DetailItems.Name == "moreappurl" && DetailItems.InnerText!="NA" && DetailItems.InnerText!=string.Empty)
					            {
					                Full_moreappurl = DetailItems.InnerText;
					            }
					            if(DetailItems.Name == "versiontext" && DetailItems.InnerText!="NA" && DetailItems.InnerText!=string.Empty)
					            {
					                Full_versiontext = DetailItems.InnerText;
					            }
					            if(DetailItems.Name == "versionurl" && DetailItems.InnerText!="NA" && DetailItems.InnerText!=string.Empty)
					            {
					                Full_versionurl = DetailItems.InnerText;
									Full_versionurl=Full_versionurl.TrimEnd();
					            }
					            if(DetailItems.Name == "versiontimercheck" && DetailItems.InnerText!="NA" && DetailItems.InnerText!=string.Empty)
					            {
					                Full_versiontimercheck = DetailItems.InnerText;
					            }
					            if(DetailItems.Name == "versionupdate" && DetailItems.InnerText!="NA" && DetailItems.InnerText!=string.Empty)
					            {
					                Full_versionupdate = DetailItems.InnerText;
					            }
					            if(DetailItems.Name == "fulladsdisable" && DetailItems.InnerText!="NA" && DetailItems.InnerText!=string.Empty)
					            {
					                Full_fulladsdisable = DetailItems.InnerText;
					            }
					            if(DetailItems.Name == "fulladsstart" && DetailItems.InnerText!="NA" && DetailItems.InnerText!=string.Empty)
					            {
					                Full_fulladsStartdisable = DetailItems.InnerText;
					            }
					            if(DetailItems.Name == "fulladsend" && DetailItems.InnerText!="NA" && DetailItems.InnerText!=string.Empty)
					            {
					                Full_fulladsExitdisable = DetailItems.InnerText;
					            }
					            
					            //wait timer
					            if(DetailItems.Name == "waittimerdaycount" && DetailItems.InnerText!="NA" && DetailItems.InnerText!=string.Empty)
					            {
					                WaitTimer_Counter = Convert.ToInt32(DetailItems.InnerText);
					            }
					            if(DetailItems.Name == "waittimerdaystart" && DetailItems.InnerText!="NA" && DetailItems.InnerText!=string.Empty)
					            {
					                waittimer_daystart = DetailItems.InnerText;
					            }
					            if(DetailItems.Name == "waittimernewstatus" && DetailItems.InnerText!="NA" && DetailItems.InnerText!=string.Empty)
					            {
					                waittimernewstatus = DetailItems.InnerText;
					            }
					            if(DetailItems.Name == "waittimer" && DetailItems.InnerText!="NA" && DetailItems.InnerText!=string.Empty)
					            {
									// "5:3,10:2" becomes [5,3,10,2] and WaitSeconds starts at 5;
									// each pair must contain a ':' or time[1] throws.
									WaitTimerStr = DetailItems.InnerText.Split(',');
									WaitTimer = new ArrayList();
									for(int j=0;j<WaitTimerStr.Length;j++)
									{
										string[] time = WaitTimerStr[j].Split(':');
										WaitTimer.Add(time[0]);
										WaitTimer.Add(time[1]);
									}
									// Reading the countdown here resets any countdown in progress.
									WaitSeconds = Convert.ToInt32(WaitTimer[0].ToString());
					            }
					            
					            //serverside default 
					             if(DetailItems.Name == "defaultbannerukey" && DetailItems.InnerText!="NA" && DetailItems.InnerText!=string.Empty)
					            {
					                Full_defaultBannerkey = DetailItems.InnerText;
					            }
					            if(DetailItems.Name == "defaultbannerfetchtime" && DetailItems.InnerText!="NA" && DetailItems.InnerText!=string.Empty)
					            {
					                Full_defaultBannerFetchTime = DetailItems.InnerText;
					            }
					            if(DetailItems.Name == "defaultfullbannerukey" && DetailItems.InnerText!="NA" && DetailItems.InnerText!=string.Empty)
					            {
					                Full_defaultFullAdkey = DetailItems.InnerText;
					            }
					            // new broadcasting
					             if(DetailItems.Name == "broadcastdata" && DetailItems.InnerText!="NA" && DetailItems.InnerText!=string.Empty)
					            {
					                Full_broadcastdata = DetailItems.InnerText;
									 // Three '@'-separated parts are expected: status, counter and
									 // time; "NA" or empty counter or time becomes 0.
									 string[] words=Full_broadcastdata.Split('@');
									 broadcastStatus=words[0];
									 if(words[1]==string.Empty || words[1]=="NA"){
									 	broadcastCounter=0;
									 }
									 else{
										broadcastCounter =Convert.ToInt32(words[1]);
									 }
									 
									 if(words[2]==string.Empty || words[2]=="NA"){
									 	broadcastTime=0;
									 }
									 else{
										broadcastTime =Convert.ToInt32(words[2]);
									 }
					            }
		
						//end full ad strings
			}
			}	
			
		}//play prefs Master.
		
	}//FetchNewMasterDetail

	/// <summary>
	/// Builds GUI styles, loads fonts and textures, then sets fulladsstartcall, which lets Update
	/// and ongui start working with ads.
	/// </summary>
	void FullAds_start(){
		//Setting resolution for UI
		checkresolution();
		
		boxStyle=new GUIStyle();
 		boxTexture = new Texture2D(400,400);
 		
 		buttonStyle=new GUIStyle();
 		buttonTexture = new Texture2D(200,200);
 		  	
		
 		buttonStyle.alignment = TextAnchor.MiddleCenter;
 		
		// Only the area inside a 2-pixel border is painted, leaving the outer ring as created.
		for(int y=2;y<boxTexture.height-2;y++)
		{
		    for(int x=2;x<boxTexture.width-2;x++)
			{
		        
		        color=new Color(0,0,0);
		      boxTexture.SetPixel(x,y,color);
		    }
			}
  		boxTexture.Apply();
  		boxStyle.normal.background=boxTexture;
//buttons

  for(int y=0;y<buttonTexture.height;y++)
		{
		    for(int x=0;x<buttonTexture.width;x++)
			{
		        
		        color=new Color(255,255,255);
		      buttonTexture.SetPixel(x,y,color);
		    }
		}
  buttonTexture.Apply();
  buttonStyle.normal.textColor=Color.black;
  buttonStyle.normal.background=buttonTexture;
  
		//full Ad textures
		Full_bg=Resources.Load("Full ads/background-bg")as Texture;
		Full_Upperbg=Resources.Load("Full ads/background-upper-bg")as Texture; 
		Full_RemoveAds=Resources.Load("Full ads/remove-ads")as Texture;
		Full_Skip=Resources.Load("Full ads/skip-button")as Texture;
		Full_ServerText=Resources.Load("Full ads/server-text-bg")as Texture;
		
		
		customskin = Resources.Load("Customskin")as GUISkin;

		//wait Timer
		waitbuy = Resources.Load("WaitTimer/Buy_S") as Texture;
		waitcontinue = Resources.Load("WaitTimer/Continue_S") as Texture;
		waitprompt = Resources.Load("WaitTimer/Prompt") as Texture;
		
		
		// Must be last: ongui and Update rely on the textures and skin above once this is true.
		fulladsstartcall=true;
		
	}
	
	/// <summary>
	/// Runs every frame: handles the remove-ads request, applies the purchase state, drives ad
	/// refetching and the wait-timer countdown.
	/// </summary>
	void Update () {
		
		// Set by a static GUI button; the scene change is done here instead of inside OnGUI.
		if(removeadsclick){
			
		removeadsclick=false;
			
		Application.LoadLevel("InApp");
		}
		
		
		// Rewritten every frame so a purchase made in another scene takes effect right away.
		if(PlayerPrefs.HasKey("productId0")){
			
			showFullAds=0;
			ServerAds.showBannerAds=0;
			showWaitTimer =0;
			
		}
		
		if(fulladsstartcall){
			
		FullAds_Update ();
		
		// Counters above their limit wrap to 0, so counting starts over.
		if(temp_FullAds_Counter > FullAds_Counter){
			temp_FullAds_Counter=0;
		}
		if(temp_FullAds_Level > FullAds_Level){
			temp_FullAds_Level=0;
		}
		}
		
		// Moves the state from "none yet" to "ready" once full ads are allowed.
		if(showFullAds == 1 && isShow == 0 ){
			isShow = 1;
		}
		if(!PlayerPrefs.HasKey("productId0")){
			wait_timer_update();
		}
		
	}

	//Full ad Update
	private void FullAds_Update (){
		
		// The PlayerPrefs value lets other code re-arm this one-shot by writing 0.
		if(PlayerPrefs.HasKey("dontcall")) {
			dontcallvalue = PlayerPrefs.GetInt("dontcall");
		}
		if(dontcall && dontcallvalue == 0){
			dontcall = false ;
		}
		
		// Fires once per dismissal; temp_FullAds_Time past its limit clears the ad so nothing
		// further is shown.
		if(!dontcall && isShow > 1){ 
			dontcall=true;
			PlayerPrefs.SetInt("dontcall",1);
			if(temp_FullAds_Time > FullAds_Time){
				Tex_fullAds=null;
			}
			else if(FullAds_Time != 0 && temp_FullAds_Time <= FullAds_Time-1 && temp_FullAds_Counter == FullAds_Counter-1 && FullAds_Counter != 0 && showFullAds == 1 && !isPleaseWaitvalue2){
				temp_FullAds_Time++;
				Tex_fullAds=null;
				StartCoroutine(GetFullAds());
			}
		}		
		if(PlayerPrefs.HasKey("dontcall1")) {
			dontcallvalue1 = PlayerPrefs.GetInt("dontcall1");
		}
		if(dontcall1 && dontcallvalue1 == 0){
			dontcall1 = false ;
		}
		// Same rule as above, driven by level counts instead of the general counter.
		if(!dontcall1 && isShow > 1){
			dontcall1=true;
			PlayerPrefs.SetInt("dontcall1",1);
			if(temp_FullAds_LevelTime > FullAds_LevelTime){
				Tex_fullAds=null;
			}
			else if(FullAds_LevelTime != 0 && temp_FullAds_LevelTime <= FullAds_LevelTime-1 && temp_FullAds_Level == FullAds_Level-1 && FullAds_Level != 0 && showFullAds == 1 && !isPleaseWaitvalue2){ 
				temp_FullAds_LevelTime++;
				Tex_fullAds=null;
				StartCoroutine(GetFullAds());
			}
		}

		// Moves the stage to 2 so the fetch starts only once.
		if(endfullads == 1){
			endfullads = 2;
			StartCoroutine(GetFullAds());
		}
		
		// The click flag comes from the static window, which cannot start coroutines, so it is
		// handled here.
		if(IsFullAdsClick)
		{
			FullAdsClick(true);
			IsFullAdsClick = false;
		}
		else
		{
			IsFullAdsClick = false;
		}
		
	} //FullAd_Update
	
		/// <summary>
		/// Draws the "please wait" frame whose number is index truncated to an int; index must stay
		/// between 0 and 2.
		/// </summary>
		public static void pw(){
		if(isPleaseWaitvalue){
			GUI.DrawTexture(new Rect(0, 0, Screen.width, Screen.height), Image_Wait[(int)index],ScaleMode.StretchToFill);	
		}
	}//pw
	
	
	/// <summary>
	/// Starts one countdown step at a time; DeductTime clears WaitTimerStart so the next frame
	/// starts the following step.
	/// </summary>
	void wait_timer_update(){
		if(showWaitTimerValue && !WaitTimerStart)
		{
			WaitTimerStart = true;
			StartCoroutine("DeductTime");
		}
	}//wait_timer_update

	
	/// <summary>
	/// Each run waits a second and removes one second; with WaitSeconds 5 the count reaches 0 after
	/// about five runs.
	/// </summary>
	IEnumerator DeductTime(){
		yield return new WaitForSeconds(1.0f); 
			if(WaitSeconds > 0)
			{
				WaitSeconds--;
				WaitTimerStart = false;
			}

			// Leaving WaitTimerStart true at 0 stops wait_timer_update from starting more steps.
			if(WaitSeconds == 0)
			{
				WaitTimerStart = true;
				StopCoroutine("DeductTime");
			}
	}//DeductTime
	
	/// <summary>
	/// Draws the countdown screen only for non-purchasers when the server enabled it and
	/// DateCalculation set showWaitTimer; otherwise resets the counter.
	/// </summary>
	public static void wait_timer_gui()
	{
		if(!PlayerPrefs.HasKey("productId0") && waittimernewstatus == "1" && showWaitTimer == 1){
			
			GUI.enabled=true;
			GUI.skin=customskin;								
			// customskin is dereferenced here, so FullAds_start must have run before this is
			// drawn.
			customskin.customStyles[20].font=myfont2;
			GUI.DrawTexture(new Rect(0f,0f,Screen.width,Screen.height),Full_bg);	
			GUI.DrawTexture(new Rect((Screen.width*0.015f),(Screen.height*0.20f),Screen.width*waitprompt.width/sw,Screen.height*waitprompt.height/sh), waitprompt);
			GUI.Label(new Rect((Screen.width*0.40f),(Screen.height*0.47f),Screen.width*waitcontinue.width/sw,Screen.height*waitcontinue.height/sh),WaitSeconds+" segundos", customskin.customStyles[20]);
			if(GUI.Button(new Rect((Screen.width*0.28f),(Screen.height*0.55f),Screen.width*waitbuy.width/sw,Screen.height*waitbuy.height/sh),string.Empty,customskin.customStyles[21]))
			{
				// Buying also dismisses the screen and counts as a showing for the rotation in
				// Check_wait_Timer_Condition.
				removeadsclick=true;
				temp_WaitTimer_Counter=0;
				isShow=2;
				isSkip=1;
				showWaitTimerValue = false;
				WaitTimerStart = false;
				Count_waitTimer_Time++;
				
				Check_wait_Timer_Condition();
			}		
			if(WaitSeconds == 0)
			{
				GUI.enabled = true;
			}
			else
			{
				// While seconds remain, controls drawn after this point are disabled, so Continue
				// cannot be pressed until the count reaches 0.
				GUI.enabled = false;
			}
			if(GUI.Button(new Rect((Screen.width*0.38f),(Screen.height*0.65f),Screen.width*waitcontinue.width/sw,Screen.height*waitcontinue.height/sh),string.Empty,customskin.customStyles[22]))
			{
				isShow=2;
				isSkip=1;
				temp_WaitTimer_Counter=0;
				
				showWaitTimerValue = false;
				
				WaitTimerStart = false;
				
				Count_waitTimer_Time++;
				Check_wait_Timer_Condition();
			}
			ServerAds.wait_footer_ongui();
		}
		else{
			temp_WaitTimer_Counter=0;
		}
		
	}//wait_timer_gui
	
	/// <summary>
	/// Position in WaitTimer of the current pair's seconds entry; always even after an update.
	/// </summary>
	static int waitTimerIndex=0;
	
	/// <summary>
	/// Rotates through the wait pairs: with [5,3,10,2], after 3 dismissals the index moves to 2 and
	/// WaitSeconds becomes 10; after 2 more it reaches 4, wraps to 0 and WaitSeconds is 5 again.
	/// </summary>
	static void Check_wait_Timer_Condition()
	{
		if(waitTimerIndex<WaitTimer.Count)
		{	
			// WaitTimer must already be parsed from the server, or this lookup fails.
			if(Count_waitTimer_Time == Convert.ToInt32(WaitTimer[waitTimerIndex+1].ToString()))
			{
				waitTimerIndex+=2;
				Count_waitTimer_Time = 0;
			}
		
			if(waitTimerIndex == WaitTimer.Count)
			{
				waitTimerIndex = 0;
			}

			// Even when the pair does not change, WaitSeconds is reloaded so the next screen
			// counts down from the full value again.
			if(waitTimerIndex%2 == 0)
			{
				WaitSeconds = Convert.ToInt32(WaitTimer[waitTimerIndex].ToString());
			}
		}
	}//Check_wait_Timer_Condition
	
	//Drawing UI elements
	public static void ongui() {
		GUI.enabled=true;
		GUI.skin=customskin;								
		customskin.customStyles[2].font=btnFont;	
		if(Tex_fullAds!=null && fulladsstartcall && (!PlayerPrefs.HasKey ("productId0"))){
			GUI.enabled=true;
			GUI.Window(0,new Rect(0,0,Screen.width,Screen.height), FullAdWindow, string.Empty);
		}
		// Restores the default skin so later GUI calls are unaffected.
		GUI.skin=null;
		
	}//ongui
	public static void wait_for_pwait()
	{
		aftertwoseconds = true;
	}
	private static bool aftertwoseconds = false;
	/// <summary>
	/// Clears the second please-wait flag two seconds after starting.
	/// </summary>
	IEnumerator wait_for_pleasewait()
	{
		aftertwoseconds = false;
		yield return new WaitForSeconds(2.0f);
		isPleaseWaitvalue2 = false;
	}//wait_for_pleasewait
		
	
	/// <summary>
	/// Sends the click report; the reply is discarded whether it succeeds or fails.
	/// </summary>
	public IEnumerator SendInfoTo_Server() {
		w_URlToServer = new WWW(Send_Url_ToServer);
		yield return w_URlToServer;
		 
		try{
		if(w_URlToServer.error == null) {
				w_URlToServer = null;
		}
		else {
				w_URlToServer = null;
		}
		}
		catch(Exception ex){
			throw ex;	
		}
	} // End of SendInfoTo_Server
	
	 /// <summary>
	 /// Shows the default ad and link at once, then asks the server for a new ad; the new image
	 /// replaces them only if GetFullAds_Image approves it.
	 /// </summary>
	 public IEnumerator GetFullAds() {
	 	
	 	Tex_fullAds=defaultFullAd;
	 	
	 	 if(PlayerPrefs.HasKey("FullAdclicklink")){
				defaultFullAd_TargetLink=PlayerPrefs.GetString("FullAdclicklink");
				
			}
			

	 	FullAds_TargetLink=defaultFullAd_TargetLink;
	 	
		FullAds_Url = "http://ads.engine.example/V4/Unity/Android/FullAd/AdsFullReq.php?Duc="+DUC+"&PID="+Offset+"&W="+Screen.width+"&H="+Screen.height+"&IMEI="+IMEI+"&AndroidID="+Android_ID;
		// Reset so RequestTimeout can tell whether the window was drawn after this request.
		Full=false;
		w_fullAds = new WWW(FullAds_Url);
		yield return w_fullAds;
		 
			try{
		if(w_fullAds.error == null && w_fullAds.isDone) {
				FullAds_Xml = w_fullAds.text;
				w_fullAds = null;
				// Every '&' is escaped so URLs inside the reply parse as XML.
				FullAds_Xml=FullAds_Xml.Replace("&","&amp;");
				if(FullAds_Xml != null) {
					xmlDoc = new XmlDocument();
                		xmlDoc.LoadXml(FullAds_Xml);
                        FullAdslist = xmlDoc.GetElementsByTagName("Ads");
						foreach (XmlNode FullAdsInfo in FullAdslist) {
							FullAdsContent = FullAdsInfo.ChildNodes;
							foreach (XmlNode FullAdsItems in FullAdsContent)
					        {
					            if(FullAdsItems.Name == "Decodestatus")
					            {
					                decodestatus = FullAdsItems.InnerText;
					            }
								if(FullAdsItems.Name == "Src")
					            {
					               FullAds_ImageUrl = FullAdsItems.InnerText;
					            }
					            if(FullAdsItems.Name == "Beacon")
					            {
					               FullAds_BeaconUrl = FullAdsItems.InnerText;
					            }
					            if(FullAdsItems.Name == "Link")
					            {
					               FullAds_PendingTargetLink = FullAdsItems.InnerText;
					            }
					            if(FullAdsItems.Name == "Id")
					            {
					               FullAds_Id = FullAdsItems.InnerText;
					            }
					            // Empty counters keep their previous values; non-numeric text
					            // makes Convert.ToInt32 throw.
					            if(FullAdsItems.Name == "Counter" && FullAdsItems.InnerText != string.Empty)
					            {
					                FullAds_Counter = Convert.ToInt32(FullAdsItems.InnerText);
					            }
					            if(FullAdsItems.Name == "Times" && FullAdsItems.InnerText != string.Empty)
					            {
					                FullAds_Time = Convert.ToInt32(FullAdsItems.InnerText);
					            }
					            if(FullAdsItems.Name == "Level" && FullAdsItems.InnerText != string.Empty)
					            {
					                FullAds_Level = Convert.ToInt32(FullAdsItems.InnerText);
					            }
					            if(FullAdsItems.Name == "Leveltime" && FullAdsItems.InnerText != string.Empty)
					            {
					                FullAds_LevelTime = Convert.ToInt32(FullAdsItems.InnerText);
					            }
					        }
						}
						
						
						
					// When the server marks values as encoded, the three URLs are URL-unescaped
					// before use.
					if(decodestatus == "1" || decodestatus.Equals(1)){
						FullAds_ImageUrl = WWW.UnEscapeURL(FullAds_ImageUrl);
							FullAds_BeaconUrl = WWW.UnEscapeURL(FullAds_BeaconUrl);
							FullAds_PendingTargetLink = WWW.UnEscapeURL(FullAds_PendingTargetLink);
					}
					
					// "NA" means no impression beacon, so the image may be shown straight away;
					// otherwise the beacon result decides.
					if(FullAds_BeaconUrl == "NA")
					{
						isFullImageRefresh=true;
					}
					else
					{
						StartCoroutine(FullAdBeacon());
					}
				}//FullAds_Xml != null
				
				// Started even when the beacon is still running; GetFullAds_Image waits for it.
				StartCoroutine(GetFullAds_Image());
				
				
					}//if
				}//try
					//to catch for server issue
			  
			  catch(Exception ex){
				 Debug.Log("fullAdfsError is :"+(w_fullAds != null ? w_fullAds.error : ex.Message));
				  throw ex;
			  }
		}
	//GetFullAds
	 
	 
	 	//Full Ad Beacon

		 public IEnumerator FullAdBeacon() {
		// Reports the impression; success allows the new image to be swapped in, failure keeps the
		// current ad.
		w_FBeacon = new WWW(FullAds_BeaconUrl);
		yield return w_FBeacon;
		 
		try{
		if(w_FBeacon.error == null) {
				isFullImageRefresh=true;
				// Setting w_FBeacon to null is what releases the wait loop in GetFullAds_Image.
				w_FBeacon = null;
		}
		else {
				isFullImageRefresh=false;
				w_FBeacon = null;
		}
		}
		catch(Exception ex){
			isFullImageRefresh=false;
				w_FBeacon = null;
			throw ex;
		}
	} // End of FullAdBeacon
	 
	 
	 
	 	//Fetching Full Ad Image 
		
		
	 	public IEnumerator GetFullAds_Image() 
		{
			// Downloads the ad image, passes its bytes through the bridge's LoadImg, and swaps it
			// in only when isFullImageRefresh allows.
			texture=null;
	 	 w_FullAdsImage = new WWW(FullAds_ImageUrl);
		yield return w_FullAdsImage;
		// A beacon still under way decides isFullImageRefresh, so it is waited for.
		while(w_FBeacon != null) {yield return null;}
		try{
		if(w_FullAdsImage.error == null && w_FullAdsImage.isDone) {

				// LoadImage resizes the texture to the decoded image, so these sizes are only
				// initial.
				texture = new Texture2D(Screen.width,Screen.height,TextureFormat.RGB24,false);

			    imageBytes=w_FullAdsImage.bytes;
						
						decodedImageBytes=webViewObject.LoadImg(imageBytes);
		
						texture.LoadImage(decodedImageBytes);
					texture.Apply();
							
			//added to get fulltimeouts
            if(isFullImageRefresh)
			{
				w_FullAdsImage=null;
			
				
				imageBytes=null;
				decodedImageBytes=null;
				Tex_fullAds = texture;
				// The link changes together with the image so a click always opens the link of the
				// ad on screen.
				FullAds_TargetLink = FullAds_PendingTargetLink;
				texture=null;

				// Cleared so the next fetch needs its own approval.
				isFullImageRefresh=false;
			}
					
			}
		}
		catch(Exception ex){
			throw ex;
		}
	} // End of GetFullAds_Image
	  
	  /// <summary>
	  /// Opens the target only when it holds an http or https address, but reports the click in
	  /// every case.
	  /// </summary>
	  public void FullAdsClick(bool IsFullAdsClick) {
		if(IsFullAdsClick == true) {
				if(FullAds_TargetLink == string.Empty || FullAds_TargetLink == "NA" || FullAds_TargetLink == null){
					
				} else if(FullAds_TargetLink.Contains("http://") || FullAds_TargetLink.Contains("https://")) {
					
					Application.OpenURL(FullAds_TargetLink);
					
				}
				
				Send_Url_ToServer = "http://ads.engine.example/V4/Unity/Android/FullAd/AdsFullClick.php?Duc="+DUC+"&PID="+Offset+"&Target=";
				// The target is escaped so it can travel as one query value.
				Send_Url_ToServer += WWW.EscapeURL(FullAds_TargetLink);
				StartCoroutine(SendInfoTo_Server());
		}
	} // End of FullAdsClick
	 	 
	 /// <summary>
	 /// Picks fonts by screen width: under 400, 400 to 499, 500 to 699, and 700 or more; a 480-wide
	 /// screen gets Arial 14.
	 /// </summary>
	 void checkresolution()
	 {
		
		if(Screen.width < 400)
		{	
			btnFont = Resources.Load("Arial 13")as Font;
			myfont2 = Resources.Load("ufonts.com_kraboudja 2")as UnityEngine.Font;
		}
		else if(Screen.width >= 400 && Screen.width < 500)
		{
			btnFont = Resources.Load("Arial 14")as Font;
			myfont2 = Resources.Load("ufonts.com_kraboudja 6")as UnityEngine.Font;
		}
		else if(Screen.width >= 500 && Screen.width < 700)
		{
			btnFont = Resources.Load("Arial 15")as Font;
			myfont2 = Resources.Load("ufonts.com_kraboudja 6")as UnityEngine.Font;
		}
		else if(Screen.width >= 700)
		{
			btnFont = Resources.Load("Arial 16")as Font;
			myfont2 = Resources.Load("ufonts.com_kraboudja 6")as UnityEngine.Font;
		}
		
	}//checkresolution(f)
	
	 /// <summary>
	 /// If the ad window has not drawn within 7 seconds of the fetch, the ad is dropped and treated
	 /// as dismissed.
	 /// </summary>
	 IEnumerator RequestTimeout() {
		yield return new WaitForSeconds(7);
		if(!Full){
			Tex_fullAds = null;
			Full = true;
			isShow = 2;
			isSkip=1;
			isPleaseWaitvalue2 = false;
			
			if(temp_FullAds_Counter != 0){
			temp_FullAds_Counter=0;	
			}
			if(temp_FullAds_Level != 0){
			temp_FullAds_Level=0;	
			}
		}
	}//RequestTimeout
	
	
	//adstartday calculation
	void DateCalculation(){
		
		
		// FileType "3" uses a fixed very large day count; "1" uses the server's start day; other
		// values leave dayValue unset, which means no ads.
		if(FileType == "3"){dayValue = "7000000";}
		else if(FileType == "1"){dayValue = Full_StartDay;} 
		
		
		// The first run stores the current time as a DateTime binary value; later runs read it
		// back as the install date.
		if(!PlayerPrefs.HasKey("CurDate3")){
			
			installationDate = DateTime.Now;
            PlayerPrefs.SetString("CurDate3",installationDate.ToBinary().ToString());
		}
		else
		{
			long loadedInstallationDate = Convert.ToInt64(PlayerPrefs.GetString("CurDate3"));
			installationDate = DateTime.FromBinary(loadedInstallationDate);

		}
		//fulladstartday
		 currentDate = DateTime.Now;
	// Whole days since install; 2 days 23 hours counts as 2.
	caldays=currentDate.Subtract (installationDate).Days.ToString();
		
		if(dayValue == "NA" || dayValue == string.Empty || dayValue == null){
			showFullAds = 0;
			isShow = 2; //To Avoid Ad showing
			PlayerPrefs.SetInt("showFullAds",showFullAds);
		}
		
		else if(Convert.ToInt32(caldays)>=Convert.ToInt32(dayValue) && Full_fulladsdisable.Equals("1")){
			showFullAds = 1;
			PlayerPrefs.SetInt("showFullAds",showFullAds);
		}
		else{
			showFullAds=0;
			isShow = 2; //To Avoid Ad showing
			PlayerPrefs.SetInt("showFullAds",showFullAds);
		}
		
		
		
		//wait timer loads everytime
		if(waittimer_daystart != "NA" && waittimer_daystart != string.Empty )
		{
			if(Convert.ToInt32(caldays) >= Convert.ToInt32(waittimer_daystart) && waittimernewstatus.Equals("1")){
			showWaitTimer=1;
				PlayerPrefs.SetInt("showWaitTimer",showWaitTimer);
			}
			else
			{
				showWaitTimer= 0;
				PlayerPrefs.SetInt("showWaitTimer",showWaitTimer);
			}
		}
		
	}//DateCalculation
	int count = 0;
	/// <summary>
	/// Shows the splash for the first 20 OnGUI calls; OnGUI runs more than once per frame, so this
	/// covers fewer than 20 frames.
	/// </summary>
	void OnGUI()
{
	if(count<20)
	{
		count++;
		GUI.DrawTexture(new Rect(0,0,Screen.width,Screen.height),splash,ScaleMode.StretchToFill);
	}
}//OnGUI
 
 /// <summary>
 /// Draws the full-screen ad with remove-ads, skip and back-key exits; positions come from the
 /// 480x800 reference and are scaled to the screen.
 /// </summary>
 public static void FullAdWindow(int id) {
		// Input measures y from the bottom while GUI measures from the top, so the value is
		// flipped before comparing with GUI rects.
		float  mouse_y = Screen.height - Input.mousePosition.y;
		GUI.DrawTexture(new Rect(0f,0f,Screen.width,Screen.height), Full_bg, ScaleMode.StretchToFill);
		// Tells RequestTimeout the ad was drawn.
		Full = true;		
		GUI.DrawTexture(new Rect((Screen.width*10/sw),(Screen.height*30/sh),Screen.width*Full_Upperbg.width/sw,Screen.height*Full_Upperbg.height/sh), Full_Upperbg);
		GUI.DrawTexture(new Rect((Screen.width*15/sw),(Screen.height*65/sh),Screen.width*Full_ServerText.width/sw,Screen.height*Full_ServerText.height/sh), Full_ServerText);

		if(GUI.Button(new Rect((Screen.width*20/sw),(Screen.height*75/sh),Screen.width*Full_RemoveAds.width/sw,Screen.height*Full_RemoveAds.height/sh), string.Empty, customskin.customStyles[0]))
		{
			// Update sees this flag and opens the purchase scene.
			removeadsclick=true;
			isSkip=1;
			isShow = 2;
			
			if(temp_FullAds_Counter != 0){
			temp_FullAds_Counter=0;	
			}
			
			temp_FullAds_Level=0;
		}
		if(GUI.Button(new Rect((Screen.width*0.745f),(Screen.height*75/sh),Screen.width*Full_Skip.width/sw,Screen.height*Full_Skip.height/sh), string.Empty, customskin.customStyles[1]))
		{
			isSkip=1;
			isShow = 2;
			
			if(temp_FullAds_Counter != 0){
			temp_FullAds_Counter=0;	
			}
			
			temp_FullAds_Level=0;
			
		}
		
		// The back key on Android arrives as Escape and dismisses the ad like Skip.
		if(Input.GetKeyDown(KeyCode.Escape)){
		isSkip=1;
		isShow = 2;
		if(temp_FullAds_Counter != 0){
			temp_FullAds_Counter=0;	
		}
			
		temp_FullAds_Level=0;
		}
		// The image area depends on texture height; for example a 150-pixel-high ad is drawn at
		// reference y 400 with height 230.
		if(Tex_fullAds.height >= 0 && Tex_fullAds.height <= 50){
		GUI.DrawTexture(new Rect((Screen.width*30/sw),(Screen.height*470/sh),Screen.width*420/sw,Screen.height*50/sh), Tex_fullAds);
		}
		else if(Tex_fullAds.height > 50 && Tex_fullAds.height <= 100){
			GUI.DrawTexture(new Rect((Screen.width*30/sw),(Screen.height*440/sh),Screen.width*420/sw,Screen.height*100/sh), Tex_fullAds);
		}
		else if(Tex_fullAds.height > 100 && Tex_fullAds.height <= 200){
			GUI.DrawTexture(new Rect((Screen.width*30/sw),(Screen.height*400/sh),Screen.width*420/sw,Screen.height*230/sh), Tex_fullAds);
		}
		else if(Tex_fullAds.height > 200 && Tex_fullAds.height < 300 ){
			GUI.DrawTexture(new Rect((Screen.width*75/sw),(Screen.height*350/sh),Screen.width*330/sw,Screen.height*330/sh), Tex_fullAds);
		}
		else if(Tex_fullAds.height >= 300 ){
		GUI.DrawTexture(new Rect((Screen.width*30/sw),(Screen.height*300/sh),Screen.width*420/sw,Screen.height*430/sh), Tex_fullAds);
		}
		// An unlabeled button over the image area turns any tap there into a click that Update
		// handles.
		if(GUI.Button(new Rect((Screen.width*30/sw),(Screen.height*270/sh),Screen.width*420/sw,Screen.height*430/sh), string.Empty))
		{
			IsFullAdsClick = true;
			isSkip=1;
			isShow = 2;
			
			if(temp_FullAds_Counter != 0){
			temp_FullAds_Counter=0;	
			}
			
			temp_FullAds_Level=0;
		}		
		//long text
		if(mouse_y > (Screen.height*65/sh) && mouse_y <(Screen.height*65/sh) + Screen.height*Full_ServerText.height/sh ){
			if((Input.touchCount)>0){
				if  (Input.GetTouch(0).phase==TouchPhase.Moved && Full_removeapptext != null && Full_removeapptext.Length>80){
					scrollPosition.y += Input.GetTouch(0).deltaPosition.y;
				}
			}
		}
		
		scrollPosition = GUI.BeginScrollView(new Rect((Screen.width*0.002f),(Screen.height*0.11f),Screen.width,Screen.height*Full_ServerText.height/1.5f/sh),scrollPosition, new Rect(0, 0, Screen.width/2,Screen.height*Full_ServerText.height*1.8f/sh));
		GUI.contentColor=Color.black;
		GUI.Label(new Rect((Screen.width*20/sw),(Screen.height*0/sh),Screen.width*(Full_ServerText.width)*0.98f/sw,Screen.height*Full_ServerText.height/sh), Full_removeapptext,customskin.customStyles[2]);
		GUI.EndScrollView();
		
		// Second stage of the endfullads handshake: the ad requested with stage 1 has now been
		// drawn.
		if(endfullads == 2){
			endfullads = 3;
		}
		isPleaseWaitvalue2 = false;
	}//FullAdWindow
	//on each start this coroutine call must drawimage or i_back
	IEnumerator DrawImageTimeOut()
	{
		yield return new WaitForSeconds(7);
		
		if(showFullAds == 0){
			temp_FullAds_Counter=0;
			isShow = 2;
			isSkip=1;
		}
		else if(showFullAds == 1){
			isShow = 1;
		}
	}//DrawImageTimeOut
	
 	 /// <summary>
 	 /// Replaces each space with %20 for use in URLs; "Nexus 5" becomes "Nexus%205", and null
 	 /// returns null.
 	 /// </summary>
 	 public string removeWhiteSpace( string  s) {
 	 	
 	 	if(s!=null){
           char[] array = s.ToCharArray();
           StringBuilder stringBuilder = new StringBuilder();
           for (int index1 = 0; index1 < s.Length; ++index1)
           {
               if (array[index1] != ' ')
                   stringBuilder.Append(array[index1]);
               else
                   stringBuilder.Append("%20");
           }
          	return stringBuilder.ToString();
	 	}
 	return null;
 } //removeWhiteSpace 
 
 
 //Registration
 
  public IEnumerator AppRegistration() {
       // The OS version is escaped here while the model was already converted by removeWhiteSpace.
       WWW w_registration = new WWW("http://ads.engine.example/V4/masterdetail/appregistration.php?pid="+ Offset +"&ftype="+ FileType +"&osname=unity_android&imei="+ IMEI +"&osversion="+ WWW.EscapeURL(OSVersion) +"&modelno="+ PhoneModel +"");
        yield return w_registration;
	
		if(w_registration.error == null)
		{
			RegistrationRes = w_registration.text;
			// Only the reply "1" is stored, so any other reply leads to another attempt next
			// launch.
			if(RegistrationRes == "1")
			{		
				PlayerPrefs.SetString("Appregister",RegistrationRes);		
			}	
		} //if
    }//AppRegistration
	
//Setting defaultKey
	
	 
	 
	  public IEnumerator GetDefaultFullAdsDetails(){
		
		// Fetches the default ad's details; the click link and key are saved at once and the image
		// is downloaded next.
		WWW w_defaultF = new WWW("http://ads.engine.example/V4/masterdetail/default_banner.php?pid="+Offset+"&W="+Screen.width+"&H="+Screen.height+"&osid="+OS_ID+"&filetype="+FileType+"&duc="+DUC+"&btype=1&mode=1");
		yield return w_defaultF;
		
		
		if(w_defaultF.error == null && w_defaultF.isDone)
		{	
                	DefaultFullAd_xml = w_defaultF.text;
					DefaultFullAd_xml=DefaultFullAd_xml.Replace("&","&amp;");
                	xmlDoc = new XmlDocument(); 
                	xmlDoc.LoadXml(DefaultFullAd_xml);
					DefaultFullAdlist = xmlDoc.GetElementsByTagName("root");
					foreach (XmlNode DefaultFullAdInfo in DefaultFullAdlist) {
					
						DefaultFullAdContent = DefaultFullAdInfo.ChildNodes;
						foreach (XmlNode DefaultFullAdItems in DefaultFullAdContent) {

							
							if(DefaultFullAdItems.Name == "imagestr" && DefaultFullAdItems.InnerText!="NA" && DefaultFullAdItems.InnerText!=string.Empty) {
								defaultFull_imagestr = DefaultFullAdItems.InnerText;
							}
							
							if(DefaultFullAdItems.Name == "clicklink" && DefaultFullAdItems.InnerText!="NA" && DefaultFullAdItems.InnerText!=string.Empty) {
								defaultFull_clicklink = DefaultFullAdItems.InnerText;
								
								// Saved so later launches and GetFullAds use this link without
								// waiting for the server.
								PlayerPrefs.SetString("FullAdclicklink",defaultFull_clicklink);
				
							}
							
							if(DefaultFullAdItems.Name == "uniquekey" && DefaultFullAdItems.InnerText!="NA" && DefaultFullAdItems.InnerText!=string.Empty) {
								defaultFull_uniquekey = DefaultFullAdItems.InnerText;
								//PlayerPrefs Default ads with unique key
								PlayerPrefs.SetString("FullAduniqueKey",defaultFull_uniquekey);
							}
						}
					}
					
				// The image fetch uses defaultFull_imagestr, which this reply just set.
				StartCoroutine(FullimageResponse());
				
					
			}//if Response
			
		
		
 }//enum get....
	/// <summary>
	/// Downloads the default image, uses it if no ad is showing, and saves it as PNG for the next
	/// launch.
	/// </summary>
	public IEnumerator FullimageResponse(){
		 
		WWW w = new WWW(defaultFull_imagestr);
    	yield return w;
		
		if(w.error == null)
		{
   		//Saving the texture in form og .png

			Texture2D temptex= new Texture2D(200, 200, TextureFormat.RGB24, false);
			// LoadImageIntoTexture resizes the texture to the downloaded image, so 200x200 is only
			// the starting size.
			w.LoadImageIntoTexture(temptex);
			defaultFullAd=temptex;
			
			// A server ad already on screen is not replaced by the default.
			if(Tex_fullAds==null){
				Tex_fullAds=defaultFullAd;
			}
			
			SaveTextureToFile(temptex, "defaultFullAd.png");
			
		}
		else
		{
			print("error is"+w.error);
		}
	}// defultfirstresponse
/// <summary>
/// Fallback ad shown by GetFullAds before the server ad arrives; filled from the server or from the
/// cached PNG.
/// </summary>
private static Texture2D defaultFullAd;
	private static Action<string> bf = null;
	
	/// <summary>
	/// Writes the texture as PNG into persistentDataPath, replacing any file of that name.
	/// </summary>
	void SaveTextureToFile(Texture2D texture, string filename) {
    
	//save the Texture2d to png file format
    var bytes = texture.EncodeToPNG();
    var file = File.Open(Application.persistentDataPath + "/" + filename, FileMode.Create);
    var binary = new BinaryWriter(file);
    binary.Write(bytes);
    file.Close();
		
	}//SaveTextureToFile
	
		/// <summary>
		/// Loads the cached default ad from disk when present; it fills Tex_fullAds only if nothing
		/// is showing yet.
		/// </summary>
		IEnumerator LoadTextureFromFile() {
			
	      if(File.Exists(Application.persistentDataPath + "/defaultFullAd.png")) {
				
        WWW w_Fullimg = new WWW("file://" + Application.persistentDataPath + "/defaultFullAd.png");
        yield return w_Fullimg;
		 
		  if (w_Fullimg.error == null && w_Fullimg.isDone)
          {
		 // LoadImageIntoTexture replaces the size and format with those of the PNG.
		 Texture2D texTmp = new Texture2D(1024, 1024, TextureFormat.DXT5, false);
             w_Fullimg.LoadImageIntoTexture(texTmp);

	           	defaultFullAd=texTmp;
	           	
	           	if(Tex_fullAds==null){
					Tex_fullAds=defaultFullAd;
				}

          }
        else
        {
           Debug.Log("error is"+w_Fullimg.error);
		   }
        }

    }//LoadTextureFromFile
}//class
