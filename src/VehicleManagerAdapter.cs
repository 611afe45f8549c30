/*
 * Wraps the EVP VehicleManager so that a selection goes through set steps. First every vehicle is
 * disabled and deactivated, then the manager changes its selection. After that the adapter stores
 * the current controller, resets it, gives the garage manager the selected Car and activates only
 * that vehicle. It also places and resets the selected vehicle on request.
 */
using UnityEngine;
using EVP;

public class VehicleManagerAdapter : GameManager {

	#region VARIABLES
	public VehicleManager vehicleManager;
	public VehicleStandardInput vehicleStandartInput;
	public VehicleController selectedVehicle;
	public VehicleAudio selectedVehicleAudio;
	#endregion

	#region METHODS
	//-------------------------------------------------------------------------
	public override void setUpInitials() {
		setActiveVehicles (false);
	}
	//-------------------------------------------------------------------------
	//-------------------------------------------------------------------------
	public void setActiveVehicles(bool active) {
		for (int i = 0; i < vehicleManager.vehicles.Length; i++) {
			// DisableVehicle is called for each vehicle whatever the value of active, before that
			// vehicle's object is switched on or off.
			vehicleManager.DisableVehicle (vehicleManager.vehicles [i]);
			vehicleManager.vehicles [i].gameObject.SetActive (active);
		}
	} 
	//-------------------------------------------------------------------------
	//-------------------------------------------------------------------------
	public void selectNextVehicle() {
		preSelectionFunctionalities ();
		vehicleManager.SelectNextVehicle ();
		postSelectionFunctionalities ();
	}

	public void selectPreviousVehicle() {
		preSelectionFunctionalities ();
		vehicleManager.SelectPreviousVehicle ();
		postSelectionFunctionalities ();
	}

	/// <summary>
	/// Only the first vehicle whose Car has the given carID is selected, and every vehicle needs a
	/// Car component for the check. With no match, all vehicles stay inactive and selectedVehicle
	/// keeps its old value. selectedVehicleAudio is set only here.
	/// </summary>
	public void selectVehicle(CarData.Cars carID) {
		preSelectionFunctionalities ();
		for (int i = 0; i < vehicleManager.vehicles.Length; i++) {
			Car car = vehicleManager.vehicles [i].gameObject.GetComponent<Car> ();
			if (car.carID == carID) {
				vehicleManager.SelectVehicle (i);
				selectedVehicleAudio = vehicleManager.vehicles [i].gameObject.GetComponent<VehicleAudio>();
				postSelectionFunctionalities ();
				break;
			}
		}
	}

	private void preSelectionFunctionalities() {
		setActiveVehicles (false);
	}

	private void postSelectionFunctionalities() {
		// m_currentVehicle is read after the manager has changed selection, which is why this step
		// runs last.
		selectedVehicle = vehicleManager.m_currentVehicle;
		resetVehicle ();
		Management.Instance.game.garageManager.carSelected = selectedVehicle.gameObject.GetComponent<Car> ();
		selectedVehicle.gameObject.SetActive (true);
	}
	//-------------------------------------------------------------------------
	//-------------------------------------------------------------------------
	public void positionVehicle(Transform position, Transform rotaion = null) {
		if (selectedVehicle != null) {
			resetVehicle ();
			// The vehicle is reset before it is moved. Only the position is copied unless a
			// rotation transform is given, in which case its Euler angles are copied too.
			selectedVehicle.transform.position = new Vector3 (position.position.x, position.position.y, position.position.z);
			if (rotaion != null) {
				selectedVehicle.transform.eulerAngles = new Vector3 (rotaion.eulerAngles.x, rotaion.eulerAngles.y, rotaion.eulerAngles.z);
			}
		}
	}

	public void resetVehicle() {
		if (selectedVehicle != null) {
			log ("Reset");
			vehicleStandartInput.m_doReset = true;
			selectedVehicle.ResetVehicle ();
		}
	}
	//-------------------------------------------------------------------------
	#endregion
}
