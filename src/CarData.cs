/// <summary>
/// Ids of the garage's cars, matched against each Car's carID.
/// </summary>
public class CarData
{
	public enum Cars
	{
		CAR_01,
		CAR_02,
		CAR_03
	}
}
