/*
 * On a hit with an object that has a ParkSensor, it sets that sensor's isColliding to true, and on
 * trigger exit it sets it back to false. Each change is logged, and objects without the component
 * are passed over.
 */
using UnityEngine;

public class Detector_Park : Detector {

	#region METHODS
	//-------------------------------------------------------------------------
	public override void collidedAfterAction (GameObject go) {
		ParkSensor parkSensor = go.gameObject.GetComponent<ParkSensor> ();
		if (parkSensor != null) {
			parkSensor.isColliding = true;
			log ("Collided park sensor: " + parkSensor.sensor.ToString ());
		}
	}

	public override void triggerExit(GameObject go) {
		ParkSensor parkSensor = go.gameObject.GetComponent<ParkSensor> ();
		if (parkSensor != null) {
			parkSensor.isColliding = false;
			log ("Collision EXIT park sensor: " + parkSensor.sensor.ToString ());
		}
	}
	//-------------------------------------------------------------------------
	#endregion
}
