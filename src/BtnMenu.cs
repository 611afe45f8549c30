/*
 * Opens the configured menu on click. Pause and home clicks are first counted in non-persistent
 * analytics counters.
 */
using UnityEngine;

public class BtnMenu : MonoBehaviour
{
	public UI_Menus.Menu menuType;

	private void OnClick()
	{
	    if (this.menuType == UI_Menus.Menu.PAUSE)
        {
            DataCenter.Instance.appAnalyticsData.increaseCountNotPersistent(AppAnalyticsData.CountsNotPersistent.PAUSE_CLICK);
        } 
        if (this.menuType == UI_Menus.Menu.HOME)
        {
            DataCenter.Instance.appAnalyticsData.increaseCountNotPersistent(AppAnalyticsData.CountsNotPersistent.HOME_CLICK);
        } 
	    // While the gameplay screen is current, the game is paused before the menu is set, so the
	    // menu does not open over a running game. On other screens the menu simply opens.
	    if (UI_MainManager.Instance.uiScreenManager.currentScreen == UI_Screens.Screen.GAME_PLAY)
		{
			Management.Instance.game.gameStartManager.pauseGame(true);
			UI_MainManager.Instance.setMenu(this.menuType);
		}
		else
		{
            UI_MainManager.Instance.setMenu(this.menuType);
        }
	}
}
