// Stand-in for the outside PlayerPrefsX script: int and string arrays kept in PlayerPrefs under the same key.
using System;
using System.Linq;
using System.Text;
using UnityEngine;

public static class PlayerPrefsX
{
	public static bool SetIntArray(string key, int[] values)
	{
		PlayerPrefs.SetString(key, string.Join(",", values));
		return true;
	}

	public static int[] GetIntArray(string key)
	{
		string s = PlayerPrefs.GetString(key);
		return s == "" ? new int[0] : s.Split(',').Select(int.Parse).ToArray();
	}

	/// <summary>Each element is stored as its length, a colon and its text, so any content survives.</summary>
	public static bool SetStringArray(string key, string[] values)
	{
		StringBuilder b = new StringBuilder();
		foreach (string v in values) b.Append((v ?? "").Length).Append(':').Append(v);
		PlayerPrefs.SetString(key, b.ToString());
		return true;
	}

	public static string[] GetStringArray(string key)
	{
		string s = PlayerPrefs.GetString(key);
		var list = new System.Collections.Generic.List<string>();
		for (int i = 0; i < s.Length; )
		{
			int colon = s.IndexOf(':', i);
			int n = int.Parse(s.Substring(i, colon - i));
			list.Add(s.Substring(colon + 1, n));
			i = colon + 1 + n;
		}
		return list.ToArray();
	}
}
