/// <summary>
/// What the player holds: the crashes a game allows and the car chosen.
/// </summary>
public class PlayerData {

	#region VARIABLES
	public int playerCrashAllowance = 3;
	public CarData.Cars selectedCar;
	#endregion
}
