using UnityEngine;

public class UI_MainManager : MonoBehaviour
{
	public static UI_MainManager Instance;
	public UI_MenuManager uiMenuManager;
	public UI_ScreenManager uiScreenManager;

	private void Awake()
	{
		UI_MainManager.Instance = this;
	}

	private void Start()
	{
		this.setMenu(UI_Menus.Menu.HOME);
	}

	/// <summary>
	/// HOME also leaves the game's screen and starts the menu history afresh; once a game has ended,
	/// the next menu is opened from HOME, so the end part is hidden and Back leads to HOME.
	/// </summary>
	public void setMenu(UI_Menus.Menu menu)
	{
		if (menu != UI_Menus.Menu.HOME && this.uiScreenManager.currentScreen == UI_Screens.Screen.GAME_END)
		{
			this.setMenu(UI_Menus.Menu.HOME);
		}
		if (menu == UI_Menus.Menu.HOME)
		{
			this.uiScreenManager.setScreen(UI_Screens.Screen.MENU);
		}
		this.uiMenuManager.setMenu(menu);
		if (menu == UI_Menus.Menu.HOME)
		{
			this.uiMenuManager.menuHistory.Clear();
		}
	}
}
