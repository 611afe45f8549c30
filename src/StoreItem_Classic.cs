/*
 * A click buys this item when totalMoney is at least price: the price is taken, isBought set, then
 * buySuccessful and refresh run; otherwise only a log line.
 */
using UnityEngine;

/// <summary>
/// An item bought with the game's money.
/// </summary>
public class StoreItem_Classic : StoreItem {

	#region VARIABLES
	public StoreData.Classic type;
	public int price;
	#endregion

	#region METHODS
	public override void btnClick() {
		if (DataCenter.Instance.gameData.totalMoney >= price) {
			DataCenter.Instance.gameData.totalMoney -= price;
			isBought = true;
			buySuccessful ();
			refresh ();
			MasterDebug.log ("StoreItem: bought " + type.ToString ());
		} else {
			MasterDebug.log ("StoreItem: not enough money for " + type.ToString ());
		}
	}
	#endregion
}
