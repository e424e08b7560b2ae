/*
 * Runs the in-app store scene: it fetches pricing and feature details from a web endpoint, draws
 * either a full-app offer page or a scrollable list of five purchasable product groups, and starts
 * GoogleIAB purchases. Purchases and restores are handed over through PlayerPrefs keys. Update
 * moves each restored id into the "productId" key, CheckResponse and SetPurchaseID copy a
 * recognised id into a staging key, and unlockID turns staging keys into permanent ownership keys,
 * hint and timer counts, and mirror files written by savestate. Order ids are posted back to the
 * server until it answers "1". Fonts and layout rects must be prepared in Start before OnGUI can
 * draw, and the string message, when non-empty, switches the whole screen into a modal note.
 */
using UnityEngine;
using System.Collections;
using System;
using System.IO;
using System.Text;
using System.Xml;
using System.Collections.Generic;

/// <summary>
/// MonoBehaviour for one scene. Every rectangle is scaled from a 480x800 reference layout (sw, sh)
/// to the current Screen size, so a value such as 320 / sw means 320 reference pixels from the
/// left.
/// </summary>
public class InAppLink : MonoBehaviour
{
		/// <summary>
		/// Feature-detail request URL, built in Start from JalvonixEngineData values and fetched
		/// once by HitInAppLink.
		/// </summary>
		private string INAPPLINK;
		/// <summary>
		/// Full-app price shown on the offer page. The value "NA" hides the offer: the second tab
		/// returns to the list only when this is not "NA".
		/// </summary>
		private string fullappprice;
		/// <summary>
		/// Discounted price printed next to the buy button on the full-app page; the first tab also
		/// accepts a non-"NA" value here.
		/// </summary>
		private string introprice;
		private string fullappurl;
		private string label;
		private string featurename;
		private string featuresiteid;
		/// <summary>
		/// Starts as "NA", which HitInAppLink treats as "no price list received" and replaces with
		/// nine 0.99 entries. A real value is a '#'-separated list split into prices.
		/// </summary>
		private string price = "NA";
		/// <summary>
		/// Raw text of the feature-detail response, with its ampersands escaped before XML parsing.
		/// </summary>
		string InAppResponse = string.Empty;
		private string InApp_xml;
		private Texture bg;
		private Texture icon;
		private Texture bg_white;
		private Texture upper2;
		/// <summary>
		/// Two textures for the first tab header: index 0 is drawn while the full-app page is
		/// active, index 1 otherwise. unlockmodestext follows the same pattern for the second tab.
		/// </summary>
		private Texture[] onetouchtext;
		private Texture[] unlockmodestext;
		private Texture pricecut;
		public GUISkin guiskin;
		private Texture pricebg;
		private Texture buy;
		bool fullappvalue;
		/// <summary>
		/// Page selector read by OnGUI: true shows the full-app offer page, false shows the product
		/// drop-down lists. It also chooses the background height factor (1.05 or 1.15).
		/// </summary>
		bool unlockvalue;
		/// <summary>
		/// Both start at 1, so both tab headers begin on their index-1 texture, which matches
		/// unlockvalue starting false.
		/// </summary>
		int onetouchIndex = 1, unlockmodesIndex = 1;
		/// <summary>
		/// Price strings indexed by product group. Index 1 is the upper group, 0 the middle, 2 the
		/// lower, 3 the hints group, 4 and 5 its packs, 6 the timer group, and 7 and 8 its packs.
		/// Several labels are drawn only when the array holds exactly nine entries.
		/// </summary>
		string[] prices;
	
		/// <summary>
		/// Product id read from the "productId" key by CheckResponse, then matched by
		/// SetPurchaseID.
		/// </summary>
		string PurchaseId;
		private Texture button_bg;
		private Texture beginner;
		private Texture challenger;
		private Texture master;
		private Texture lock1;
		private Texture[] arrow;
		private Texture drop_down_page;
		/// <summary>
		/// Three full-screen frames of the loading overlay, cycled by Update through index while
		/// pwvalue is false.
		/// </summary>
		private Texture[] PW;

		/// <summary>
		/// Only a4 changes in the shown code: it flips between 0 and 1 on each unlimited-hints buy
		/// click.
		/// </summary>
		int a1 = 0, a2 = 0, a3 = 0, a4 = 0, a5 = 0, share = 0;
		/// <summary>
		/// Loading animation clock: frames = Time.time / framePers, and index is frames modulo the
		/// frame count.
		/// </summary>
		float frames;
		float framePers = 1.0f;
		float index;
		/// <summary>
		/// Becomes true as soon as the feature-detail request succeeds. Until then OnGUI draws the
		/// loading overlay, and RequestTimeOut raises the retry message after 8 seconds.
		/// </summary>
		bool pwvalue;
		private Texture buyany;
		/// <summary>
		/// Scroll offset for the product list view, fed back into GUI.BeginScrollView every frame
		/// so the scroll persists.
		/// </summary>
		Vector2 scrollPos = Vector2.zero;
		Vector2 scrollPosition;
		/// <summary>
		/// Empty means normal interaction. Any other text makes OnGUI draw a modal note, disables
		/// the back and restore buttons, and ignores Escape.
		/// </summary>
		string message = string.Empty;
		private Texture biggerbuy;
		private Texture warmup;
		private Texture timewarmup;
		private Texture dottodot;
		private Texture deadlydots;
		private Texture doubletrouble;
		private Texture timetrouble;
		private Texture hintsunlimited;
		private Texture stopTimer;
		private Texture tentimes;
		private Texture fiftytimes;
		private Texture dropdownbuy;
		GUIStyle boxStyle;
		Texture2D boxTexture;
		GUIStyle buttonStyle;
		Texture2D buttonTexture;
		Font myFont;
		Font myFont1;
		Color color;
		/// <summary>
		/// Reference width and height of the layout. Every Rect divides by these, so a texture 96
		/// px wide on a 960-px screen is drawn 96 * 960 / 480 = 192 px wide.
		/// </summary>
		float sw = 480f;
		float sh = 800f;
		Font btnFont;
		Texture textnew;
		/// <summary>
		/// Y position of the full-app price label, chosen by checkResolution as a fraction of the
		/// screen height.
		/// </summary>
		float fullapppricey;
		//genral
		int listEntry = 2;
		/// <summary>
		/// Style and two-item content array prepared in InitProductLists and passed to each list
		/// method as listStyle and listToUse.
		/// </summary>
		GUIStyle generalListStyle = new GUIStyle ();
		GUIContent[] listColours = new GUIContent[2];

		//up
		bool UShowList = false;
		bool MShowList = false;
		bool LShowList = false;
		bool LSecondShowList = false;
		bool LFinalShowList = false;


		//up
		bool isUpperlistShow = false;
		bool isMiddlelistShow = false;
		bool isLowerlistShow = false;
		bool isLowerSecondlistShow = false;
		bool isLowerFinallistShow = false;


		/// <summary>
		/// Selected-entry counters. Each is set to 0 just before it is compared with
		/// defaultEntryNumber (also 0), so the toggle that follows each comparison does not fire.
		/// </summary>
		int UlistEntrySelected = 0;
		int MlistEntrySelected = 0;
		int LlistEntrySelected = 0;
		int LSecondlistEntrySelected = 0;
		int LFinallistEntrySelected = 0;

		int defaultEntryNumber = 0;

		/// <summary>
		/// Rects of the open drop-down pages. A group that closes sets its rect to zero height, and
		/// a group that opens zeroes the heights of the others.
		/// </summary>
		Rect UlistRect;
		Rect MlistRect;
		Rect llistRect;
		Rect LSecondlistRect;
		Rect LFinallistRect;


		/// <summary>
		/// Header rects of the five groups in scroll-view coordinates. X and size are set in
		/// InitProductLists; y is rewritten by GivePosition on every draw.
		/// </summary>
		Rect UpperButtonRect;
		Rect MiddleButtonRect;
		Rect LowerButtonRect;
		Rect LowerSecondButtonRect;
		Rect LowerFinalButtonRect;

		/// <summary>
		/// Shared hint for GUIUtility.GetControlID. It yields distinct ids as long as the list
		/// methods are called in the same order on every GUI event.
		/// </summary>
		int dropdownListHash = "DropdownList".GetHashCode ();
		string productId;
		/// <summary>
		/// Number of times this scene has started, kept in PlayerPrefs under "navigation".
		/// </summary>
		int navigation;
		/// <summary>
		/// Running count of buy-button clicks, saved to PlayerPrefs "buyclick" on each click.
		/// </summary>
		int buyclick = 0;
		/// <summary>
		/// Count of unlocks applied by unlockID, saved to PlayerPrefs "success".
		/// </summary>
		int success = 0;

		public Texture2D back_button;
		Texture showpricebg;
		/// <summary>
		/// Working amounts inside unlockID: hints and timers granted by this call, or the new total
		/// after adding the stored count.
		/// </summary>
		int savehint = 0;
		int PIDtimer = 0;
		/// <summary>
		/// Product and order id posted to the purchase endpoint. "NA" is sent when no product id
		/// was handed over.
		/// </summary>
		string sendproductID = "NA";
		string orderID="NA";
		/// <summary>
		/// Queue of product ids returned by the restore request. Update moves them one at a time
		/// into the "productId" PlayerPrefs key.
		/// </summary>
		List<string> restoredProductIds = new List<string> ();

		/// <summary>
		/// Level array written by Unlock_Time_TroubleArray.
		/// </summary>
		int[] unlockarray5;
		/// <summary>
		/// Trigger value for checkID, read from PlayerPrefs "test". 1–9 pick a product id, and 15
		/// marks it as already used.
		/// </summary>
		int test ;

