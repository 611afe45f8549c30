/*
 * Store item that overrides nothing from its base class.
 */
using UnityEngine;

public class StoreItem_DoubleTime : StoreItem_Classic {

	#region METHODS

	#endregion
}
