/// <summary>
/// Choices of ad provider and ad format used to set up advertisement buttons.
/// </summary>
public class Advertisements
{
	public enum Company
	{
		ADMOB,
		UNITY_ADS
	}

	public enum Type
	{
		BANNER,
		INTERSTITIAL,
		VIDEO
	}
}
