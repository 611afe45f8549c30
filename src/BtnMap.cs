/*
 * Button on the map screen that either opens the levels menu or moves the levels map menu to its
 * next or previous map.
 */
using System;
using UnityEngine;

public class BtnMap : MonoBehaviour
{
	public BtnMap.Action actionType;

	private void OnClick()
	{
		switch (this.actionType)
		{
		// OPEN_LEVELS only switches menus and does not start a game.
		case BtnMap.Action.OPEN_LEVELS:
			this.doPlay();
			break;
		case BtnMap.Action.SHOW_NEXT:
			this.doShowNext();
			break;
		case BtnMap.Action.SHOW_PREVIOUS:
			this.doShowPrevious();
			break;
		default:
			break;
		}
	}

	private void doPlay()
	{
		UI_MainManager.Instance.setMenu(UI_Menus.Menu.LEVELS);
	}

	/// <summary>
	/// The cast requires the menu registered as LEVELS_MAP to be a UI_Menu_Levels_Map. Any other
	/// type throws an InvalidCastException.
	/// </summary>
	private void doShowNext()
	{
        ((UI_Menu_Levels_Map)UI_MainManager.Instance.uiMenuManager.getUIMenu(UI_Menus.Menu.LEVELS_MAP)).showNextMap();
	}

	private void doShowPrevious()
	{
        ((UI_Menu_Levels_Map)UI_MainManager.Instance.uiMenuManager.getUIMenu(UI_Menus.Menu.LEVELS_MAP)).showPreviousMap();
	}

	public enum Action
	{
		NONE,
		OPEN_LEVELS,
		SHOW_NEXT,
		SHOW_PREVIOUS
	}
}
