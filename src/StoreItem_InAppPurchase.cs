using UnityEngine;

/// <summary>
/// An item bought with real money, through the app store's billing.
/// </summary>
public class StoreItem_InAppPurchase : StoreItem {

	#region VARIABLES
	public StoreData.InAppPurchase type;
	#endregion

	#region METHODS
	public override void btnClick() {
		InAppPurchasesManager.Instance.buy (this);
	}
	#endregion
}
