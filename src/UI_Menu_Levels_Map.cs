/*
 * Steps the selected map forward or back with wrap-around and shows only that map's object; adding
 * maps.Length before % keeps the index non-negative, so with two maps, previous from MAP_01 gives
 * index 1.
 */
using UnityEngine;

public class UI_Menu_Levels_Map : UI_Menu
{
	/// <summary>
	/// One object a map, in LevelData.Maps order.
	/// </summary>
	public GameObject[] maps;

	public void showNextMap()
	{
		this.showMap(((int)Management.Instance.game.levelManager.mapIDSelected + 1) % this.maps.Length);
	}

	public void showPreviousMap()
	{
		this.showMap(((int)Management.Instance.game.levelManager.mapIDSelected - 1 + this.maps.Length) % this.maps.Length);
	}

	private void showMap(int mapIndex)
	{
		Management.Instance.game.levelManager.mapIDSelected = (LevelData.Maps)mapIndex;
		for (int i = 0; i < this.maps.Length; i++)
		{
			NGUITools.SetActive(this.maps[i], i == mapIndex);
		}
	}
}
