/*
 * Gameplay manager that passes a steering value straight to the selected vehicle's steerInput,
 * reading the selection each call so it follows vehicle changes; motorType names a motor mode.
 */
using UnityEngine;

/// <summary>
/// Passes the player's controls to the selected vehicle.
/// </summary>
public class VehicleInput : GamePlayManager {

	#region VARIABLES
	public MotorType motorType;

	public enum MotorType {
		USER_CONTROLLED,
		GAS_SLIDER,
		NON_STOP
	}
	#endregion

	#region METHODS
	//-------------------------------------------------------------------------
	public void setSteerWheel(float steer) {
		Management.Instance.game.vehicleManagerAdapter.selectedVehicle.steerInput = steer;
	}
	//-------------------------------------------------------------------------
	#endregion
}
