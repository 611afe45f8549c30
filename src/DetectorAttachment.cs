using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Lives on a vehicle and sends its physics events to the detectors in use on that vehicle.
/// </summary>
public class DetectorAttachment : MonoBehaviour {

	#region VARIABLES
	public bool isSetUp;
	public bool isActive;
	public Detector[] detectorsList;

	public List<Detector> activeDetectorsList;
	public List<Detector> pausedDetectorsList;
	#endregion

	#region METHODS

	/// <summary>
	/// Solid collisions reach detectors set to COLLISION_ENTER or ANY.
	/// </summary>
	void OnCollisionEnter(Collision collision) {
		// Nothing is reported until the attachment is activated.
		if (isActive) {
			for (int i = 0; i < activeDetectorsList.Count; i++) {
				if (activeDetectorsList [i].collisionType == Detectors.CollisionType.COLLISION_ENTER || activeDetectorsList [i].collisionType == Detectors.CollisionType.ANY) {
					if (activeDetectorsList [i].isObjectIgnored (collision.gameObject) == false) {
						if (activeDetectorsList [i].collisionLevel == Detectors.CollisionLevel.ANY) {
							// The layer test passes when detectionLayer holds the collider's layer
							// bit, so a mask may hold several layers.
							if (collision.gameObject.tag == activeDetectorsList [i].tagCollisionObject || ((1 << collision.gameObject.layer) & (int)activeDetectorsList [i].detectionLayer) != 0) {
								activeDetectorsList [i].collided (collision.gameObject);
							}
						} else if (activeDetectorsList [i].collisionLevel == Detectors.CollisionLevel.LAYER) {
							if (((1 << collision.gameObject.layer) & (int)activeDetectorsList [i].detectionLayer) != 0) {
								activeDetectorsList [i].collided (collision.gameObject);
							}
						} else if (activeDetectorsList [i].collisionLevel == Detectors.CollisionLevel.TAG) {
							if (collision.gameObject.tag == activeDetectorsList [i].tagCollisionObject) {
								activeDetectorsList [i].collided (collision.gameObject);
							}
						}
					}
				}
			}
		}
	}

	/// <summary>
	/// Trigger entries reach detectors set to TRIGGER_ENTER or ANY.
	/// </summary>
	void OnTriggerEnter(Collider collision) {
		if (isActive) {
			for (int i = 0; i < activeDetectorsList.Count; i++) {
				if (activeDetectorsList [i].collisionType == Detectors.CollisionType.TRIGGER_ENTER || activeDetectorsList [i].collisionType == Detectors.CollisionType.ANY) {
					if (activeDetectorsList [i].isObjectIgnored (collision.gameObject) == false) {
						if (activeDetectorsList [i].collisionLevel == Detectors.CollisionLevel.ANY) {
							if (collision.gameObject.tag == activeDetectorsList [i].tagCollisionObject || ((1 << collision.gameObject.layer) & (int)activeDetectorsList [i].detectionLayer) != 0) {
								activeDetectorsList [i].collided (collision.gameObject);
							}
						} else if (activeDetectorsList [i].collisionLevel == Detectors.CollisionLevel.LAYER) {
							if (((1 << collision.gameObject.layer) & (int)activeDetectorsList [i].detectionLayer) != 0) {
								activeDetectorsList [i].collided (collision.gameObject);
							}
						} else if (activeDetectorsList [i].collisionLevel == Detectors.CollisionLevel.TAG) {
							if (collision.gameObject.tag == activeDetectorsList [i].tagCollisionObject) {
								activeDetectorsList [i].collided (collision.gameObject);
							}
						}
					}
				}
			}
		}
	}

	/// <summary>
	/// Trigger exits call triggerExit on detectors set to TRIGGER_ENTER or ANY, which is how park
	/// sensors get cleared.
	/// </summary>
	void OnTriggerExit(Collider collision) {
		if (isActive) {
			for (int i = 0; i < activeDetectorsList.Count; i++) {
				if (activeDetectorsList [i].collisionType == Detectors.CollisionType.TRIGGER_ENTER || activeDetectorsList [i].collisionType == Detectors.CollisionType.ANY) {
					if (activeDetectorsList [i].isObjectIgnored (collision.gameObject) == false) {
						if (activeDetectorsList [i].collisionLevel == Detectors.CollisionLevel.ANY) {
							if (collision.gameObject.tag == activeDetectorsList [i].tagCollisionObject || ((1 << collision.gameObject.layer) & (int)activeDetectorsList [i].detectionLayer) != 0) {
								activeDetectorsList [i].triggerExit (collision.gameObject);
							}
						} else if (activeDetectorsList [i].collisionLevel == Detectors.CollisionLevel.LAYER) {
							if (((1 << collision.gameObject.layer) & (int)activeDetectorsList [i].detectionLayer) != 0) {
								activeDetectorsList [i].triggerExit (collision.gameObject);
							}
						} else if (activeDetectorsList [i].collisionLevel == Detectors.CollisionLevel.TAG) {
							if (collision.gameObject.tag == activeDetectorsList [i].tagCollisionObject) {
								activeDetectorsList [i].triggerExit (collision.gameObject);
							}
						}
					}
				}
			}
		}
	}