		public InAppLink ()
		{
		}
		/// <summary>
		/// Pieces of the restore response after splitting on '#'.
		/// </summary>
		string[] splitInAppID;
		/// <summary>
		/// Started from Start. After 8 seconds, if the feature-detail request has not yet succeeded
		/// (pwvalue still false), it sets the retry message. Because that text is not the
		/// coming-soon text, the modal's "Vale" button then leaves for MainScene.
		/// </summary>
		IEnumerator RequestTimeOut ()
		{
				yield return new WaitForSeconds (8);
				if (!pwvalue) {
						message = "Vuelva a intentarlo más tarde...";
				}
		}
		/// <summary>
		/// Initialises in a required order: persisted counters, then first-run seeding of the hint
		/// and timer counts, then textures, then the box and button styles, and only then the
		/// requests and layout. InitProductLists reads button_bg.width, so it has to run after the
		/// textures are loaded.
		/// </summary>
		void Start ()
		{
			

				if (PlayerPrefs.HasKey ("navigation")) {
						navigation = PlayerPrefs.GetInt ("navigation");
				}
				if (PlayerPrefs.HasKey ("buyclick")) {
						buyclick = PlayerPrefs.GetInt ("buyclick");
				}
				if (PlayerPrefs.HasKey ("success")) {
						success = PlayerPrefs.GetInt ("success");
				}

				// The scene-start counter goes up by one on every Start and is stored in both
				// branches below.
				navigation++;
				if (!PlayerPrefs.HasKey ("navigation")) {
						PlayerPrefs.SetInt ("navigation", navigation);
				} else {
						PlayerPrefs.SetInt ("navigation", navigation);
				}

				// On first run the player is given 5 hints, mirrored to ID10.txt in the persistent
				// and cache folders by savestate.
				if (!PlayerPrefs.HasKey ("counthint")) {
						PlayerPrefs.SetInt ("counthint", 5);
						savestate (PlayerPrefs.GetInt ("counthint").ToString (), 10);
				}

				// First-run timer count of 10, mirrored to ID11.txt the same way.
				if (!PlayerPrefs.HasKey ("counttimer")) {
						PlayerPrefs.SetInt ("counttimer", 10);
						savestate (PlayerPrefs.GetInt ("counttimer").ToString (), 11);
				}

			
			// Nine slots exist before any response arrives, so the 0.99 fallback in HitInAppLink
			// can fill them and the Length == 9 label checks pass.
			prices = new string[9];
			bg = Resources.Load ("page1/background") as Texture;
			icon = Resources.Load ("page1/icon") as Texture;
			bg_white = Resources.Load ("page1/main-page") as Texture;
			
			upper2 = Resources.Load ("page1/upper-2") as Texture;
			onetouchtext = new Texture[2];
			onetouchtext [0] = Resources.Load ("page1/one-touch") as Texture;
			onetouchtext [1] = Resources.Load ("page1/one-touch1") as Texture;
			
			unlockmodestext = new Texture[2];
			unlockmodestext [0] = Resources.Load ("page1/unlock-mode") as Texture;
			unlockmodestext [1] = Resources.Load ("page1/unlock-mode_s") as Texture;
			
			pricecut = Resources.Load ("page1/price-tag-cut") as Texture;
			
			pricebg = Resources.Load ("page1/price-tag") as Texture;
			
			buy = Resources.Load ("page1/buy") as Texture;
			
			button_bg = Resources.Load ("Page2/beginner-bg") as Texture;
			beginner = Resources.Load ("Page2/beginner") as Texture;
			challenger = Resources.Load ("Page2/challenger") as Texture;
			master = Resources.Load ("Page2/master-pro") as Texture;
			lock1 = Resources.Load ("Page2/lock") as Texture;
			arrow = new Texture[2];
			arrow [0] = Resources.Load ("Page2/Errow") as Texture;
			arrow [1] = Resources.Load ("Page2/Errow1") as Texture;
			drop_down_page = Resources.Load ("Page2/drop-down-page") as Texture;

			PW = new Texture[3];
			PW [0] = Resources.Load ("PW_1") as Texture;
			PW [1] = Resources.Load ("PW_2") as Texture;
			PW [2] = Resources.Load ("PW_3") as Texture;
			
			buyany = Resources.Load ("Page2/buy-any") as Texture;
			biggerbuy = Resources.Load ("Page2/bigger-buy") as Texture;
			textnew = Resources.Load ("page1/text_new") as Texture;
			warmup = Resources.Load ("Page2/warm-up") as Texture;
			timewarmup = Resources.Load ("Page2/time-warm") as Texture;
			dottodot = Resources.Load ("Page2/dots-dots") as Texture;
			deadlydots = Resources.Load ("Page2/dedle-dots") as Texture;
			doubletrouble = Resources.Load ("Page2/double-troble") as Texture;
			timetrouble = Resources.Load ("Page2/time-trouble") as Texture;
			hintsunlimited = Resources.Load ("Page2/hint-unlime") as Texture;
			stopTimer = Resources.Load ("Page2/stop-timer") as Texture;
			tentimes = Resources.Load ("Page2/10times") as Texture;
			fiftytimes = Resources.Load ("Page2/50-times") as Texture;
			dropdownbuy = Resources.Load ("Page2/drop-down--buy") as Texture;
			showpricebg = Resources.Load ("Page2/price-button-bg") as Texture;
		
			boxStyle = new GUIStyle ();
			boxTexture = new Texture2D (400, 400);
			buttonStyle = new GUIStyle ();
			buttonTexture = new Texture2D (200, 200);
			buttonStyle.alignment = TextAnchor.MiddleCenter;
			
			// Paints the box texture black but leaves a 2-pixel margin on every side untouched;
			// Apply uploads the pixels before the texture is used as the style background.
			for (int y = 2; y < boxTexture.height - 2; y++) {
					for (int x = 2; x < boxTexture.width - 2; x++) {
							color = new Color (0f, 0f, 0f);
							boxTexture.SetPixel (x, y, color);
					}
			}
			
			boxTexture.Apply ();
			boxStyle.normal.background = boxTexture;

			
			// Fills every pixel of the button texture. Color components above 1 are treated as
			// full intensity, so the result is white, and the button text is set to black.
			for (int y = 0; y < buttonTexture.height; y++) {
					for (int x = 0; x < buttonTexture.width; x++) {
							color = new Color (255f, 255f, 255f);
							buttonTexture.SetPixel (x, y, color);
					}
			}
			
			buttonTexture.Apply ();
			buttonStyle.normal.textColor = Color.black;
			buttonStyle.normal.background = buttonTexture;


			// Query string carries JalvonixEngineData.Offset as PID and JalvonixEngineData.DUC as
			// DUC.
			INAPPLINK = "http://api.store-backend.example/V4/masterdetail/featuredetail.php?PID=" + JalvonixEngineData.Offset + "&DUC=" + JalvonixEngineData.DUC + string.Empty;
			string key = "YOUR_GOOGLE_PLAY_PUBLIC_KEY";
				// The billing plugin is initialised here, before any list method can call
				// GoogleIAB.purchaseProduct.
				GoogleIAB.init (key);
				// Started by name, which lets OnDestroy stop it with
				// StopCoroutine("HitInAppLink").
				StartCoroutine ("HitInAppLink");
			// The share check runs only until the server has once answered "1". After that the
			// stored ResponseShare value is used.
			if (!PlayerPrefs.HasKey ("ResponseShare")) {
					StartCoroutine ("HitShareResponseLink");
			} else {
					share = PlayerPrefs.GetInt ("ResponseShare");
			}
			StartCoroutine ("RequestTimeOut");
			// Builds the header rects now that button_bg is loaded; checkResolution then picks
			// fonts by screen width.
			InitProductLists ();
			checkResolution ();
			// An order id left from an earlier session is reported again at startup. sendproductID
			// is still "NA" at this point, and WaitFor_postResponse deletes the key only after the
			// server answers "1".
			if (PlayerPrefs.HasKey ("orderId")) {
					orderID = PlayerPrefs.GetString ("orderId");
					postInAppData ("http://api.store-backend.example/V4/masterdetail/featurespur.php", "send", JalvonixEngineData.IMEI, JalvonixEngineData.Offset, sendproductID, orderID);
			}
		}
		/// <summary>
		/// Per-frame work, in order: hand the next restored id to the purchase path, post any
		/// product id that another part of the program stored under "sendproductId", apply a
		/// pending purchase, and advance the loading animation.
		/// </summary>
		void Update ()
		{	
			// Runs whenever the restore queue is non-empty. GetProductId writes the head of the
			// queue only while the "productId" key is free, so ids are processed one per
			// consumption.
			if (restoredProductIds != null) {
					if (matchproductIdForUnlock (restoredProductIds.Count)) {
							GetProductId ();
					}
			}
			// The key is deleted as soon as it is read, so each stored product id is posted once.
			// The order id is re-read so the post carries the latest one.
			if (PlayerPrefs.HasKey ("sendproductId")) {
					sendproductID = PlayerPrefs.GetString ("sendproductId");
					PlayerPrefs.DeleteKey ("sendproductId");
					if (PlayerPrefs.HasKey ("orderId")) {
							orderID = PlayerPrefs.GetString ("orderId");
					}
					postInAppData ("http://api.store-backend.example/V4/masterdetail/featurespur.php", "send", JalvonixEngineData.IMEI, JalvonixEngineData.Offset, sendproductID, orderID);
			}

			// CheckResponse returns false only when no "productId" key exists, so the second call
			// runs only in that case.
			if (!CheckResponse ()) {
					CheckResponse ();
			}

			// Frame choice for the loading overlay. At Time.time 7.4 with framePers 1, frames is
			// 7.4 and index is 7.4 % 3 = 1.4, and OnGUI casts that to frame PW[1].
			if (!pwvalue) {
					frames = Time.time / framePers;
					index = frames % PW.Length;
			}
			
		}
		/// <summary>
		/// Picks the fonts and the full-app price y-position from four width bands: below 400,
		/// 400–499, 500–699, and 700 or more. At 720x1280, the last band applies and fullapppricey
		/// = 1280 * 0.61 = 780.8.
		/// </summary>
		void checkResolution ()
		{
			if (Screen.width < 400) {
					myFont = Resources.Load ("Arial 24") as Font;
					myFont1 = Resources.Load ("Arial 24") as Font;
					fullapppricey = Screen.height * 0.615f;
			} else if (Screen.width >= 400 && Screen.width < 500) {
					myFont = Resources.Load ("ufonts.com_kraboudja 5") as Font;
					myFont1 = Resources.Load ("ufonts.com_kraboudja 12") as Font;
					fullapppricey = Screen.height * 0.61f;
			} else if (Screen.width >= 500 && Screen.width < 700) {
					myFont = Resources.Load ("ufonts.com_kraboudja 3") as Font;
					myFont1 = Resources.Load ("ufonts.com_kraboudja 2") as Font;
					fullapppricey = Screen.height * 0.615f;
			} else if (Screen.width >= 700) {
					myFont = Resources.Load ("ufonts.com_kraboudja 9") as Font;
					myFont1 = Resources.Load ("ufonts.com_kraboudja 2") as Font;
					fullapppricey = Screen.height * 0.61f;
			}
		}
		/// <summary>
		/// Fills the offer fields from the cached PlayerPrefsX string array "InApp", in this order:
		/// fullappprice, introprice, fullappurl, label, featurename, featuresiteid, price. A null
		/// or empty entry leaves the current field value as it is.
		/// </summary>
		void FindInAppDetails ()
		{               
				
				if (PlayerPrefs.HasKey ("InApp")) {

						string[] details = PlayerPrefsX.GetStringArray ("InApp");
						if (details.Length > 1) {
								
								
						
								if (details [0] != null && details [0] != string.Empty) {
										
										fullappprice = details [0];
										UnityEngine.Debug.Log ("fullappprice is" + fullappprice);
								} 
						
								if (details [1] != null && details [1] != string.Empty) {
										introprice = details [1];
										UnityEngine.Debug.Log ("introprice is" + introprice);
								}
						
								if (details [2] != null && details [2] != string.Empty) {
										fullappurl = details [2];
										// The cached URL and label may still contain the escaped
										// form &amp;, which is turned back into & before use.
										fullappurl = fullappurl.Replace ("&amp;", "&");
										UnityEngine.Debug.Log ("fullappurl is" + fullappurl);
								} 
						
								if (details [3] != null && details [3] != string.Empty) {
										label = details [3];
										label = label.Replace ("&amp;", "&");
										UnityEngine.Debug.Log ("label is" + label);
								} 
						
								if (details [4] != null && details [4] != string.Empty) {
										featurename = details [4];
										UnityEngine.Debug.Log ("featurename is" + featurename);
								} 
						
								if (details [5] != null && details [5] != string.Empty) {
										featuresiteid = details [5];
										UnityEngine.Debug.Log ("featuresiteid is" + featuresiteid);
								} 
						
								if (details [6] != null && details [6] != string.Empty) {
										price = details [6];
										UnityEngine.Debug.Log ("price is" + price);
								}
						}

				}
		}
		
