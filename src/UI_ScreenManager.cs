using System.Collections.Generic;
using UnityEngine;

public class UI_ScreenManager : MonoBehaviour
{
	public UI_Screens.Screen currentScreen;
	public UI_GamePlayPart[] uiGamePlayPartList;
	public UI_GameEnd uiGameEndWin;
	public UI_GameEnd_Lose uiGameEndLose;
	/// <summary>
	/// The parts shown on the current screen; only these are hidden when the screen changes.
	/// </summary>
	private List<UI_Part> shownPartList = new List<UI_Part>();

	private void Start()
	{
		for (int i = 0; i < this.uiGamePlayPartList.Length; i++)
		{
			this.uiGamePlayPartList[i].setUp();
		}
	}

	private void Update()
	{
		if (this.currentScreen == UI_Screens.Screen.GAME_PLAY)
		{
			for (int i = 0; i < this.shownPartList.Count; i++)
			{
				((UI_GamePlayPart)this.shownPartList[i]).updateUI();
			}
		}
	}

	public void setScreen(UI_Screens.Screen screen)
	{
		this.currentScreen = screen;
		for (int i = 0; i < this.shownPartList.Count; i++)
		{
			this.shownPartList[i].setActivePart(false);
		}
		this.shownPartList.Clear();
	}

	/// <summary>
	/// Shows the parts of the mode and hides the others; a shown part is set up again, so its
	/// controls follow the settings.
	/// </summary>
	public void setGamePlayParts(GamePlayModes.Mode mode)
	{
		for (int i = 0; i < this.uiGamePlayPartList.Length; i++)
		{
			bool isShown = this.isPartOfMode(this.uiGamePlayPartList[i].uiGamePlayPartType, mode);
			this.uiGamePlayPartList[i].setActivePart(isShown);
			if (isShown)
			{
				this.uiGamePlayPartList[i].setUp();
				this.shownPartList.Add(this.uiGamePlayPartList[i]);
			}
		}
	}

	public void showPart(UI_Part part)
	{
		part.setActivePart(true);
		this.shownPartList.Add(part);
	}

	private bool isPartOfMode(UI_GamePlays.Part part, GamePlayModes.Mode mode)
	{
		switch (part)
		{
		case UI_GamePlays.Part.TELEMETRY:
		case UI_GamePlays.Part.MENU_BUTTONS:
		case UI_GamePlays.Part.CRASH:
			return true;
		case UI_GamePlays.Part.PARK_INDICATOR:
		case UI_GamePlays.Part.VEHICLE_CONTROLS_PARK:
			return mode == GamePlayModes.Mode.LEVEL;
		case UI_GamePlays.Part.DRIFT:
		case UI_GamePlays.Part.VEHICLE_CONTROLS_DRIFT:
			return mode == GamePlayModes.Mode.DRIFT;
		case UI_GamePlays.Part.VEHICLE_CONTROLS:
			return mode == GamePlayModes.Mode.FREE;
		default:
			return false;
		}
	}
}
