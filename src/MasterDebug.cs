using UnityEngine;

/// <summary>
/// The game's one way to the log.
/// </summary>
public class MasterDebug {

	#region METHODS
	//-------------------------------------------------------------------------
	public static void log(string info) {
		Debug.Log (info);
	}
	//-------------------------------------------------------------------------
	#endregion
}
