using UnityEngine;

/// <summary>
/// An item of the store; it is its own button, and a click buys it.
/// </summary>
public class StoreItem : ButtonManuel {

	#region VARIABLES
	public bool isInUse = true;
	public bool isBought;
	public string value;
	public int valueInt;
	#endregion

	#region METHODS
	public virtual void setUpInitials() {
	}
	/// <summary>
	/// The effect of a bought item, applied again when the store is set up.
	/// </summary>
	public virtual void setUpFunctionality() {
	}
	public virtual void buySuccessful() {
	}
	public virtual void refresh() {
	}
	#endregion
}
