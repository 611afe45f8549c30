/*
 * Shared holder of the game's data objects, each created with its field; Awake stores this
 * component in Instance, which other scripts read, so they need this Awake to have run first.
 */
using UnityEngine;

/// <summary>
/// Holds the game's data; nothing is saved.
/// </summary>
public class DataCenter : MonoBehaviour {

	#region VARIABLES
	public static DataCenter Instance;
	public AppAnalyticsData appAnalyticsData = new AppAnalyticsData ();
	public SettingsData settingData = new SettingsData ();
	public GameData gameData = new GameData ();
	public PlayerData playerData = new PlayerData ();
	#endregion

	#region METHODS
	//-------------------------------------------------------------------------
	void Awake() {
		Instance = this;
	}
	//-------------------------------------------------------------------------
	#endregion
}
