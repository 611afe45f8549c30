/*
 * Switches menus and keeps a history for going back: setMenu hides the current menu, pushes it and
 * shows the new one, while setPreviousMenu pops the last pushed menu and shows it.
 */
using System.Collections.Generic;
using UnityEngine;

public class UI_MenuManager : MonoBehaviour
{
	public UI_Menu[] uiMenuList;
	public UI_Menus.Menu currentMenu;
	/// <summary>
	/// The menus shown before the current one, the last one last; NONE stands for the game itself.
	/// </summary>
	public List<UI_Menus.Menu> menuHistory = new List<UI_Menus.Menu>();

	public void setMenu(UI_Menus.Menu menu)
	{
		this.hideCurrentMenu();
		// Pushed even when it is NONE, so going back during play returns to the game; opening
		// STORE from HOME leaves HOME last.
		this.menuHistory.Add(this.currentMenu);
		this.showMenu(menu);
	}

	public void setPreviousMenu()
	{
		// With an empty history Back does nothing.
		if (this.menuHistory.Count == 0)
		{
			return;
		}
		this.hideCurrentMenu();
		UI_Menus.Menu previousMenu = this.menuHistory[this.menuHistory.Count - 1];
		this.menuHistory.RemoveAt(this.menuHistory.Count - 1);
		this.showMenu(previousMenu);
	}

	public UI_Menu getUIMenu(UI_Menus.Menu menu)
	{
		for (int i = 0; i < this.uiMenuList.Length; i++)
		{
			if (this.uiMenuList[i].menuType == menu)
			{
				return this.uiMenuList[i];
			}
		}
		MasterDebug.log("UI_MenuManager: NULL menu: " + menu.ToString());
		return null;
	}

	private void hideCurrentMenu()
	{
		// NONE has no menu object, so it is neither looked up nor hidden.
		if (this.currentMenu != UI_Menus.Menu.NONE)
		{
			this.getUIMenu(this.currentMenu).setActivePart(false);
		}
	}

	private void showMenu(UI_Menus.Menu menu)
	{
		this.currentMenu = menu;
		if (menu != UI_Menus.Menu.NONE)
		{
			this.getUIMenu(menu).setActivePart(true);
		}
	}
}