	private void Start() {

	}

	/// <summary>
	/// Intitialize on first awake 
	/// </summary>
	public void setUp() {
		if (isSetUp == false) {
			activeDetectorsList = new List<Detector> ();
			pausedDetectorsList = new List<Detector> ();
			isSetUp = true;
		}
	}

	/// <summary>
	/// Adds selected detector to list of active detectors, resets it, and turns it on
	/// </summary>
	/// <param name="detectorType">Selected detector type</param>
	public void useDetector(Detectors.DetectorType detectorType) {
		// If no detector has this type, getDetector logs and returns null, and the next lines
		// throw.
		Detector selectedDetector = getDetector (detectorType);
		setActiveDetector (detectorType, true);
		selectedDetector.reset ();
		// The detector is reset and switched on every time, but added to the list at most once.
		if (activeDetectorsList.Contains (selectedDetector) == false) {
			activeDetectorsList.Add (selectedDetector);
		}
	}

	/// <summary>
	/// Pauses or release the selected detector, if and only if it is in the active detectors list
	/// </summary>
	/// <param name="detectorType">Selected detector type</param>
	/// <param name="pause">Pauses the detector if set to <c>true</c>, activates the detector if set to <c>false</c> 
	/// remove from the list of paused detectors</param>
	public void pauseDetector(Detectors.DetectorType detectorType, bool pause) {
		Detector selectedDetector = getDetector (detectorType);
		// Detectors that were never put to use are left alone, so pausing does not switch on
		// unused ones.
		if (activeDetectorsList.Contains (selectedDetector)) {
			if (pause) {
				selectedDetector.gameObject.SetActive (false);
				if (pausedDetectorsList.Contains (selectedDetector) == false) {
					pausedDetectorsList.Add (selectedDetector);
				}
			} else { 
				selectedDetector.gameObject.SetActive (true);
				if (pausedDetectorsList.Contains (selectedDetector) == true) {
					pausedDetectorsList.Remove (selectedDetector);
				}
			}
		}
	}

	/// <summary>
	/// Pauses or release all active detectors, adds it to or removes it from list of active detectors
	/// </summary>
	/// <param name="pause">If set to <c>true</c> pauses the detector, otherwise releases it</param>
	public void pauseDetectors(bool pause) {
		// Goes through every configured detector; pauseDetector skips any that are not active.
		for (int i = 0; i < detectorsList.Length; i++) {
			pauseDetector (detectorsList [i].detectorType, pause);
		}
	}

	private void setActiveDetector(Detectors.DetectorType detectorType, bool active) {
		Detector selectedDetector = getDetector (detectorType);
		selectedDetector.gameObject.SetActive (active);
	}

	/// <summary>
	/// Gets the detector from detectors list
	/// </summary>
	/// <returns>The detector.</returns>
	/// <param name="detectorType">Detector type.</param>
	private Detector getDetector(Detectors.DetectorType detectorType) {
		Detector selectedDetector = null;
		for (int i = 0; i < detectorsList.Length; i++) {
			if (detectorsList [i].detectorType == detectorType) {
				selectedDetector = detectorsList [i];
				break;
			}
		}
		if (selectedDetector == null) {
			log ("NULL detector: " + detectorType.ToString() + ". Please set detector, and check all other detectors");
		}

		return selectedDetector;
	}

	/// <summary>
	/// Turns the attachment off, empties both lists, zeroes every counter and hides every detector.
	/// Calling setUp again does not undo this because isSetUp stays true.
	/// </summary>
	public void reset() {
		isActive = false;
		activeDetectorsList.Clear ();
		pausedDetectorsList.Clear ();
		for (int i = 0; i < detectorsList.Length; i++) {
			detectorsList [i].reset ();
		}

		for (int i = 0; i < detectorsList.Length; i++) {
			setActiveDetector (detectorsList [i].detectorType, false);
		}
	}

	private void log(string info) {
		MasterDebug.log ("DetectorAttachment: " + info);
	}
	#endregion
}
