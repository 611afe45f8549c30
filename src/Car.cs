using UnityEngine;

/// <summary>
/// A car of the garage: which one it is, its price and whether the player owns it.
/// </summary>
public class Car : MonoBehaviour {

	#region VARIABLES
	public CarData.Cars carID;
	public int price;
	public bool isLocked;
	#endregion
}
