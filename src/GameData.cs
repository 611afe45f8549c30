/// <summary>
/// The game's results and money.
/// </summary>
public class GameData {

	#region VARIABLES
	public int currentCrash;
	public float bestDriftTime;
	public int totalMoney;
	#endregion
}