		/// <summary>
		/// Fetches the feature-detail XML. On success it stops the loading overlay, copies the
		/// known child elements of every root element into the offer fields, and then derives
		/// prices. On a network error it sets the retry message and leaves the fields unchanged.
		/// </summary>
		public IEnumerator HitInAppLink ()
		{
				WWW w_getresponse = new WWW (INAPPLINK);
				yield return w_getresponse;
				if (w_getresponse.error == null) {
						// This check compares fullappprice as it stood before the response below
						// is parsed. "NA" keeps the product-list page selected.
						if (message == string.Empty) {
								message = string.Empty;
								if (fullappprice == "NA") {
										unlockvalue = false;
								}
						}
			// Marks the response as received. From here on, Update stops animating and OnGUI stops
			// drawing the loading overlay.
			pwvalue = true;
						InAppResponse = w_getresponse.text;
						w_getresponse = null;
						XmlDocument xmlDoc = new XmlDocument ();
						// With no resolver, LoadXml does not fetch external DTDs or entities
						// referenced by the response.
						xmlDoc.XmlResolver = null;
						// Every & is escaped so raw ampersands in the response do not make LoadXml
						// throw. Text already written as &amp; becomes &amp;amp; and so reaches
						// InnerText as the literal &amp;.
						InAppResponse = InAppResponse.Replace ("&", "&amp;");
						xmlDoc.LoadXml (InAppResponse);

						// Only direct children of each root element are read, with element names
						// matched exactly. If an element name repeats, the later one overwrites
						// the earlier.
						XmlNodeList DetailList = xmlDoc.GetElementsByTagName ("root");
						foreach (XmlNode DetailInfo in DetailList) {
								XmlNodeList InAppContent = DetailInfo.ChildNodes;
								foreach (XmlNode InAppItems in InAppContent) {						
										if (InAppItems.Name == "fullappprice") {
												fullappprice = InAppItems.InnerText;
										}
										if (InAppItems.Name == "introprice") {
												introprice = InAppItems.InnerText;
										}
										if (InAppItems.Name == "fullappurl") {
												fullappurl = InAppItems.InnerText;
										}
										if (InAppItems.Name == "label") {
												label = InAppItems.InnerText;
										}
										if (InAppItems.Name == "featurename") {
												featurename = InAppItems.InnerText;
										}
										if (InAppItems.Name == "featuresiteid") {
												featuresiteid = InAppItems.InnerText;
										}
										if (InAppItems.Name == "price") {
												price = InAppItems.InnerText;
										}
								}
						}
				} else {
						message = "Vuelva a intentarlo más tarde...";
				}
				// A received price list replaces the array with its split pieces. For example,
				// "0.99#1.99#2.99#3.99#0.49#1.49#2.49#0.49#1.49" gives nine entries, and prices[1]
				// = "1.99" is shown on the upper group. A list with another count leaves several
				// labels hidden.
				if (price != "NA") {
						prices = price.Split ('#');
				}
				// Still "NA" means no price element arrived, or the request failed. All nine slots
				// then show 0.99.
				if (price == "NA") {
						prices [0] = "0.99";
						prices [1] = "0.99";
						prices [2] = "0.99";
						prices [3] = "0.99";
						prices [4] = "0.99";
						prices [5] = "0.99";
						prices [6] = "0.99";
						prices [7] = "0.99";
						prices [8] = "0.99";
				}
		}
		/// <summary>
		/// Asks the share-confirmation endpoint about this device and JalvonixEngineData.Offset.
		/// Only a body of exactly "1" is stored; any other body or an error leaves ResponseShare
		/// unset, so the next Start asks again.
		/// </summary>
		IEnumerator HitShareResponseLink ()
		{
				WWW w_getshareresponse = new WWW ("http://api.store-backend.example/share/shareconfrm.php?fbid=1&pid=" + JalvonixEngineData.Offset + "&Imei=" + JalvonixEngineData.IMEI + string.Empty);
				yield return w_getshareresponse;
				if (w_getshareresponse.error == null) {
						if (w_getshareresponse.text == "1") {
								share = Convert.ToInt32 (w_getshareresponse.text);
								w_getshareresponse = null;
								if (share == 1) {
										PlayerPrefs.SetInt ("ResponseShare", 1);
								}
						}
				}
		}
		
		
		/// <summary>
		/// Immediate-mode GUI for the whole scene. It draws the background and white page, the back
		/// and restore buttons, two tab headers, and then either the full-app offer or the product
		/// lists. The loading overlay is drawn over the page, and when message is non-empty the
		/// modal note replaces all interaction.
		/// </summary>
		void OnGUI ()
		{
				// Escape leaves the scene only while no modal note is showing.
				if (Input.GetKeyDown (KeyCode.Escape) && message == string.Empty) {
						Application.LoadLevel ("MainScene");
				}
				
				GUI.DrawTexture (new Rect (0f, 0f, Screen.width, Screen.height), bg);
				if (unlockvalue) {
						GUI.DrawTexture (new Rect (Screen.width * 0.022f, Screen.height * 0.14f, Screen.width * bg_white.width / sw, Screen.height * bg_white.height * 1.05f / sh), bg_white);
				} else {
						GUI.DrawTexture (new Rect (Screen.width * 0.022f, Screen.height * 0.14f, Screen.width * bg_white.width / sw, Screen.height * bg_white.height * 1.15f / sh), bg_white);
				}
		
		
				// Top-left back button, drawn with custom style 4. It exists only while no modal
				// is open.
				if (message == string.Empty && GUI.Button (new Rect (-Screen.width * 0.005f, -Screen.height * 0.005f, Screen.width * back_button.width / sw, Screen.height * back_button.height / sh), string.Empty, guiskin.customStyles [4]) && message == string.Empty) {
						Application.LoadLevel ("MainScene");
				}
				// Top-right button (custom style 10) asks the purchase endpoint for this device's
				// purchases with type "recieve". WaitFor_getResponse queues the ids it returns for
				// Update to unlock.
				if (message == string.Empty && GUI.Button (new Rect (Screen.width * 0.8f, -Screen.height * 0.005f, Screen.width * back_button.width / sw, Screen.height * back_button.height / sh), string.Empty, guiskin.customStyles [10]) && message == string.Empty) {
						getInAppData ("http://api.store-backend.example/V4/masterdetail/featurespur.php", "recieve", JalvonixEngineData.IMEI, JalvonixEngineData.Offset, "NA", "NA");
				}
				
				GUI.DrawTexture (new Rect (Screen.width * 0.02f, Screen.height * 0.078f, Screen.width * upper2.width / sw, Screen.height * upper2.height / sh), upper2);
				GUI.DrawTexture (new Rect (Screen.width * 0.5f, Screen.height * 0.078f, Screen.width * upper2.width / sw, Screen.height * upper2.height / sh), upper2);
				if (message == string.Empty) {
						// First tab opens the full-app offer when either price is known, and
						// switches both headers to their index-0 textures. When both are "NA" it
						// shows the coming-soon note, whose "Vale" button returns to the list
						// instead of leaving.
						if (GUI.Button (new Rect (Screen.width * 0.16f, Screen.height * 0.1f, Screen.width * onetouchtext [0].width / sw, Screen.height * onetouchtext [0].height / sh), onetouchtext [onetouchIndex], string.Empty)) {
								if (fullappprice != "NA" || introprice != "NA") {
										onetouchIndex = 0;
										unlockmodesIndex = 0;
										unlockvalue = true;
								} else {
										message = " Pronto podrá comprar la aplicación...";
								}
						}
				
						// Second tab returns to the product list only when a full-app price is
						// known.
						if (GUI.Button (new Rect (Screen.width * 0.58f, Screen.height * 0.1f, Screen.width * unlockmodestext [0].width / sw, Screen.height * unlockmodestext [0].height / sh), unlockmodestext [unlockmodesIndex], string.Empty)) {
								if (fullappprice != "NA") {
										onetouchIndex = 1;
										unlockmodesIndex = 1;
										unlockvalue = false;
								}
						}
				
						GUI.skin = guiskin;
						GUI.skin = null;
						if (unlockvalue) {
								GUI.skin = guiskin;
								// These assignments change fonts on the shared GUISkin asset
								// itself, so later draws with custom style 6 or the label style
								// pick up myFont.
								guiskin.label.font = myFont;
								guiskin.customStyles [6].font = myFont;
								GUI.DrawTexture (new Rect (Screen.width * 0.17f, Screen.height * 0.19f, Screen.width * textnew.width / sw, Screen.height * textnew.height / sh), textnew);
								GUI.DrawTexture (new Rect (Screen.width * 0.345f, Screen.height * 0.305f, Screen.width * icon.width / sw, Screen.height * icon.height / sh), icon);
								GUI.DrawTexture (new Rect (Screen.width * 0.375f, Screen.height * 0.605f, Screen.width * pricebg.width / sw, Screen.height * pricebg.height / sh), pricebg);
								// Uses the y value chosen by checkResolution rather than a fixed
								// fraction, so the price lines up with pricebg on each width band.
								GUI.Label (new Rect (Screen.width * 0.39f, fullapppricey, Screen.width * 120 / sw, Screen.height * 100 / sh), "$ " + fullappprice);
								GUI.DrawTexture (new Rect (Screen.width * 0.44f, Screen.height * 0.625f, Screen.width * pricecut.width / sw, Screen.height * pricecut.height / sh), pricecut);
								GUI.Label (new Rect (Screen.width * 0.13f, Screen.height * 0.66f, Screen.width * 359 / sw, Screen.height * 270 / sh), label);
								GUI.Label (new Rect (Screen.width * 0.295f, Screen.height * 0.745f, Screen.width * buy.width / sw, Screen.height * buy.height / sh), "$ " + introprice, guiskin.customStyles [6]);
								if (GUI.Button (new Rect (Screen.width * 0.51f, Screen.height * 0.745f, Screen.width * buy.width / sw, Screen.height * buy.height / sh), string.Empty, guiskin.customStyles [1])) {
										if (fullappurl != null && fullappurl != string.Empty && fullappurl != "NA" && (fullappurl.Contains ("http://") || fullappurl.Contains ("https://"))) {
												Application.OpenURL (fullappurl);
										}
								}
								GUI.skin = null;
						} else {
								GUI.skin = guiskin;
								// Style 5 carries the group price labels and style 11 the pack
								// price labels inside open drop-downs.
								guiskin.customStyles [5].font = myFont;
								guiskin.customStyles [11].font = myFont1;
								GUI.DrawTexture (new Rect (Screen.width * 0.17f, Screen.height * 0.19f, Screen.width * buyany.width / sw, Screen.height * buyany.height / sh), buyany);    
								DrawProductLists ();
								GUI.skin = null;
						}

						// Drawn last in this branch so the animated frame covers the page until
						// the feature-detail response succeeds.
						if (!pwvalue) {
								GUI.DrawTexture (new Rect (0, 0, Screen.width, Screen.height), PW [(int)index]);
						}
				}
				// Modal state. The tab headers are drawn but their return values are ignored, so
				// they cannot be clicked; only the "Vale" button reacts.
				if (message != string.Empty) {
						GUI.Button (new Rect (Screen.width * 0.16f, Screen.height * 0.1f, Screen.width * onetouchtext [0].width / sw, Screen.height * onetouchtext [0].height / sh), onetouchtext [onetouchIndex], string.Empty);
						GUI.Button (new Rect (Screen.width * 0.58f, Screen.height * 0.1f, Screen.width * unlockmodestext [0].width / sw, Screen.height * unlockmodestext [0].height / sh), unlockmodestext [unlockmodesIndex], string.Empty);
			
						GUI.Box (new Rect (Screen.width * 130f / sw, Screen.height * 300f / sh, Screen.width * 250f / sw, Screen.height * 130f / sh), "Note", boxStyle);
						GUI.Label (new Rect (Screen.width * 134f / sw, Screen.height * 335f / sh, Screen.width * 200f / sw, Screen.height * 50f / sh), message);
			
						if (GUI.Button (new Rect (Screen.width * 200f / sw, Screen.height * 380f / sh, Screen.width * 100f / sw, Screen.height * 40f / sh), "Vale", buttonStyle)) {
								// The coming-soon note is the only one that closes back to the
								// product list; any other note, such as the timeout or connection
								// error, loads MainScene.
								if (message == " Pronto podrá comprar la aplicación...") {
										message = string.Empty;
										unlockvalue = false;
								} else {
										Application.LoadLevel ("MainScene");
								}

						}
						
				}
		}
		/// <summary>
		/// Returns true whenever a "productId" key exists. A recognised id is copied to its staging
		/// key, the key is removed, and unlockID applies the purchase. An id that SetPurchaseID
		/// does not recognise stays under "productId", so it is read again on later frames and
		/// GetProductId will not overwrite it.
		/// </summary>
		bool CheckResponse ()
		{
				if (PlayerPrefs.HasKey ("productId")) {
						PurchaseId = PlayerPrefs.GetString ("productId");
						if (SetPurchaseID ()) {
								PlayerPrefs.DeleteKey ("productId");
								unlockID (PurchaseId);
						}
						return true;
				} else {
						return false;
				}
		}
		/// <summary>
		/// Maps each of the nine store product ids to its own staging key and returns whether it
		/// matched. For example, "mig.unity.untoque3" is stored under productId33, which unlockID
		/// turns into the permanent key productId3.
		/// </summary>
		bool SetPurchaseID ()
		{
				if (PurchaseId.Equals ("mig.unity.untoque2")) {
						PlayerPrefs.SetString ("productId11", PurchaseId);
						return true;
				} else if (PurchaseId.Equals ("mig.unity.untoqe1")) {
						PlayerPrefs.SetString ("productId22", PurchaseId);
						return true;
				} else if (PurchaseId.Equals ("mig.unity.untoque3")) {
						PlayerPrefs.SetString ("productId33", PurchaseId);
						return true;
				} else if (PurchaseId.Equals ("mig.unity.untoque4")) {
						PlayerPrefs.SetString ("productId44", PurchaseId);
						return true;
				} else if (PurchaseId.Equals ("mig.unity.untoque5")) {
						PlayerPrefs.SetString ("productId55", PurchaseId);
						return true;
				} else if (PurchaseId.Equals ("mig.unity.untoque6")) {
						PlayerPrefs.SetString ("productId66", PurchaseId);
						return true;
				} else if (PurchaseId.Equals ("mig.unity.untoque7")) {
						PlayerPrefs.SetString ("productId77", PurchaseId);
						return true;
				} else if (PurchaseId.Equals ("mig.unity.untoque8")) {
						PlayerPrefs.SetString ("productId88", PurchaseId);
						return true;
				} else if (PurchaseId.Equals ("mig.unity.untoque9")) {
						PlayerPrefs.SetString ("productId99", PurchaseId);
						return true;
				} else {
						return false;
				}

		}
		
