/*
 * Crash detector. After a matching hit with no ignore window running, it logs the hit count and
 * adds one to the game data's crash count. It then raises the static onObjectCrashed event with
 * its own object, the hit object and the hit counter, and opens a window of ignoreTime seconds
 * that Update times out.
 */
using UnityEngine;

public class Detector_Crash : Detector {

	public delegate void Detector_CrashEventHandler(GameObject crasher, GameObject crashedObject, int crashCounter);
	public static event Detector_CrashEventHandler onObjectCrashed;

	#region VARIABLES
	public bool isIgnoreCrash;
	public float ignoreTime = 2;
	private float timerIgnoreCrash;
	private float timer;
	#endregion

	#region METHODS
	void Update() {
		if (isIgnoreCrash == true) {
			timer += Time.deltaTime;
			// The timer only runs while ignoring and resets when the window closes. With
			// ignoreTime 2, a hit 1.5 s after a crash is still skipped.
			if (timer > timerIgnoreCrash) {
				isIgnoreCrash = false;
				timer = 0;
			}
		}
	}

	//-------------------------------------------------------------------------
	public void startIgnoreCrash(float timeToIgnore) {
		isIgnoreCrash = true;
		timerIgnoreCrash = timeToIgnore;
	}
	//-------------------------------------------------------------------------

	//-------------------------------------------------------------------------
	public override void collidedAfterAction (GameObject go) {
		// Hits within the ignore window after a crash are not crashes.
		if (isIgnoreCrash == false) {
			// The base collided has already raised collisonCounter, so skipped hits still count
			// toward the number sent with the event.
			crashed (go);
		}
	}

	public void crashed(GameObject crashedObject) {
		log ("Number of crashes: " + collisonCounter);
		DataCenter.Instance.gameData.currentCrash++;
		broadcast (gameObject, crashedObject);
		startIgnoreCrash (ignoreTime);
		log ("Ignoring crashed for " + ignoreTime + " seconds");
	}

	void broadcast(GameObject crasher, GameObject crashedObject) {
		if (onObjectCrashed != null) {
			onObjectCrashed (crasher, crashedObject, collisonCounter);
		} else {
			log("Target event is null!");
		}
	}
	//-------------------------------------------------------------------------
	#endregion
}
