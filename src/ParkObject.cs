using UnityEngine;

/// <summary>
/// A level: its parking place, the sensors in use and where the car starts.
/// </summary>
public class ParkObject : MonoBehaviour {

	#region VARIABLES
	public LevelData.Maps mapID;
	public LevelData.Levels levelID;
	public Transform startPoint;
	public bool isLocked;
	public ParkSensor[] parkActiveSensorList;
	public bool parking;
	public bool parkedPerfect;
	#endregion

	#region METHODS
	//-------------------------------------------------------------------------
	void Update() {
		// Parking while any sensor is touched, parked perfectly while all are.
		parking = false;
		parkedPerfect = true;
		for (int i = 0; i < parkActiveSensorList.Length; i++) {
			if (parkActiveSensorList [i].isColliding) {
				parking = true;
			} else {
				parkedPerfect = false;
			}
		}
	}
	//-------------------------------------------------------------------------

	//-------------------------------------------------------------------------
	public void reset() {
		for (int i = 0; i < parkActiveSensorList.Length; i++) {
			parkActiveSensorList [i].isColliding = false;
		}
		parking = false;
		parkedPerfect = false;
	}
	//-------------------------------------------------------------------------
	#endregion
}
