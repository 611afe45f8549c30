using UnityEngine;

public class UI_Menu_Levels : UI_Menu
{
	public BtnLevel[] levelButtons;

	/// <summary>
	/// Shows only the buttons of the selected map, each locked as its level is.
	/// </summary>
	public override void setActivePart(bool active)
	{
		base.setActivePart(active);
		if (active)
		{
			LevelManager levelManager = Management.Instance.game.levelManager;
			for (int i = 0; i < this.levelButtons.Length; i++)
			{
				bool isOnMap = this.levelButtons[i].mapID == levelManager.mapIDSelected;
				NGUITools.SetActive(this.levelButtons[i].gameObject, isOnMap);
				if (isOnMap)
				{
					this.levelButtons[i].setLockCondition(levelManager.getLevel(this.levelButtons[i].mapID, this.levelButtons[i].levelID).isLocked);
				}
			}
		}
	}
}
