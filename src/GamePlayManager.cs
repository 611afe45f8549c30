using UnityEngine;

/// <summary>
/// Base of the gameplay managers: updateManager runs each frame while the game is played.
/// </summary>
public class GamePlayManager : GameManager {

	#region METHODS
	//-------------------------------------------------------------------------
	void Update() {
		if (UI_MainManager.Instance.uiScreenManager.currentScreen == UI_Screens.Screen.GAME_PLAY) {
			updateManager ();
		}
	}

	protected virtual void updateManager() {
	}
	//-------------------------------------------------------------------------
	#endregion
}
