/*
 * Buys a car with game money: only a locked car whose price totalMoney covers is bought; the price
 * is taken, and the garage unlocks it and makes it the player's car.
 */
using UnityEngine;

/// <summary>
/// Buys cars with the player's money.
/// </summary>
public class PurchaseManager : GameManager {

	#region METHODS
	//-------------------------------------------------------------------------
	public void purchaseCar(CarData.Cars carID) {
		Car car = Management.Instance.game.garageManager.getCar (carID);
		if (car.isLocked && DataCenter.Instance.gameData.totalMoney >= car.price) {
			DataCenter.Instance.gameData.totalMoney -= car.price;
			Management.Instance.game.garageManager.unlockCar (carID, true);
			log ("Car bought: " + carID.ToString ());
		} else {
			// A locked car failed on money, an unlocked one is already owned.
			log ("Car not bought: " + carID.ToString () + (car.isLocked ? ", not enough money" : ", already owned"));
		}
	}
	//-------------------------------------------------------------------------
	#endregion
}
