/*
 * Holds every level as a ParkObject and the map and level selected; getLevel finds a level by both
 * ids, and unlockNextLevel unlocks the level listed right after the selected one, so levelList
 * order is the unlock order.
 */
using UnityEngine;

/// <summary>
/// Keeps the levels, the one selected and how it is played.
/// </summary>
public class LevelManager : GameManager {

	#region VARIABLES
	public LevelData.Maps mapIDSelected;
	public LevelData.Levels levelIDSelected;
	public LevelPlay levelPlay;
	/// <summary>
	/// Every level, in the order in which they unlock.
	/// </summary>
	public ParkObject[] levelList;

	public enum LevelPlay {
		PLAY_SELECTED,
		PLAY_CURRENT
	}
	#endregion

	#region METHODS
	//-------------------------------------------------------------------------
	public ParkObject getLevel(LevelData.Maps mapID, LevelData.Levels levelID) {
		for (int i = 0; i < levelList.Length; i++) {
			if (levelList [i].mapID == mapID && levelList [i].levelID == levelID) {
				return levelList [i];
			}
		}
		// Reached only when no level matches; the first match is returned above.
		log ("NULL level: " + mapID.ToString () + " " + levelID.ToString ());
		return null;
	}
	//-------------------------------------------------------------------------

	//-------------------------------------------------------------------------
	public void unlockNextLevel() {
		// The loop stops one short of the end, so the last level unlocks nothing; a selected level
		// at index 1 unlocks index 2.
		for (int i = 0; i < levelList.Length - 1; i++) {
			if (levelList [i].mapID == mapIDSelected && levelList [i].levelID == levelIDSelected) {
				levelList [i + 1].isLocked = false;
				log ("Unlocked level: " + levelList [i + 1].mapID.ToString () + " " + levelList [i + 1].levelID.ToString ());
				return;
			}
		}
	}
	//-------------------------------------------------------------------------
	#endregion
}
