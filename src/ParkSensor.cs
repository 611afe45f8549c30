using UnityEngine;

/// <summary>
/// One corner of a parking place; the park detector marks it while the car touches it.
/// </summary>
public class ParkSensor : MonoBehaviour {

	#region VARIABLES
	public Sensor sensor;
	public bool isColliding;

	public enum Sensor {
		FRONT_LEFT,
		FRONT_RIGHT,
		BACK_LEFT,
		BACK_RIGHT
	}
	#endregion
}
