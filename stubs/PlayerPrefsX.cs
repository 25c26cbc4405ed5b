// Replacement for the PlayerPrefsX helper: int arrays stored through PlayerPrefs as comma-separated strings.
using System;
using System.Globalization;
using System.Linq;
using UnityEngine;

public static class PlayerPrefsX
{
	public static void SetIntArray(string key, int[] intArray)
	{
		PlayerPrefs.SetString(key, string.Join(",", intArray.Select(i => i.ToString(CultureInfo.InvariantCulture))));
	}

	// An empty array where the key is unset.
	public static int[] GetIntArray(string key)
	{
		return PlayerPrefs.GetString(key).Split(',', StringSplitOptions.RemoveEmptyEntries).Select(s => int.Parse(s, CultureInfo.InvariantCulture)).ToArray();
	}
}
