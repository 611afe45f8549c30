using UnityEngine;

/// <summary>
/// Converts the park object's state into a completed park. Each update copies parking and
/// parkedPerfect from parkObject, and while parkedPerfect holds the timer grows. Once the timer
/// exceeds parkTime, parkCompleted sets the flag and raises the static onParkCompleted event, which
/// cannot fire again until reset.
/// </summary>
public class ParkManager : GamePlayManager {

	public delegate void ParkManagerEventParkCompleted ();
	public static event ParkManagerEventParkCompleted onParkCompleted;

	#region VARIABLES
	public float timer;
	public float parkTime = 3f;
	public float progress;
	public ParkObject parkObject;
	public bool parking;
	public bool parkedPerfect;
	public bool isParkCompleted = false;
	#endregion

	#region METHODS

	//-------------------------------------------------------------------------
	protected override void updateManager () {
		parking = parkObject.parking;
		parkedPerfect = parkObject.parkedPerfect;
		// progress is computed before the timer advances, so it trails by one frame. With parkTime
		// 3 and timer 1.5 it reads 0.5.
		progress = timer / parkTime;
		if (parkedPerfect == true && isParkCompleted == false) {
			timer += Time.deltaTime;
			if (timer > parkTime) {
				parkCompleted ();
				timer = 0;
			}
		} else {
			// Losing the perfect position, or having already completed, sets the timer back to
			// zero, so the hold must last unbroken.
			timer = 0;
		}
	}
	//-------------------------------------------------------------------------

	//-------------------------------------------------------------------------
	public void parkCompleted() {
		isParkCompleted = true;
		log ("Park completed");
		if (onParkCompleted != null) {
			onParkCompleted ();
		}
	}
	//-------------------------------------------------------------------------

	//-------------------------------------------------------------------------
	public override void reset () {
		timer = 0;
		parkObject.reset ();
		parking = false;
		parkedPerfect = false;
		isParkCompleted = false;
	}
	//-------------------------------------------------------------------------
	#endregion
}