		/// <summary>
		/// Applies every staged purchase (productIdNN keys) whose permanent key productIdN is still
		/// absent. For each one it counts a success, writes a display value under productIdN, sets
		/// productId0 to "RemoveAds", deletes the staging key, and mirrors the unlock to file slot
		/// N. Afterwards it updates the hint and timer counts from the amounts collected here.
		/// </summary>
		void unlockID(string pID)
		{
				// Reset so that a call with no hint or timer pack adds nothing. The counts are
				// still rewritten below, unchanged.
				savehint = 0;
				PIDtimer = 0;
				if (PlayerPrefs.HasKey ("productId11") && !PlayerPrefs.HasKey ("productId1")) {
						success++;
						PlayerPrefs.SetInt ("success", success);
						PlayerPrefs.SetString ("productId1", "Beginner");
						PlayerPrefs.SetString ("productId0", "RemoveAds");
						PlayerPrefs.DeleteKey ("productId11");
						savestate ("productId1", 1);
				}
				if (PlayerPrefs.HasKey ("productId22") && !PlayerPrefs.HasKey ("productId2")) {
						success++;
						PlayerPrefs.SetInt ("success", success);
						PlayerPrefs.SetString ("productId2", "Challenger");
						PlayerPrefs.SetString ("productId0", "RemoveAds");
						PlayerPrefs.DeleteKey ("productId22");
						savestate ("productId2", 2);
				}
				if (PlayerPrefs.HasKey ("productId33") && !PlayerPrefs.HasKey ("productId3")) {
						success++;
						PlayerPrefs.SetInt ("success", success);
						PlayerPrefs.SetString ("productId3", "Master Pro");
						PlayerPrefs.SetString ("productId0", "RemoveAds");
						// The Master Pro unlock also rewrites the LEVEL3 and LEVEL5 level arrays.
						Unlock_Time_TroubleArray ();
						PlayerPrefs.DeleteKey ("productId33");
						savestate ("productId3", 3);
				}
				
				if (PlayerPrefs.HasKey ("productId55") && !PlayerPrefs.HasKey ("productId5")) {
						success++;
						PlayerPrefs.SetInt ("success", success);
						PlayerPrefs.SetString ("productId5", "10 Hints");
						// If several hint packs are staged in one call, the later block's
						// assignment wins instead of adding. For example, 10 and then 1000 leaves
						// 1000.
						savehint = 10;
						PlayerPrefs.SetString ("productId0", "RemoveAds");
						PlayerPrefs.DeleteKey ("productId55");
						savestate ("productId5", 5);
				}
				if (PlayerPrefs.HasKey ("productId66") && !PlayerPrefs.HasKey ("productId6")) {
						success++;
						PlayerPrefs.SetInt ("success", success);
						PlayerPrefs.SetString ("productId6", "50 Hints");
						savehint = 50;
						PlayerPrefs.SetString ("productId0", "RemoveAds");
						PlayerPrefs.DeleteKey ("productId66");
						savestate ("productId6", 6);
				}
				
				if (PlayerPrefs.HasKey ("productId44") && !PlayerPrefs.HasKey ("productId4")) {
						success++;
						PlayerPrefs.SetInt ("success", success);
						PlayerPrefs.SetString ("productId4", "Unlimited Hints");
						savehint = 1000;
						PlayerPrefs.SetString ("productId0", "RemoveAds");
						PlayerPrefs.DeleteKey ("productId44");
						savestate ("productId4", 4);
				}
				
				if (PlayerPrefs.HasKey ("productId88") && !PlayerPrefs.HasKey ("productId8")) {
						success++;
						PlayerPrefs.SetInt ("success", success);
						PlayerPrefs.SetString ("productId8", "10 Timer");
						PIDtimer = 10;
						PlayerPrefs.SetString ("productId0", "RemoveAds");
						PlayerPrefs.DeleteKey ("productId88");
						savestate ("productId8", 8);
				}
				
				if (PlayerPrefs.HasKey ("productId99") && !PlayerPrefs.HasKey ("productId9")) {
						success++;
						PlayerPrefs.SetInt ("success", success);
						PlayerPrefs.SetString ("productId9", "50 timer");
						PIDtimer = 50;
						PlayerPrefs.SetString ("productId0", "RemoveAds");
						PlayerPrefs.DeleteKey ("productId99");
						savestate ("productId9", 9);
				}
				if (PlayerPrefs.HasKey ("productId77") && !PlayerPrefs.HasKey ("productId7")) {
						success++;
						PlayerPrefs.SetInt ("success", success);
						PlayerPrefs.SetString ("productId7", "Unlimited Timer");
						PIDtimer = 1000;
						PlayerPrefs.SetString ("productId0", "RemoveAds");
						PlayerPrefs.DeleteKey ("productId77");
						savestate ("productId7", 7);
				}
				// Amounts above 800 can only come from the unlimited product (1000), which
				// replaces the stored count. Packs of 10 or 50 are added instead. For example, a
				// stored 5 plus a 10-pack gives 15, written both to PlayerPrefs and to ID10.txt.
				if (!PlayerPrefs.HasKey ("counthint")) {
						PlayerPrefs.SetInt ("counthint", savehint);
						savestate (savehint.ToString (), 10);
				} else {
						if (savehint > 800) {
				
								PlayerPrefs.SetInt ("counthint", savehint);
								savestate (savehint.ToString (), 10);
						} else {
								savehint = savehint + PlayerPrefs.GetInt ("counthint");
								
								PlayerPrefs.SetInt ("counthint", savehint);
								savestate (savehint.ToString (), 10);
						}
				}
				// Same rule for timers, with the result mirrored to ID11.txt. For example, a
				// stored 10 plus a 50-pack gives 60, while the unlimited timer sets 1000.
				if (!PlayerPrefs.HasKey ("counttimer")) {
						PlayerPrefs.SetInt ("counttimer", PIDtimer);
						savestate (PIDtimer.ToString (), 11);
				} else {
						if (PIDtimer > 800) {
				
								PlayerPrefs.SetInt ("counttimer", PIDtimer);
								savestate (PIDtimer.ToString (), 11);
						} else {
				
								PIDtimer = PIDtimer + PlayerPrefs.GetInt ("counttimer");
								
								PlayerPrefs.SetInt ("counttimer", PIDtimer);
								savestate (PIDtimer.ToString (), 11);
						}
				}
		}
		
