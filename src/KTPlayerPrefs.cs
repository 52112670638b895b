/*
 * Passes every get and set to PlayerPrefs under the same key, adding no prefix or default of its
 * own.
 */
using UnityEngine;

/// <summary>
/// Player progress storage over Unity's PlayerPrefs.
/// </summary>
public static class KTPlayerPrefs
{
	public static int GetInt(string key)
	{
		return PlayerPrefs.GetInt(key);
	}

	public static void SetInt(string key, int val)
	{
		PlayerPrefs.SetInt(key, val);
	}

	public static string GetString(string key)
	{
		return PlayerPrefs.GetString(key);
	}

	public static void SetString(string key, string val)
	{
		PlayerPrefs.SetString(key, val);
	}
}
