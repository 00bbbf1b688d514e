/*
 * Static flags and names shared across scenes; Startup sets the device flags.
 */
using UnityEngine;

public static class GlobalVars {
    public static string Device;
	public static bool HD;
	public static bool XD;
	public static bool isPad;
    public static string LevelToLoad;
}
