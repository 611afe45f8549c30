using UnityEngine;

/// <summary>
/// Shows the cars in turn and gives the player the shown car when it is unlocked.
/// </summary>
public class GarageManager : GameManager {

	#region VARIABLES
	public Car[] carList;
	public Car carSelected;
	#endregion

	#region METHODS
	//-------------------------------------------------------------------------
	public override void setUpInitials() {
		// VehicleManagerAdapter sits above in the managers list, so it is set up already.
		Management.Instance.game.vehicleManagerAdapter.selectVehicle (DataCenter.Instance.playerData.selectedCar);
	}
	//-------------------------------------------------------------------------

	//-------------------------------------------------------------------------
	public void showNextCar() {
		Management.Instance.game.vehicleManagerAdapter.selectNextVehicle ();
	}

	public void showPreviousCar() {
		Management.Instance.game.vehicleManagerAdapter.selectPreviousVehicle ();
	}

	public void useCar() {
		if (carSelected.isLocked) {
			log ("Car is locked: " + carSelected.carID.ToString ());
		} else {
			DataCenter.Instance.playerData.selectedCar = carSelected.carID;
			log ("Car in use: " + carSelected.carID.ToString ());
		}
	}
	//-------------------------------------------------------------------------

	//-------------------------------------------------------------------------
	public Car getCar(CarData.Cars carID) {
		for (int i = 0; i < carList.Length; i++) {
			if (carList [i].carID == carID) {
				return carList [i];
			}
		}
		log ("NULL car: " + carID.ToString ());
		return null;
	}

	/// <summary>
	/// Unlocks the car; a bought car also becomes the player's car.
	/// </summary>
	public void unlockCar(CarData.Cars carID, bool isUse) {
		getCar (carID).isLocked = false;
		if (isUse) {
			DataCenter.Instance.playerData.selectedCar = carID;
		}
	}
	//-------------------------------------------------------------------------
	#endregion
}
