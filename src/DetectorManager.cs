/*
 * Binds detection to the selected vehicle. setUpDetectorAttachment resets the previous attachment
 * if there is one. It then takes the DetectorAttachment on the currently selected vehicle,
 * prepares it and switches it on, and useDetector forwards detector types to that attachment.
 */
using UnityEngine;

public class DetectorManager : GamePlayManager {

	#region VARIABLES
	public DetectorAttachment currentVehicleDetectorAttachment;
	#endregion

	#region METHODS
	//-------------------------------------------------------------------------
	public override void setUpInitials() {
		
	}
	//-------------------------------------------------------------------------

	//-------------------------------------------------------------------------
	public void setUpDetectorAttachment() {
		if (currentVehicleDetectorAttachment != null) {
			currentVehicleDetectorAttachment.reset ();
		}

		currentVehicleDetectorAttachment = Management.Instance.game.vehicleManagerAdapter.selectedVehicle.GetComponent<DetectorAttachment>();
		// setUp builds the active and paused lists only on an attachment's first call, and later
		// calls leave them as they are.
		currentVehicleDetectorAttachment.setUp ();
		currentVehicleDetectorAttachment.isActive = true;
	}
	//-------------------------------------------------------------------------
	//-------------------------------------------------------------------------
	public void useDetector (Detectors.DetectorType type) {
		currentVehicleDetectorAttachment.useDetector (type);
	}
	//-------------------------------------------------------------------------
	#endregion
}
