/*
 * Detector subclass whose after-hit hook is empty, so only the base handling runs.
 */
using UnityEngine;

public class Detector_Money : Detector {
	#region METHODS

	public override void collidedAfterAction(GameObject go) {
		
	}

	#endregion
}
