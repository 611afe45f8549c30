/// <summary>
/// Map and level ids; a level is found by its map and level pair.
/// </summary>
public class LevelData
{
	public enum Maps
	{
		MAP_01,
		MAP_02
	}

	public enum Levels
	{
		LEVEL_01,
		LEVEL_02,
		LEVEL_03
	}
}
