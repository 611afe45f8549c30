/*
 * Store item that adds one to the player's crash allowance when bought and shows the allowance as
 * a plus sign followed by the number.
 */
using UnityEngine;

public class StoreItem_CrashAllowance : StoreItem_Classic {

	#region METHODS
	public override void setUpInitials() {
		refresh ();
	}
	public override void buySuccessful() {
		DataCenter.Instance.playerData.playerCrashAllowance++;
	}
	public override void refresh() {
		value = "+" + DataCenter.Instance.playerData.playerCrashAllowance.ToString();
	}
	#endregion
}
