/*
 * Store item that, when bought and whenever its set-up hook runs, calls unlockCar with false for
 * every car in the garage manager's car list.
 */
using UnityEngine;

public class StoreItem_UnlockAllCars : StoreItem_Classic {

	#region METHODS

	public override void buySuccessful() {
		setUpFunctionality ();
	}
	public override void setUpFunctionality() {
		for (int i = 0; i < Management.Instance.game.garageManager.carList.Length; i++) {
			Management.Instance.game.garageManager.unlockCar (Management.Instance.game.garageManager.carList [i].carID, false);
		}
	}
	#endregion
}