		/// <summary>
		/// Builds an int array whose first entry is 0 and all others 1, and stores it under both
		/// LEVEL3 and LEVEL5 through PlayerPrefsX.
		/// </summary>
		private void Unlock_Time_TroubleArray ()
		{
				unlockarray5 = new int[]{0, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1}; 
				PlayerPrefsX.SetIntArray ("LEVEL3", unlockarray5);
				
				PlayerPrefsX.SetIntArray ("LEVEL5", unlockarray5);
				
		}
		
		
	
		
		/// <summary>
		/// Draws the five product groups inside one scroll view that starts at 5.5% width and 28%
		/// height, with a content area half the screen wide and 40% tall. Each group is drawn at a
		/// rect whose y was set by GivePosition during the previous group's call in this pass or in
		/// the last pass.
		/// </summary>
		private void DrawProductLists ()
	{
		scrollPos = GUI.BeginScrollView (new Rect (Screen.width*0.055f, Screen.height*0.28f, Screen.width, Screen.height), scrollPos, new Rect (0, 0, Screen.width / 2, Screen.height*0.4f));
		// Each call passes that group's open flag by value. A click toggles the field during the
		// call, but expandList keeps the value it had when the call started, so the visual change
		// shows on the next GUI event.
		UpperButtonList (UpperButtonRect, UShowList, listEntry, new GUIContent ("A"), listColours, "button", "box", generalListStyle);
		MiddleButtonList (MiddleButtonRect, MShowList, listEntry, new GUIContent ("B"), listColours, "button", "box", generalListStyle);
		LowerButtonList (LowerButtonRect, LShowList, listEntry, new GUIContent ("C"), listColours, "button", "box", generalListStyle);
		LowerSecondButtonList (LowerSecondButtonRect, LSecondShowList, listEntry, new GUIContent ("D"), listColours, "button", "box", generalListStyle);
		LowerFinalButtonList (LowerFinalButtonRect, LFinalShowList, listEntry, new GUIContent ("E"), listColours, "button", "box", generalListStyle);
	
		GUI.EndScrollView ();

		
	}
	/// <summary>
	/// Lays the headers out vertically in reference pixels: 0, 100, 200, 300, 400 when all are
	/// closed. The group with an open drop-down pushes every following header down 90 px; with the
	/// upper group open, the middle header moves to 190. If several flags were true, the first in
	/// this chain decides.
	/// </summary>
	public void GivePosition ()
	{
		if (isUpperlistShow) {
			UpperButtonRect.y = 0;
			MiddleButtonRect.y = Screen.height * 190 / sh;
			LowerButtonRect.y = Screen.height * 290 / sh;
			LowerSecondButtonRect.y = Screen.height * 390 / sh;
			LowerFinalButtonRect.y = Screen.height * 490 / sh;
		} else if (isMiddlelistShow) {
			UpperButtonRect.y = 0;
			MiddleButtonRect.y = Screen.height * 100 / sh;
			LowerButtonRect.y = Screen.height * 290 / sh;
			LowerSecondButtonRect.y = Screen.height * 390 / sh;
			LowerFinalButtonRect.y = Screen.height * 490 / sh;
		} else if (isLowerlistShow) {
			UpperButtonRect.y = 0;
			MiddleButtonRect.y = Screen.height * 100 / sh;
			LowerButtonRect.y = Screen.height * 200 / sh;
			LowerSecondButtonRect.y = Screen.height * 390 / sh;
			LowerFinalButtonRect.y = Screen.height * 490 / sh;
		} else if (isLowerSecondlistShow) {
			UpperButtonRect.y = 0;
			MiddleButtonRect.y = Screen.height * 100 / sh;
			LowerButtonRect.y = Screen.height * 200 / sh;
			LowerSecondButtonRect.y = Screen.height * 300 / sh;
			LowerFinalButtonRect.y = Screen.height * 490 / sh;
		} else if (isLowerFinallistShow) {
			UpperButtonRect.y = 0;
			MiddleButtonRect.y = Screen.height * 100 / sh;
			LowerButtonRect.y = Screen.height * 200 / sh;
			LowerSecondButtonRect.y = Screen.height * 300 / sh;
			LowerFinalButtonRect.y = Screen.height * 400 / sh;
		} else {
			UpperButtonRect.y = 0;
			MiddleButtonRect.y = Screen.height * 100 / sh;
			LowerButtonRect.y = Screen.height * 200 / sh;
			LowerSecondButtonRect.y = Screen.height * 300 / sh;
			LowerFinalButtonRect.y = Screen.height * 400 / sh;
		}
	}
	/// <summary>
	/// Sets the x position and size of each header from button_bg, plus provisional y values at 13%
	/// steps that GivePosition replaces on the first draw. It also fills the two list entries and
	/// clears the list style padding.
	/// </summary>
	void InitProductLists ()
	{
		UpperButtonRect = new Rect (Screen.width * 0.105f, 0, Screen.width * button_bg.width / sw, Screen.height * button_bg.height / sh);
		MiddleButtonRect = new Rect (Screen.width * 0.105f, Screen.height * 0.13f, Screen.width * button_bg.width / sw, Screen.height * button_bg.height / sh);
		LowerButtonRect = new Rect (Screen.width * 0.105f, Screen.height * 0.26f, Screen.width * button_bg.width / sw, Screen.height * button_bg.height / sh);
		LowerSecondButtonRect = new Rect (Screen.width * 0.105f, Screen.height * 0.39f, Screen.width * button_bg.width / sw, Screen.height * button_bg.height / sh);
		LowerFinalButtonRect = new Rect (Screen.width * 0.105f, Screen.height * 0.52f, Screen.width * button_bg.width / sw, Screen.height * button_bg.height / sh);

		listColours [0] = new GUIContent ("1");
		listColours [1] = new GUIContent ("2");


		generalListStyle.padding.bottom = generalListStyle.padding.top = generalListStyle.padding.right = generalListStyle.padding.left = 0;
	}
	/// <summary>
	/// Draws the upper group (Beginner) and handles its drop-down; the other four list methods
	/// follow the same pattern. A mouse press inside the header toggles UShowList. While productId1
	/// is absent, a buy button starts purchase "mig.unity.untoque2" and shows prices[1]. When open,
	/// it draws two locked rows, closes every other group, and re-runs GivePosition.
	/// </summary>
	void UpperButtonList (Rect position, bool expandList, int listEntry, GUIContent defaultListEntry, GUIContent[] listToUse, GUIStyle buttonStyle, GUIStyle boxStyle, GUIStyle listStyle)
	{
				// Control ids come out stable only because the five list methods are always called
				// in the same order within each OnGUI pass.
				int controlID = GUIUtility.GetControlID (dropdownListHash, FocusType.Passive);
				if (Event.current.GetTypeForControl (controlID) == EventType.mouseDown && position.Contains (Event.current.mousePosition)) {
						GUIUtility.hotControl = controlID;
						UShowList = !UShowList;
				}
				if (Event.current.GetTypeForControl (controlID) == EventType.mouseDown && position.Contains (Event.current.mousePosition)) {
						GUIUtility.hotControl = controlID;
				}
		// The header button's own click result is ignored; the mouseDown check above already
		// handled the press.
		GUI.Button (position, string.Empty, guiskin.customStyles [0]);
		if (!expandList) {

					GUI.DrawTexture (new Rect (position.x + Screen.width * 30 / sw, position.y + Screen.height * 35 / sh, Screen.width * arrow [0].width / sw, Screen.height * arrow [0].height / sh), arrow [0]);
			} else {

					GUI.DrawTexture (new Rect (position.x + Screen.width * 30 / sw, position.y + Screen.height * 35 / sh, Screen.width * arrow [0].width / sw, Screen.height * arrow [0].height / sh), arrow [1]);
			}

				GUI.DrawTexture (new Rect (position.x + Screen.width * 70 / sw, position.y + Screen.height * 35 / sh, Screen.width * lock1.width / sw, Screen.height * lock1.height / sh), lock1);

				GUI.DrawTexture (new Rect (position.x + Screen.width * 110 / sw, position.y + Screen.height * 40 / sh, Screen.width * beginner.width / sw, Screen.height * beginner.height / sh), beginner);



		// Buy controls disappear once the permanent ownership key exists, which unlockID writes.
		if (!PlayerPrefs.HasKey ("productId1")) {
				if (GUI.Button (new Rect (position.x + Screen.width * 320 / sw, position.y + Screen.height * 35 / sh, Screen.width * biggerbuy.width / sw, Screen.height * biggerbuy.height / sh), string.Empty, guiskin.customStyles [3])) {
						buyclick++;
						PlayerPrefs.SetInt ("buyclick", buyclick);
						GoogleIAB.purchaseProduct ("mig.unity.untoque2");
				}
				guiskin.label.font = myFont1;
				guiskin.customStyles [5].font = myFont;
		
				// Guarded so that a received price list with a different number of entries does
				// not index past its end here.
				if (prices.Length == 9) {
						GUI.Label (new Rect (position.x + Screen.width * 230 / sw, position.y + Screen.height * 38 / sh, Screen.width * showpricebg.width / sw, Screen.height * showpricebg.height / sh), "$" + prices [1],guiskin.customStyles [5]);
				}
				GUI.skin = null;
		}
		if (expandList) {
						isUpperlistShow = true;
			
						UlistRect = new Rect (position.x + Screen.width * 30 / sw, position.y + Screen.height * 72 / sh, Screen.width * drop_down_page.width / sw, Screen.height * drop_down_page.height / sh);
						GUI.skin = guiskin;
						GUI.DrawTexture (UlistRect, drop_down_page);
						GUI.DrawTexture (new Rect (UlistRect.x + Screen.width * 30 / sw, UlistRect.y + Screen.height * 30 / sh, Screen.width * lock1.width / sw, Screen.height * lock1.height / sh), lock1);

						GUI.DrawTexture (new Rect (UlistRect.x + Screen.width * 60 / sw, UlistRect.y + Screen.height * 30 / sh, Screen.width * warmup.width / sw, Screen.height * warmup.height / sh), warmup);
			
						GUI.DrawTexture (new Rect (UlistRect.x + Screen.width * 30 / sw, UlistRect.y + Screen.height * 75 / sh, Screen.width * lock1.width / sw, Screen.height * lock1.height / sh), lock1);

						GUI.DrawTexture (new Rect (UlistRect.x + Screen.width * 60 / sw, UlistRect.y + Screen.height * 75 / sh, Screen.width * timewarmup.width / sw, Screen.height * timewarmup.height / sh), timewarmup);
						GUI.skin = null;


						// Keeps only one drop-down open. Flags and open states of the other groups
						// are cleared, and their page heights are zeroed, so GivePosition lays out
						// only this group's expansion.
						if (isLowerSecondlistShow || isMiddlelistShow || isLowerlistShow || isLowerFinallistShow) {
								isLowerSecondlistShow = false;
								isMiddlelistShow = false;
								isLowerlistShow = false;
								isLowerFinallistShow = false;
								MlistRect.height = 0;
								llistRect.height = 0;
								LSecondlistRect.height = 0;
								LFinallistRect.height = 0;
				
								if (MShowList) {
										MShowList = !MShowList;
								}
								if (LShowList) {
										LShowList = !LShowList;
								}
								if (LSecondShowList) {
										LSecondShowList = !LSecondShowList;
								}
								if (LFinalShowList) {
										LFinalShowList = !LFinalShowList;
								}
						}
						GivePosition ();
						
						UlistEntrySelected = 0;
						if (UlistEntrySelected != defaultEntryNumber && position.Contains (Event.current.mousePosition)) {
								GUIUtility.hotControl = controlID;
								UShowList = !UShowList;
						}
				} else {
						// Closed: the flag is cleared and GivePosition restores the layout, moving
						// the later headers back up.
						isUpperlistShow = false;  
						GivePosition ();
				}

		}

		/// <summary>
		/// Middle group (Challenger). It opens on its own click flag MShowList, buys
		/// "mig.unity.untoqe1" while productId2 is absent, shows prices[0], and lists the dottodot
		/// and deadlydots rows when open.
		/// </summary>
		void MiddleButtonList (Rect position, bool expandList, int listEntry, GUIContent defaultListEntry, GUIContent[] listToUse, GUIStyle buttonStyle, GUIStyle boxStyle, GUIStyle listStyle)
		{
				int controlID = GUIUtility.GetControlID (dropdownListHash, FocusType.Passive);
				if (Event.current.GetTypeForControl (controlID) == EventType.mouseDown && position.Contains (Event.current.mousePosition)) {
						GUIUtility.hotControl = controlID;
						MShowList = !MShowList;
				}
				if (Event.current.GetTypeForControl (controlID) == EventType.mouseDown && position.Contains (Event.current.mousePosition)) {
						GUIUtility.hotControl = controlID;
				}
				// The skin is set before the header is drawn here, while the upper group sets it
				// only when its drop-down opens.
				GUI.skin = guiskin;

				GUI.Button (position, string.Empty, guiskin.customStyles [0]);

				if (!expandList) {

						GUI.DrawTexture (new Rect (position.x + Screen.width * 30 / sw, position.y + Screen.height * 35 / sh, Screen.width * arrow [1].width / sw, Screen.height * arrow [1].height / sh), arrow [0]);
				} else {
			
						GUI.DrawTexture (new Rect (position.x + Screen.width * 30 / sw, position.y + Screen.height * 35 / sh, Screen.width * arrow [1].width / sw, Screen.height * arrow [1].height / sh), arrow [1]);
				}
			
				GUI.DrawTexture (new Rect (position.x + Screen.width * 70 / sw, position.y + Screen.height * 35 / sh, Screen.width * lock1.width / sw, Screen.height * lock1.height / sh), lock1);
			
				GUI.DrawTexture (new Rect (position.x + Screen.width * 110 / sw, position.y + Screen.height * 40 / sh, Screen.width * challenger.width / sw, Screen.height * challenger.height / sh), challenger);

				if (!PlayerPrefs.HasKey ("productId2")) {
						if (GUI.Button (new Rect (position.x + Screen.width * 320 / sw, position.y + Screen.height * 35 / sh, Screen.width * biggerbuy.width / sw, Screen.height * biggerbuy.height / sh), string.Empty, guiskin.customStyles [3])) {
								buyclick++;
								PlayerPrefs.SetInt ("buyclick", buyclick);
								GoogleIAB.purchaseProduct ("mig.unity.untoqe1");
						}
						guiskin.label.font = myFont1;
						guiskin.customStyles [5].font = myFont;
			
						if (prices.Length == 9) {
								GUI.Label (new Rect (position.x + Screen.width * 230 / sw, position.y + Screen.height * 38 / sh, Screen.width * showpricebg.width / sw, Screen.height * showpricebg.height / sh), "$" + prices [0],guiskin.customStyles [5]);
						}
						GUI.skin = null;
				}
				if (expandList) {
						isMiddlelistShow = true;
			
						MlistRect = new Rect (position.x + Screen.width * 30 / sw, position.y + Screen.height * 72 / sh, Screen.width * drop_down_page.width / sw, Screen.height * drop_down_page.height / sh);
						GUI.skin = guiskin;
						GUI.DrawTexture (MlistRect, drop_down_page);

						GUI.DrawTexture (new Rect (MlistRect.x + Screen.width * 30 / sw, MlistRect.y + Screen.height * 30 / sh, Screen.width * lock1.width / sw, Screen.height * lock1.height / sh), lock1);
			
						GUI.DrawTexture (new Rect (MlistRect.x + Screen.width * 60 / sw, MlistRect.y + Screen.height * 30 / sh, Screen.width * dottodot.width / sw, Screen.height * dottodot.height / sh), dottodot);
			
						GUI.DrawTexture (new Rect (MlistRect.x + Screen.width * 30 / sw, MlistRect.y + Screen.height * 75 / sh, Screen.width * lock1.width / sw, Screen.height * lock1.height / sh), lock1);
			
						GUI.DrawTexture (new Rect (MlistRect.x + Screen.width * 60 / sw, MlistRect.y + Screen.height * 75 / sh, Screen.width * deadlydots.width / sw, Screen.height * deadlydots.height / sh), deadlydots);
			
						GUI.skin = null;


						if (isLowerSecondlistShow || isUpperlistShow || isLowerlistShow || isLowerFinallistShow) {
								isLowerSecondlistShow = false;
								isUpperlistShow = false;
								isLowerlistShow = false;
								isLowerFinallistShow = false;
								UlistRect.height = 0;
								llistRect.height = 0;
								LSecondlistRect.height = 0;
								LFinallistRect.height = 0;
				
								if (UShowList) {
										UShowList = !UShowList;
								}
								if (LShowList) {
										LShowList = !LShowList;
								}
								if (LSecondShowList) {
										LSecondShowList = !LSecondShowList;
								}
								if (LFinalShowList) {
										LFinalShowList = !LFinalShowList;
								}
						}
						GivePosition ();
			
						MlistEntrySelected = 0;
						if (MlistEntrySelected != defaultEntryNumber && position.Contains (Event.current.mousePosition)) {
								GUIUtility.hotControl = controlID;
								MShowList = !MShowList;
						}
				} else {
						isMiddlelistShow = false;
						GivePosition ();
				}
		}
		
