/*
 * Handles a click on an in-game button by running the action picked in the inspector. It can go
 * back to the previous menu, unpause through the game start manager's pauseGame, or restart the
 * game.
 */
using UnityEngine;

public class BtnActionGame : MonoBehaviour
{
	public BtnActionGame.ActionType actionType;

	private void OnClick()
	{
		// NGUI's UICamera sends OnClick when the button is clicked, and the enum value picks the
		// helper to run.
		switch (this.actionType)
		{
		case BtnActionGame.ActionType.MENU_BACK:
			this.doMenuBack();
			break;
		case BtnActionGame.ActionType.RESUME:
			this.doResume();
			break;
		case BtnActionGame.ActionType.RESTART:
			this.doRestart();
			break;
		case BtnActionGame.ActionType.REWARDS_CHECK:
			this.doCheckRewards();
			break;
		default:
			break;
		}
	}

	private void doMenuBack()
	{
        UI_MainManager.Instance.uiMenuManager.setPreviousMenu();
	}

	private void doResume()
	{
		Management.Instance.game.gameStartManager.pauseGame(false);
	}

	private void doRestart()
	{
        Management.Instance.game.gameStartManager.restartGame();
	}

	private void doCheckRewards()
	{
        
	}

	public enum ActionType
	{
        MENU_BACK,
        RESTART,
        RESUME,
        NEXT,
        REWARDS_CHECK
	}
}
