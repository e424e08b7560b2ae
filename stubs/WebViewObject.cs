// Device stand-in for the phone plugin WebViewObject: fixed device answers; the share sheet and the
// settings page are printed as lines. "Don't keep activities" is off unless the player's flag turns it on.
using System;
using UnityEngine;

public class WebViewObject : MonoBehaviour
{
	public static bool dontKeepActivities;

	public void Init(Action<string> callback) { }
	public string GetDeviceId() { return "358240051111110"; }
	public string GetIMSI() { return "310260000000000"; }
	public string GetAndroidId() { return "9774d56d682e549c"; }
	public string GetNetworkMode() { return "WIFI"; }
	public string DontKeepActivity() { return dontKeepActivities ? "true" : "false"; }
	public byte[] LoadImg(byte[] image) { return image; }
	public string showShareOption(string text, string package)
	{
		Engine.Out("share: " + text + " " + package);
		return "1";
	}
	public void openSetting() { Engine.Out("settings: developer options"); }
}
