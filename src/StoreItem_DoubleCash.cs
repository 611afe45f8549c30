/*
 * Store item whose purchase hook only calls its set-up hook, which does nothing.
 */
using UnityEngine;

public class StoreItem_DoubleCash : StoreItem_Classic {

	#region METHODS

	public override void buySuccessful() {
		setUpFunctionality ();
	}
	public override void setUpFunctionality() {
	}
	#endregion
}