		/// <summary>
		/// Converts a stored "test" value of 1–9 into the matching store product id and places it
		/// under "productId", so CheckResponse treats it like a purchase. Setting "test" to 15
		/// afterwards means later calls match no product id.
		/// </summary>
		void checkID ()
		{
				if (PlayerPrefs.HasKey ("test")) {
						test = PlayerPrefs.GetInt ("test");
				}
				
				if (test == 1) {
				
						productId = "mig.unity.untoque2";
				} else if (test == 2) {
				
						productId = "mig.unity.untoqe1";
				} else if (test == 3) {
				
						productId = "mig.unity.untoque3";
				} else if (test == 4) {
				
						productId = "mig.unity.untoque4";
				} else if (test == 5) {
				
						productId = "mig.unity.untoque5";
				} else if (test == 6) {
				
						productId = "mig.unity.untoque6";
				} else if (test == 7) {
				
						productId = "mig.unity.untoque7";
				} else if (test == 8) {
			
						productId = "mig.unity.untoque8";
				} else if (test == 9) {
						productId = "mig.unity.untoque9";
				}
				
				if (PlayerPrefs.HasKey ("test")) {
						PlayerPrefs.SetString ("productId", productId);
						test = 15;
						PlayerPrefs.SetInt ("test", 15);
				}
		}

