/*
 * Fetches a banner ad from a server, downloads its image and draws it as a clickable strip at the
 * top or bottom of the IMGUI screens. Start decides whether banners show, and Update copies that
 * flag to PlayerPrefs and starts the fetch loop once the connection flag is set. GetBannerAds asks
 * for the banner XML, ReadBanner takes the image URL and link from it, and a good download
 * replaces the shared texture and link. Other screens call header_ongui, footer_ongui or
 * wait_footer_ongui from their own OnGUI, and all of them read this static state.
 */
using UnityEngine;
using System.Collections;
using System.Xml;
using System;

public class ServerAds : MonoBehaviour {
	public static int showBannerAds=0;
	private static Texture2D Tex_banner;
	private static string Banner_TargetLink;
	/// <summary>
	/// Reference resolution. The banner is 50 units of 800 high, so a 1600-pixel-tall screen gets a
	/// 100-pixel strip.
	/// </summary>
	private static float sw = 480;
	private static float sh = 800;
	private string Banner_Url,Banner_ImageUrl,Banner_Link,decodestatus;
	private bool bannerstart=false;
	
	void Start () {
		//banners start from the ads status, unless remove-ads was bought
		if(JalvonixEngineData.AdsStatus=="1" && !PlayerPrefs.HasKey("productId0")){
			showBannerAds=1;
		}
		PlayerPrefs.SetInt("showBannewAds",showBannerAds);
	}
	
	void Update () {
		// Copies any later change to showBannerAds to the stored key, writing only when the two
		// differ.
		if(PlayerPrefs.GetInt("showBannewAds")!=showBannerAds){
			PlayerPrefs.SetInt("showBannewAds",showBannerAds);
		}
		if(JalvonixEngineData.BannerAdsconn && !bannerstart){
			// Set before the coroutine starts, so later frames never start a second fetch loop.
			bannerstart=true;
			StartCoroutine(GetBannerAds());
		}
	}
	
	//asks for a banner, then again every defaultbannerfetchtime seconds
	IEnumerator GetBannerAds() {
		while(true){
			if(showBannerAds==1){
				Banner_Url = "http://ads.engine.example/V4/Unity/Android/Banner/AdsBannerReq.php?Duc="+JalvonixEngineData.DUC+"&PID="+JalvonixEngineData.Offset+"&W="+Screen.width+"&H="+Screen.height+"&IMEI="+JalvonixEngineData.IMEI+"&AndroidID="+JalvonixEngineData.Android_ID;
				WWW w_banner = new WWW(Banner_Url);
				yield return w_banner;
				// If the request or the parse fails, the banner already loaded stays on screen.
				if(w_banner.error == null && ReadBanner(w_banner.text)){
					WWW w_bannerImage = new WWW(Banner_ImageUrl);
					yield return w_bannerImage;
					if(w_bannerImage.error == null){
						Texture2D texture = new Texture2D(320,50,TextureFormat.RGB24,false);
						w_bannerImage.LoadImageIntoTexture(texture);
						Tex_banner = texture;
						// The link changes only together with the texture, so a click opens the
						// link of the banner being shown.
						Banner_TargetLink = Banner_Link;
					}
					else{
						Debug.Log("BannerImage error is "+w_bannerImage.error);
					}
				}
				else if(w_banner.error != null){
					Debug.Log("Banner error is "+w_banner.error);
				}
			}
			// Waits here even while banners are off, so the loop keeps checking the flag.
			yield return new WaitForSeconds(Convert.ToSingle(JalvonixEngineData.Full_defaultBannerFetchTime));
		}
	}//GetBannerAds
	
	bool ReadBanner(string Banner_Xml){
		try{
			XmlDocument xmlDoc = new XmlDocument();
			// Escapes raw ampersands, such as those in URL query strings, so the XML parser
			// accepts the text.
			xmlDoc.LoadXml(Banner_Xml.Replace("&","&amp;"));
			foreach (XmlNode BannerInfo in xmlDoc.GetElementsByTagName("Ads")) {
				foreach (XmlNode BannerItems in BannerInfo.ChildNodes) {
					if(BannerItems.Name == "Decodestatus"){
						decodestatus = BannerItems.InnerText;
					}
					if(BannerItems.Name == "Src"){
						Banner_ImageUrl = BannerItems.InnerText;
					}
					if(BannerItems.Name == "Link"){
						Banner_Link = BannerItems.InnerText;
					}
				}
			}
			// When the status is "1", the Src and Link values arrive URL-escaped.
			if(decodestatus == "1"){
				Banner_ImageUrl = WWW.UnEscapeURL(Banner_ImageUrl);
				Banner_Link = WWW.UnEscapeURL(Banner_Link);
			}
			return Banner_ImageUrl != null;
		}
		catch(Exception ex){
			Debug.Log("Banner error is "+ex.Message);
			return false;
		}
	}//ReadBanner
	
	static void banner_ongui(float y) {
		if(showBannerAds==1 && Tex_banner!=null && !PlayerPrefs.HasKey("productId0")){
			GUI.DrawTexture(new Rect(0f,y,Screen.width,Screen.height*50/sh), Tex_banner, ScaleMode.StretchToFill);
			// An empty button over the drawn texture makes the whole strip clickable.
			if(GUI.Button(new Rect(0f,y,Screen.width,Screen.height*50/sh), string.Empty))
			{
				Application.OpenURL(Banner_TargetLink);
			}
		}
	}
	
	public static void header_ongui() {
		banner_ongui(0f);
	}
	
	public static void footer_ongui() {
		// 750 of 800 puts the 50-unit strip flush with the bottom edge.
		banner_ongui(Screen.height*750/sh);
	}
	
	//the wait screen disables its continue button, the banner stays usable
	public static void wait_footer_ongui() {
		GUI.enabled=true;
		banner_ongui(Screen.height*750/sh);
	}
}//class
