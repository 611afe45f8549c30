/// <summary>
/// Store item ids: classic items for game money, and in-app packs.
/// </summary>
public class StoreData
{
	public enum Classic
	{
		CRASH_ALLOWANCE,
		DOUBLE_CASH,
		DOUBLE_TIME,
		UNLOCK_ALL_CARS
	}

	public enum InAppPurchase
	{
		MONEY_PACK_SMALL,
		MONEY_PACK_BIG
	}
}
