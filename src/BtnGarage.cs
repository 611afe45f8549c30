/*
 * Garage button that, on click, browses to the next or previous car, buys a car, or puts the
 * selected car into use. It does this through the game's garage and purchase managers.
 */
using UnityEngine;

public class BtnGarage : MonoBehaviour
{
	public BtnGarage.ActionType actionType;

	private void OnClick()
	{
		switch (this.actionType)
		{
		case BtnGarage.ActionType.NEXT_CAR:
			this.doNextCar();
			break;
		case BtnGarage.ActionType.PREVIOUS_CAR:
			this.doPreviousCar();
			break;
		case BtnGarage.ActionType.BUY_CAR:
			this.doBuyCar();
			break;
		case BtnGarage.ActionType.SELECT_CAR:
			this.doSelectCar();
			break;
		default:
			break;
		}
	}

	private void doNextCar()
	{
		Management.Instance.game.garageManager.showNextCar();
	}

	private void doPreviousCar()
	{
		Management.Instance.game.garageManager.showPreviousCar();
	}

	private void doBuyCar()
    {
        // The car to buy is read from the garage manager's carSelected when clicked. It is not
        // stored on the button, so it follows whatever browsing left selected.
        Management.Instance.game.purchaseManager.purchaseCar(Management.Instance.game.garageManager.carSelected.carID);
    }

	private void doSelectCar()
    {
        Management.Instance.game.garageManager.useCar();
	}

	public enum ActionType
	{
		NEXT_CAR,
		PREVIOUS_CAR,
		BUY_CAR,
		SELECT_CAR
	}
}
