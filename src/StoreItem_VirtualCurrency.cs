/*
 * In-app purchase item that adds its valueInt to the game data's totalMoney when bought.
 */
using UnityEngine;

public class StoreItem_VirtualCurrency : StoreItem_InAppPurchase {

	#region METHODS
	public override void buySuccessful() {
		DataCenter.Instance.gameData.totalMoney += valueInt;
	}
	#endregion
}