		/// <summary>
		/// Lower group (Master Pro). It buys "mig.unity.untoque3" while productId3 is absent, shows
		/// prices[2], and lists the doubletrouble and timetrouble rows when open.
		/// </summary>
		void LowerButtonList (Rect position, bool expandList, int listEntry, GUIContent defaultListEntry, GUIContent[] listToUse, GUIStyle buttonStyle, GUIStyle boxStyle, GUIStyle listStyle)
		{
		 
				int controlID = GUIUtility.GetControlID (dropdownListHash, FocusType.Passive);
				if (Event.current.GetTypeForControl (controlID) == EventType.mouseDown && position.Contains (Event.current.mousePosition)) {
						GUIUtility.hotControl = controlID;
						LShowList = !LShowList;
				}
				if (Event.current.GetTypeForControl (controlID) == EventType.mouseDown && position.Contains (Event.current.mousePosition)) {
						GUIUtility.hotControl = controlID;
				}
				GUI.skin = guiskin;

				GUI.Button (position, string.Empty, guiskin.customStyles [0]);

				if (!expandList) {

						GUI.DrawTexture (new Rect (position.x + Screen.width * 30 / sw, position.y + Screen.height * 35 / sh, Screen.width * arrow [1].width / sw, Screen.height * arrow [1].height / sh), arrow [0]);
				} else {
			
						GUI.DrawTexture (new Rect (position.x + Screen.width * 30 / sw, position.y + Screen.height * 35 / sh, Screen.width * arrow [1].width / sw, Screen.height * arrow [1].height / sh), arrow [1]);
				}
			
				GUI.DrawTexture (new Rect (position.x + Screen.width * 70 / sw, position.y + Screen.height * 35 / sh, Screen.width * lock1.width / sw, Screen.height * lock1.height / sh), lock1);
			
				GUI.DrawTexture (new Rect (position.x + Screen.width * 110 / sw, position.y + Screen.height * 40 / sh, Screen.width * master.width / sw, Screen.height * master.height / sh), master);

				if (!PlayerPrefs.HasKey ("productId3")) {
						if (GUI.Button (new Rect (position.x + Screen.width * 320 / sw, position.y + Screen.height * 35 / sh, Screen.width * biggerbuy.width / sw, Screen.height * biggerbuy.height / sh), string.Empty, guiskin.customStyles [3])) {
								buyclick++;
								PlayerPrefs.SetInt ("buyclick", buyclick);
								GoogleIAB.purchaseProduct ("mig.unity.untoque3");
						}
						guiskin.label.font = myFont1;
						guiskin.customStyles [5].font = myFont;
			
						if (prices.Length == 9) {
								GUI.Label (new Rect (position.x + Screen.width * 230 / sw, position.y + Screen.height * 38 / sh, Screen.width * showpricebg.width / sw, Screen.height * showpricebg.height / sh), "$" + prices [2],guiskin.customStyles [5]);
						}
						GUI.skin = null;
				}
				if (expandList) {
						isLowerlistShow = true;
			
						llistRect = new Rect (position.x + Screen.width * 30 / sw, position.y + Screen.height * 72 / sh, Screen.width * drop_down_page.width / sw, Screen.height * drop_down_page.height / sh);
						GUI.skin = guiskin;
						GUI.DrawTexture (llistRect, drop_down_page);

						GUI.DrawTexture (new Rect (llistRect.x + Screen.width * 30 / sw, llistRect.y + Screen.height * 30 / sh, Screen.width * lock1.width / sw, Screen.height * lock1.height / sh), lock1);

						GUI.DrawTexture (new Rect (llistRect.x + Screen.width * 60 / sw, llistRect.y + Screen.height * 30 / sh, Screen.width * doubletrouble.width / sw, Screen.height * doubletrouble.height / sh), doubletrouble);
			
						GUI.DrawTexture (new Rect (llistRect.x + Screen.width * 30 / sw, llistRect.y + Screen.height * 75 / sh, Screen.width * lock1.width / sw, Screen.height * lock1.height / sh), lock1);

						GUI.DrawTexture (new Rect (llistRect.x + Screen.width * 60 / sw, llistRect.y + Screen.height * 75 / sh, Screen.width * timetrouble.width / sw, Screen.height * timetrouble.height / sh), timetrouble);

			
						if (isLowerSecondlistShow || isUpperlistShow || isMiddlelistShow || isLowerFinallistShow) {
								isLowerSecondlistShow = false;
								isUpperlistShow = false;
								isMiddlelistShow = false;
								isLowerFinallistShow = false;
								UlistRect.height = 0;
								MlistRect.height = 0;
								LSecondlistRect.height = 0;
								LFinallistRect.height = 0;
				
								if (UShowList) {
										UShowList = !UShowList;
								}
								if (MShowList) {
										MShowList = !MShowList;
								}
								if (LSecondShowList) {
										LSecondShowList = !LSecondShowList;
								}
								if (LFinalShowList) {
										LFinalShowList = !LFinalShowList;
								}
						}
						GivePosition ();
						GUI.skin = null;
			
						LlistEntrySelected = 0;
						if (LlistEntrySelected != defaultEntryNumber && position.Contains (Event.current.mousePosition)) {
								GUIUtility.hotControl = controlID;
								LShowList = !LShowList;
						}
				} else {
						isLowerlistShow = false;
						// When closed, the page rect keeps its position but has zero height, which
						// matches the zeroed heights that other groups set.
						llistRect = new Rect (position.x + Screen.width * 30 / sw, position.y + Screen.height * 72 / sh, Screen.width * drop_down_page.width / sw, 0);
						GivePosition ();
				}
		}
		/// <summary>
		/// Hints group. The header buys unlimited hints ("mig.unity.untoque4", prices[3]) while
		/// productId4 is absent. Inside the open drop-down, the 10-hint ("mig.unity.untoque5",
		/// prices[4]) and 50-hint ("mig.unity.untoque6", prices[5]) buttons show only while neither
		/// their own key nor productId4 exists.
		/// </summary>
		void LowerSecondButtonList (Rect position, bool expandList, int listEntry, GUIContent defaultListEntry, GUIContent[] listToUse, GUIStyle buttonStyle, GUIStyle boxStyle, GUIStyle listStyle)
		{
		
				int controlID = GUIUtility.GetControlID (dropdownListHash, FocusType.Passive);
				if (Event.current.GetTypeForControl (controlID) == EventType.mouseDown && position.Contains (Event.current.mousePosition)) {
						GUIUtility.hotControl = controlID;
						LSecondShowList = !LSecondShowList;
				}
				if (Event.current.GetTypeForControl (controlID) == EventType.mouseDown && position.Contains (Event.current.mousePosition)) {
						GUIUtility.hotControl = controlID;
				}
				GUI.skin = guiskin;

				GUI.Button (position, string.Empty, guiskin.customStyles [0]);

				if (!expandList) {

						GUI.DrawTexture (new Rect (position.x + Screen.width * 30 / sw, position.y + Screen.height * 35 / sh, Screen.width * arrow [1].width / sw, Screen.height * arrow [1].height / sh), arrow [0]);
				} else {
			
						GUI.DrawTexture (new Rect (position.x + Screen.width * 30 / sw, position.y + Screen.height * 35 / sh, Screen.width * arrow [1].width / sw, Screen.height * arrow [1].height / sh), arrow [1]);
				}
			
				GUI.DrawTexture (new Rect (position.x + Screen.width * 70 / sw, position.y + Screen.height * 35 / sh, Screen.width * lock1.width / sw, Screen.height * lock1.height / sh), lock1);
			
				GUI.DrawTexture (new Rect (position.x + Screen.width * 110 / sw, position.y + Screen.height * 30 / sh, Screen.width * hintsunlimited.width / sw, Screen.height * hintsunlimited.height / sh), hintsunlimited);

				if (!PlayerPrefs.HasKey ("productId4")) {
						if (GUI.Button (new Rect (position.x + Screen.width * 320 / sw, position.y + Screen.height * 35 / sh, Screen.width * biggerbuy.width / sw, Screen.height * biggerbuy.height / sh), string.Empty, guiskin.customStyles [3])) {
								buyclick++;
								PlayerPrefs.SetInt ("buyclick", buyclick);
							
								GoogleIAB.purchaseProduct ("mig.unity.untoque4");
							// After a header buy click, a4 flips and the method returns at once.
							// For that GUI event the price label, drop-down page and GivePosition
							// call of this group are skipped.
							if(a4==0){								
								a4=1;
								return;
							}else if(a4==1){
								a4=0;
								return;
							}
						}
						guiskin.label.font = myFont1;
						guiskin.customStyles [5].font = myFont;
			
						if (prices.Length == 9) {
								GUI.Label (new Rect (position.x + Screen.width * 230 / sw, position.y + Screen.height * 38 / sh, Screen.width * showpricebg.width / sw, Screen.height * showpricebg.height / sh), "$" + prices [3],guiskin.customStyles [5]);
						}
						GUI.skin = null;
				}
				if (expandList) {
						isLowerSecondlistShow = true;
			
						LSecondlistRect = new Rect (position.x + Screen.width * 30 / sw, position.y + Screen.height * 72 / sh, Screen.width * drop_down_page.width / sw, Screen.height * drop_down_page.height / sh);
						GUI.skin = guiskin;
						GUI.DrawTexture (LSecondlistRect, drop_down_page);

						GUI.DrawTexture (new Rect (LSecondlistRect.x + Screen.width * 30 / sw, LSecondlistRect.y + Screen.height * 30 / sh, Screen.width * lock1.width / sw, Screen.height * lock1.height / sh), lock1);
						GUI.DrawTexture (new Rect (LSecondlistRect.x + Screen.width * 60 / sw, LSecondlistRect.y + Screen.height * 30 / sh, Screen.width * tentimes.width / sw, Screen.height * tentimes.height / sh), tentimes);
						GUI.DrawTexture (new Rect (LSecondlistRect.x + Screen.width * 30 / sw, LSecondlistRect.y + Screen.height * 75 / sh, Screen.width * lock1.width / sw, Screen.height * lock1.height / sh), lock1);
			
						GUI.DrawTexture (new Rect (LSecondlistRect.x + Screen.width * 60 / sw, LSecondlistRect.y + Screen.height * 75 / sh, Screen.width * fiftytimes.width / sw, Screen.height * fiftytimes.height / sh), fiftytimes);

			
						// A pack button is hidden once its own key exists or once unlimited hints
						// are owned.
						if (!PlayerPrefs.HasKey ("productId5") && !PlayerPrefs.HasKey ("productId4")) {
								if (GUI.Button (new Rect (LSecondlistRect.x + Screen.width * 220 / sw, LSecondlistRect.y + Screen.height * 30 / sh, Screen.width * dropdownbuy.width / sw, Screen.height * dropdownbuy.height / sh), string.Empty, guiskin.customStyles [3])) {
										buyclick++;
										PlayerPrefs.SetInt ("buyclick", buyclick);
										GoogleIAB.purchaseProduct ("mig.unity.untoque5");
								}
								guiskin.label.font = myFont1;
								guiskin.customStyles [11].font = myFont1;
								GUI.Label (new Rect (LSecondlistRect.x + Screen.width * 150 / sw, LSecondlistRect.y + Screen.height * 30 / sh, Screen.width * dropdownbuy.width / sw, Screen.height * dropdownbuy.height / sh), "$" + prices [4],guiskin.customStyles [11]);
						}
						if (!PlayerPrefs.HasKey ("productId6") && !PlayerPrefs.HasKey ("productId4")) {
								if (GUI.Button (new Rect (LSecondlistRect.x + Screen.width * 220 / sw, LSecondlistRect.y + Screen.height * 75 / sh, Screen.width * dropdownbuy.width / sw, Screen.height * dropdownbuy.height / sh), string.Empty, guiskin.customStyles [3])) {
										buyclick++;
										PlayerPrefs.SetInt ("buyclick", buyclick);
										GoogleIAB.purchaseProduct ("mig.unity.untoque6");
								}
								guiskin.label.font = myFont1;
								guiskin.customStyles [11].font = myFont1;
								if (prices.Length == 9) {
										GUI.Label (new Rect (LSecondlistRect.x + Screen.width * 150 / sw, LSecondlistRect.y + Screen.height * 75 / sh, Screen.width * 54 / sw, Screen.height * 25 / sh), "$" + prices [5],guiskin.customStyles [11]);
								}
								GUI.skin = null;
						}
			
						// Reset here, before the mutual-exclusion block, so the comparison further
						// down stays false.
						LSecondlistEntrySelected = 0;
						if (isLowerlistShow || isUpperlistShow || isMiddlelistShow || isLowerFinallistShow) {
								isLowerlistShow = false;
								isUpperlistShow = false;
								isMiddlelistShow = false;
								isLowerFinallistShow = false;
								UlistRect.height = 0;
								MlistRect.height = 0;
								llistRect.height = 0;
								LFinallistRect.height = 0;
				
								if (UShowList) {
										UShowList = !UShowList;
								}
								if (MShowList) {
										MShowList = !MShowList;
								}
								if (LShowList) {
										LShowList = !LShowList;
								}
								if (LFinalShowList) {
										LFinalShowList = !LFinalShowList;
								}
						}
						GivePosition ();
						if (LSecondlistEntrySelected != defaultEntryNumber && position.Contains (Event.current.mousePosition)) {
								GUIUtility.hotControl = controlID;
								LSecondShowList = !LSecondShowList;
						}
				} else {
						isLowerSecondlistShow = false;
						LSecondlistRect = new Rect (position.x + Screen.width * 30 / sw, position.y + Screen.height * 72 / sh, Screen.width * drop_down_page.width / sw, 0);
						GivePosition ();
				}
		}
		/// <summary>
		/// Timer group. The header buys the unlimited timer ("mig.unity.untoque7", prices[6]) while
		/// productId7 is absent. The open drop-down reuses the 10 and 50 textures for timer packs
		/// "mig.unity.untoque8" (prices[7]) and "mig.unity.untoque9" (prices[8]), each hidden once
		/// its own key or productId7 exists.
		/// </summary>
		void LowerFinalButtonList (Rect position, bool expandList, int listEntry, GUIContent defaultListEntry, GUIContent[] listToUse, GUIStyle buttonStyle, GUIStyle boxStyle, GUIStyle listStyle)
		{

				int controlID = GUIUtility.GetControlID (dropdownListHash, FocusType.Passive);
				if (Event.current.GetTypeForControl (controlID) == EventType.mouseDown && position.Contains (Event.current.mousePosition)) {
						GUIUtility.hotControl = controlID;
						LFinalShowList = !LFinalShowList;
				}
				if (Event.current.GetTypeForControl (controlID) == EventType.mouseDown && position.Contains (Event.current.mousePosition)) {
						GUIUtility.hotControl = controlID;
				}
				GUI.skin = guiskin;

				GUI.Button (position, string.Empty, guiskin.customStyles [0]);

				if (!expandList) {

						GUI.DrawTexture (new Rect (position.x + Screen.width * 30 / sw, position.y + Screen.height * 35 / sh, Screen.width * arrow [1].width / sw, Screen.height * arrow [1].height / sh), arrow [0]);
				} else {
			
						GUI.DrawTexture (new Rect (position.x + Screen.width * 30 / sw, position.y + Screen.height * 35 / sh, Screen.width * arrow [1].width / sw, Screen.height * arrow [1].height / sh), arrow [1]);
				}
			
				GUI.DrawTexture (new Rect (position.x + Screen.width * 70 / sw, position.y + Screen.height * 35 / sh, Screen.width * lock1.width / sw, Screen.height * lock1.height / sh), lock1);
			
				GUI.DrawTexture (new Rect (position.x + Screen.width * 110 / sw, position.y + Screen.height * 20 / sh, Screen.width * stopTimer.width / sw, Screen.height * stopTimer.height / sh), stopTimer);

				if (!PlayerPrefs.HasKey ("productId7")) {
						if (GUI.Button (new Rect (position.x + Screen.width * 320 / sw, position.y + Screen.height * 35 / sh, Screen.width * biggerbuy.width / sw, Screen.height * biggerbuy.height / sh), string.Empty, guiskin.customStyles [3])) {
								buyclick++;
								PlayerPrefs.SetInt ("buyclick", buyclick);
								GoogleIAB.purchaseProduct ("mig.unity.untoque7");
						}
						guiskin.label.font = myFont1;
						guiskin.customStyles [5].font = myFont;
			
						if (prices.Length == 9) {
								GUI.Label (new Rect (position.x + Screen.width * 230 / sw, position.y + Screen.height * 38 / sh, Screen.width * showpricebg.width / sw, Screen.height * showpricebg.height / sh), "$" + prices [6],guiskin.customStyles [5]);
						}
						GUI.skin = null;
				}
				if (expandList) {
						isLowerFinallistShow = true;
			
						LFinallistRect = new Rect (position.x + Screen.width * 30 / sw, position.y + Screen.height * 72 / sh, Screen.width * drop_down_page.width / sw, Screen.height * drop_down_page.height / sh);
						GUI.skin = guiskin;
						GUI.DrawTexture (LFinallistRect, drop_down_page);

						GUI.DrawTexture (new Rect (LFinallistRect.x + Screen.width * 30 / sw, LFinallistRect.y + Screen.height * 30 / sh, Screen.width * lock1.width / sw, Screen.height * lock1.height / sh), lock1);
						GUI.DrawTexture (new Rect (LFinallistRect.x + Screen.width * 60 / sw, LFinallistRect.y + Screen.height * 30 / sh, Screen.width * tentimes.width / sw, Screen.height * tentimes.height / sh), tentimes);
						GUI.DrawTexture (new Rect (LFinallistRect.x + Screen.width * 30 / sw, LFinallistRect.y + Screen.height * 75 / sh, Screen.width * lock1.width / sw, Screen.height * lock1.height / sh), lock1);
			
						GUI.DrawTexture (new Rect (LFinallistRect.x + Screen.width * 60 / sw, LFinallistRect.y + Screen.height * 75 / sh, Screen.width * fiftytimes.width / sw, Screen.height * fiftytimes.height / sh), fiftytimes);
			
						// Timer packs follow the same rule as hint packs: hidden once bought
						// individually or once the unlimited timer is owned.
						if (!PlayerPrefs.HasKey ("productId8") && !PlayerPrefs.HasKey ("productId7")) {
								if (GUI.Button (new Rect (LFinallistRect.x + Screen.width * 220 / sw, LFinallistRect.y + Screen.height * 30 / sh, Screen.width * dropdownbuy.width / sw, Screen.height * dropdownbuy.height / sh), string.Empty, guiskin.customStyles [3])) {
										buyclick++;
										PlayerPrefs.SetInt ("buyclick", buyclick);
										GoogleIAB.purchaseProduct ("mig.unity.untoque8");
								}
								guiskin.label.font = myFont1;
								guiskin.customStyles [11].font = myFont1;
								GUI.Label (new Rect (LFinallistRect.x + Screen.width * 150 / sw, LFinallistRect.y + Screen.height * 30 / sh, Screen.width * dropdownbuy.width / sw, Screen.height * dropdownbuy.height / sh), "$" + prices [7],guiskin.customStyles [11]);
						}
						if (!PlayerPrefs.HasKey ("productId9") && !PlayerPrefs.HasKey ("productId7")) {
								if (GUI.Button (new Rect (LFinallistRect.x + Screen.width * 220 / sw, LFinallistRect.y + Screen.height * 75 / sh, Screen.width * dropdownbuy.width / sw, Screen.height * dropdownbuy.height / sh), string.Empty, guiskin.customStyles [3])) {
										buyclick++;
										PlayerPrefs.SetInt ("buyclick", buyclick);
										GoogleIAB.purchaseProduct ("mig.unity.untoque9");
								}
								guiskin.label.font = myFont1;
								guiskin.customStyles [11].font = myFont1;
								GUI.Label (new Rect (LFinallistRect.x + Screen.width * 150 / sw, LFinallistRect.y + Screen.height * 75 / sh, Screen.width * dropdownbuy.width / sw, Screen.height * dropdownbuy.height / sh), "$" + prices [8],guiskin.customStyles [11]);
						}
						// Closes the other four groups so only the timer drop-down stays open.
						if (isLowerlistShow || isUpperlistShow || isMiddlelistShow || isLowerSecondlistShow) {
								isLowerlistShow = false;
								isUpperlistShow = false;
								isMiddlelistShow = false;
								isLowerSecondlistShow = false;
								UlistRect.height = 0;
								MlistRect.height = 0;
								llistRect.height = 0;
								LSecondlistRect.height = 0;
				
								if (UShowList) {
										UShowList = !UShowList;
								}
								if (MShowList) {
										MShowList = !MShowList;
								}
								if (LShowList) {
										LShowList = !LShowList;
								}
								if (LSecondShowList) {
										LSecondShowList = !LSecondShowList;
								}
						}
						GivePosition ();
						GUI.skin = null;
			
						LFinallistEntrySelected = 0;
						if (LFinallistEntrySelected != defaultEntryNumber && position.Contains (Event.current.mousePosition)) {
								GUIUtility.hotControl = controlID;
								LFinalShowList = !LFinalShowList;
						}
				} else {
						isLowerFinallistShow = false;
						LFinallistRect = new Rect (position.x + Screen.width * 30 / sw, position.y + Screen.height * 72 / sh, Screen.width * drop_down_page.width / sw, 0);
						GivePosition ();
				}
		}
				/// <summary>
				/// Stops the coroutines by name and drops the texture references.
				/// Resources.UnloadUnusedAssets can then release Resources-loaded textures that
				/// nothing references any more, before a forced garbage collection.
				/// </summary>
				void OnDestroy ()
				{
						StopCoroutine ("WaitFor_postResponse");
						StopCoroutine ("WaitFor_getResponse");
						StopCoroutine ("HitInAppLink");
						StopCoroutine ("HitShareResponseLink");
						StopCoroutine ("RequestTimeOut");
						bg = null;
						icon = null;
						bg_white = null;
						upper2 = null;
						onetouchtext = null;
						unlockmodestext = null;
						pricecut = null;
						pricebg = null;
						buy = null;
						button_bg = null;
						beginner = null;
						challenger = null;
						master = null;
						lock1 = null;
						arrow = null;
						drop_down_page = null;
						PW = null;
						buyany = null;						
						biggerbuy = null;
						textnew = null;
						warmup = null;
						timewarmup = null;
						dottodot = null;
						deadlydots = null;
						doubletrouble = null;
						timetrouble = null;
						hintsunlimited = null;
						stopTimer = null;
						tentimes = null;
						fiftytimes = null;
						dropdownbuy = null;

						Resources.UnloadUnusedAssets ();
						GC.Collect ();


				}
				/// <summary>
				/// Posts a purchase report with the fields type, imei, pid, product and tid. The
				/// imei and pid fields are filled from JalvonixEngineData. The WWW request starts
				/// when it is constructed, and WaitFor_postResponse handles the reply.
				/// </summary>
				public void postInAppData (string inapplink, string type, string imei, string pid, string product, string trans)
				{
						WWWForm form = new WWWForm ();
						form.AddField ("type", type);
						form.AddField ("imei", JalvonixEngineData.IMEI);
						form.AddField ("pid", JalvonixEngineData.Offset);
						form.AddField ("product", product);
						form.AddField ("tid", trans);
				
				
			
						WWW www = new WWW (inapplink, form);
						StopCoroutine ("WaitFor_postResponse");
						StartCoroutine (WaitFor_postResponse (www));

				}
				/// <summary>
				/// Builds the same form as postInAppData. OnGUI uses it with type "recieve" and
				/// "NA" for product and transaction; WaitFor_getResponse handles the reply.
				/// </summary>
				public void getInAppData (string inapplink, string type, string imei, string pid, string product, string trans)
				{
						
						WWWForm form = new WWWForm ();
						form.AddField ("type", type);
						form.AddField ("imei", JalvonixEngineData.IMEI);
						form.AddField ("pid", JalvonixEngineData.Offset);
						form.AddField ("product", product);
						form.AddField ("tid", trans);
			
						WWW www = new WWW (inapplink, form);
						StopCoroutine ("WaitFor_getResponse");
						StartCoroutine (WaitFor_getResponse (www));
				
				}
	
