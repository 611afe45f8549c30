/// <summary>
/// Formats numbers for the interface.
/// </summary>
public class StringFormatter {

	#region METHODS
	//-------------------------------------------------------------------------
	public static string getMoneyAsDollars(int money) {
		return "$" + money;
	}
	//-------------------------------------------------------------------------
	#endregion
}
