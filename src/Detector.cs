/*
 * Base behaviour for one detector. When a matching hit is reported to collided, HIDE_OBJECT
 * deactivates the hit object first. The hit is then counted and recorded in the analytics data,
 * and the object is passed to collidedAfterAction, which subclasses override. triggerExit and
 * reset are further overridable hooks.
 */
using UnityEngine;

public class Detector : MonoBehaviour {

	#region VARIABLES
	public Detectors.DetectorType detectorType;
	public Detectors.CollisionAction collisionAction;
	public LayerMask detectionLayer;
	public Detectors.CollisionLevel collisionLevel = Detectors.CollisionLevel.ANY;
	public Detectors.CollisionType collisionType = Detectors.CollisionType.ANY;
	public string tagCollisionObject = "CollidableObject";
	public GameObject[] ignoredObjects;
	public int collisonCounter;
	public bool isLog = true;
	#endregion

	#region METHODS

	public void collided(GameObject go) {
		if (collisionAction == Detectors.CollisionAction.HIDE_OBJECT) {
			go.SetActive (false);
		}

		collisonCounter++;
		DataCenter.Instance.appAnalyticsData.increaseCountDetector (detectorType, false);

		collidedAfterAction (go);
	}

	public virtual void triggerExit(GameObject go) {
	}

	/// <summary>
	/// Objects in ignoredObjects are not detected.
	/// </summary>
	public bool isObjectIgnored(GameObject go) {
		// Linear search by reference. ignoredObjects must not be null, because Array.IndexOf
		// throws ArgumentNullException for a null array.
		return System.Array.IndexOf (ignoredObjects, go) >= 0;
	}

	public virtual void collidedAfterAction(GameObject go) {

	}

	public virtual void reset() {
		collisonCounter = 0;
	}

	protected void log(string info) {
		if (isLog == true) {
			MasterDebug.log ("Detector ( " + detectorType.ToString () + " ): " + info);
		}
	}
	#endregion
}