		/// <summary>
		/// A reply of "1" deletes the stored orderId, so Start stops re-sending it. A reply of "0"
		/// is only logged. A network error or any other reply keeps the order id, so it is posted
		/// again on the next Start.
		/// </summary>
		public IEnumerator WaitFor_postResponse (WWW www)
	{
			yield return www;
			if (www.error == null) {
					if (www.text == "1") {
							if (PlayerPrefs.HasKey ("orderId")) {
									PlayerPrefs.DeleteKey ("orderId");
							}
							
					} else if (www.text == "0") {
							
							print ("www.text1..." + www.text);
							
					}
			}
			StopCoroutine ("WaitFor_postResponse");
	}
	
		/// <summary>
		/// Splits the reply on '#' and queues every piece in restoredProductIds; Update then moves
		/// them one at a time into the purchase path. For example,
		/// "mig.unity.untoque3#mig.unity.untoque5" queues two ids, and an empty reply queues one
		/// empty string. A network error shows "Connection Error", whose "Vale" button leaves the
		/// scene.
		/// </summary>
		public IEnumerator WaitFor_getResponse (WWW www)
	{
			yield return www;
			if (www.error == null) {
								splitInAppID = www.text.Split ('#');		
					
								int j = 0;
								while (j < splitInAppID.Length) {
										restoredProductIds.Add (splitInAppID [j]);
										j++;
								}

								matchproductIdForUnlock (restoredProductIds.Count);
					
			} else {
					message = "Connection Error";
			}
			StopCoroutine ("WaitFor_getResponse");
	}
	/// <summary>
	/// True when the count is positive; Update uses it to decide whether a restored id is waiting.
	/// </summary>
	bool matchproductIdForUnlock (int len)
	{
			if (len > 0) {
					return true;
			} else {
					return false;
			}
	}
	/// <summary>
	/// Moves the head of the restore queue into the "productId" key, but only while that key is
	/// free. This lets CheckResponse finish one id before the next is handed over.
	/// </summary>
	void GetProductId ()
	{
			if (!PlayerPrefs.HasKey ("productId")) {
					PlayerPrefs.SetString ("productId", restoredProductIds [0]);
					if (restoredProductIds.Count > 0) {
							restoredProductIds.RemoveAt (0);
					}
			}
		
	}
		/// <summary>
		/// Writes the same value to the same numbered file in both persistentDataPath and
		/// temporaryCachePath.
		/// </summary>
		private void savestate (string ID, int sv)
	{
			writeFile (Application.persistentDataPath, ID, sv);
			
			writeFile (Application.temporaryCachePath, ID, sv);
	}
		
		/// <summary>
		/// Writes output as one line to ID&lt;save&gt;.txt for save values 0–11. File.CreateText
		/// replaces an existing file, so the explicit deletes for slots 0, 10 and 11 end in the
		/// same state. Any other slot writes nothing but still returns "done", and a null or empty
		/// folder returns "path empty".
		/// </summary>
		private string writeFile (string dirPath, string output, int save)
		{
				
				string returnString = string.Empty;
				if (dirPath != null && dirPath.Length > 0) {
						if (save == 0) {
								if (File.Exists (dirPath + "/ID0.txt")) {
										File.Delete (dirPath + "/ID0.txt");
								}
								StreamWriter sw = File.CreateText (dirPath + "/ID0.txt");
								sw.WriteLine (output);
								sw.Close ();
						} else if (save == 1) {
								StreamWriter sw1 = File.CreateText (dirPath + "/ID1.txt");
								sw1.WriteLine (output);
								sw1.Close ();
						} else if (save == 2) {
								StreamWriter sw2 = File.CreateText (dirPath + "/ID2.txt");
								sw2.WriteLine (output);
								sw2.Close ();
						} else if (save == 3) {
								StreamWriter sw3 = File.CreateText (dirPath + "/ID3.txt");
								sw3.WriteLine (output);
								sw3.Close ();
						} else if (save == 4) {
								StreamWriter sw4 = File.CreateText (dirPath + "/ID4.txt");
								sw4.WriteLine (output);
								sw4.Close ();
						} else if (save == 5) {
								StreamWriter sw5 = File.CreateText (dirPath + "/ID5.txt");
								sw5.WriteLine (output);
								sw5.Close ();
						} else if (save == 6) {
								StreamWriter sw6 = File.CreateText (dirPath + "/ID6.txt");
								sw6.WriteLine (output);
								sw6.Close ();
						} else if (save == 7) {
								StreamWriter sw7 = File.CreateText (dirPath + "/ID7.txt");
								sw7.WriteLine (output);
								sw7.Close ();
						} else if (save == 8) {
								StreamWriter sw8 = File.CreateText (dirPath + "/ID8.txt");
								sw8.WriteLine (output);
								sw8.Close ();
						} else if (save == 9) {
								StreamWriter sw9 = File.CreateText (dirPath + "/ID9.txt");
								sw9.WriteLine (output);
								sw9.Close ();
						} else if (save == 10) {
								if (File.Exists (dirPath + "/ID10.txt")) {
										File.Delete (dirPath + "/ID10.txt");
								}
								StreamWriter sw10 = File.CreateText (dirPath + "/ID10.txt");
								sw10.WriteLine (output);
								sw10.Close ();
						} else if (save == 11) {
								if (File.Exists (dirPath + "/ID11.txt")) {
										File.Delete (dirPath + "/ID11.txt");
								}
								StreamWriter sw11 = File.CreateText (dirPath + "/ID11.txt");
								sw11.WriteLine (output);
								sw11.Close ();
						}
						
						
						returnString = "done";                
				} else {
						returnString = "path empty";
				}
				return returnString;
		}
		
		
		// Reads from a text file in the local file system.
		private string readFile (string dirPath, int save)
		{
				
				// Returns the first line of ID<save>.txt for save values 0–11, or an empty string
				// for other slots. File.OpenText throws FileNotFoundException when the file is not
				// there.
				string returnString = string.Empty;
				if (dirPath != null && dirPath.Length > 0) {
						if (save == 0) {
								StreamReader r = File.OpenText (dirPath + "/ID0.txt");
								returnString = r.ReadLine ();
								r.Close ();
						} else if (save == 1) {
								StreamReader r1 = File.OpenText (dirPath + "/ID1.txt");
								returnString = r1.ReadLine ();
								r1.Close ();
						} else if (save == 2) {
								StreamReader r2 = File.OpenText (dirPath + "/ID2.txt");
								returnString = r2.ReadLine ();
								r2.Close ();
						} else if (save == 3) {
								StreamReader r3 = File.OpenText (dirPath + "/ID3.txt");
								returnString = r3.ReadLine ();
								r3.Close ();
						} else if (save == 4) {
								StreamReader r4 = File.OpenText (dirPath + "/ID4.txt");
								returnString = r4.ReadLine ();
								r4.Close ();
						} else if (save == 5) {
								StreamReader r5 = File.OpenText (dirPath + "/ID5.txt");
								returnString = r5.ReadLine ();
								r5.Close ();
						} else if (save == 6) {
								StreamReader r6 = File.OpenText (dirPath + "/ID6.txt");
								returnString = r6.ReadLine ();
								r6.Close ();
						} else if (save == 7) {
								StreamReader r7 = File.OpenText (dirPath + "/ID7.txt");
								returnString = r7.ReadLine ();
								r7.Close ();
						} else if (save == 8) {
								StreamReader r8 = File.OpenText (dirPath + "/ID8.txt");
								returnString = r8.ReadLine ();
								r8.Close ();
						} else if (save == 9) {
								StreamReader r9 = File.OpenText (dirPath + "/ID9.txt");
								returnString = r9.ReadLine ();
								r9.Close ();
						} else if (save == 10) {
								StreamReader r10 = File.OpenText (dirPath + "/ID10.txt");
								returnString = r10.ReadLine ();
								r10.Close ();
						} else if (save == 11) {
								StreamReader r11 = File.OpenText (dirPath + "/ID11.txt");
								returnString = r11.ReadLine ();
								r11.Close ();
						}
						
				} else {
						returnString = "path empty";
				}
				return returnString;
		}
		
		private string deleteFile (string dirPath)
		{
				
				// Deletes foo.txt in the given folder and checks again afterwards, returning
				// "deleted", "failed", a not-found note, or "path empty".
				string returnString = string.Empty;
				if (dirPath != null && dirPath.Length > 0) {
						string fileName = dirPath + "/foo.txt";
						if (File.Exists (fileName)) {
								File.Delete (fileName);
								if (File.Exists (fileName)) {
										returnString = "failed";
								} else {
										returnString = "deleted";                        
								}
						} else {
								returnString = "file does not exist. nothing to delete";
						}
				} else {
						returnString = "path empty";
				}
				return returnString;
		}
}
