/*
 * Runs a game: startGame sets up the car, the level in LEVEL mode, the detectors and the gameplay
 * managers, then shows the mode's parts; pause, restart and end act on that game. While enabled it
 * ends the game won when parking completes, after unlocking the next level, and lost when crashes
 * pass the allowance.
 */
using UnityEngine;

/// <summary>
/// Starts, pauses, restarts and ends a game, joining the managers, the car and the interface.
/// </summary>
public class GameStartManager : GameManager {

	#region VARIABLES
	public GamePlayModes.Mode currentMode;
	#endregion

	#region METHODS
	//-------------------------------------------------------------------------
	void OnEnable() {
		// Removed again in OnDisable, so a disabled manager gets no events and re-enabling adds no
		// second handler.
		ParkManager.onParkCompleted += onParkCompleted;
		Detector_Crash.onObjectCrashed += onObjectCrashed;
	}

	void OnDisable() {
		ParkManager.onParkCompleted -= onParkCompleted;
		Detector_Crash.onObjectCrashed -= onObjectCrashed;
	}
	//-------------------------------------------------------------------------

	//-------------------------------------------------------------------------
	public void startGame(GamePlayModes.Mode mode) {
		ManagementGame game = Management.Instance.game;
		ManagementGamePlay gamePlay = Management.Instance.gamePlay;
		// Kept for restartGame, which replays the same mode.
		currentMode = mode;
		// pauseGame(true) leaves the time scale at 0, so a restart from pause would otherwise stay
		// frozen.
		Time.timeScale = 1f;
		game.vehicleManagerAdapter.selectVehicle (DataCenter.Instance.playerData.selectedCar);
		if (mode == GamePlayModes.Mode.LEVEL) {
			gamePlay.parkManager.parkObject = game.levelManager.getLevel (game.levelManager.mapIDSelected, game.levelManager.levelIDSelected);
			game.vehicleManagerAdapter.positionVehicle (gamePlay.parkManager.parkObject.startPoint, gamePlay.parkManager.parkObject.startPoint);
		}
		gamePlay.driftManager.setVehicle (game.vehicleManagerAdapter.selectedVehicle.gameObject);

		gamePlay.detectorManager.setUpDetectorAttachment ();
		gamePlay.detectorManager.useDetector (Detectors.DetectorType.CRASH);
		gamePlay.detectorManager.useDetector (Detectors.DetectorType.MONEY);
		// Crash and money detectors run in every mode; the park detector only in LEVEL, where a
		// park object was set above.
		if (mode == GamePlayModes.Mode.LEVEL) {
			gamePlay.detectorManager.useDetector (Detectors.DetectorType.PARK);
		}
		DataCenter.Instance.gameData.currentCrash = 0;
		gamePlay.resetManagers ();

		UI_MainManager.Instance.setMenu (UI_Menus.Menu.NONE);
		// setScreen hides and forgets the parts shown before, so it has to come before
		// setGamePlayParts lists the new ones.
		UI_MainManager.Instance.uiScreenManager.setScreen (UI_Screens.Screen.GAME_PLAY);
		UI_MainManager.Instance.uiScreenManager.setGamePlayParts (mode);
		log ("Game started: " + mode.ToString ());
	}

	public void pauseGame(bool pause) {
		Time.timeScale = pause ? 0f : 1f;
		Management.Instance.gamePlay.detectorManager.currentVehicleDetectorAttachment.pauseDetectors (pause);
		// Only unpausing changes the menu: the last menu in the history is shown again.
		if (pause == false) {
			UI_MainManager.Instance.uiMenuManager.setPreviousMenu ();
		}
	}

	public void restartGame() {
		startGame (currentMode);
	}
	//-------------------------------------------------------------------------

	//-------------------------------------------------------------------------
	public void endGame(bool isWin, string gameEndInfo) {
		UI_ScreenManager uiScreenManager = UI_MainManager.Instance.uiScreenManager;
		uiScreenManager.setScreen (UI_Screens.Screen.GAME_END);
		if (isWin) {
			uiScreenManager.showPart (uiScreenManager.uiGameEndWin);
		} else {
			uiScreenManager.uiGameEndLose.setValues (gameEndInfo);
			uiScreenManager.showPart (uiScreenManager.uiGameEndLose);
		}
		log ("Game ended: " + (isWin ? "won" : gameEndInfo));
	}

	void onParkCompleted() {
		Management.Instance.game.levelManager.unlockNextLevel ();
		endGame (true, null);
	}

	void onObjectCrashed(GameObject crasher, GameObject crashedObject, int crashCounter) {
		// The check is strict: with the default allowance of 3, a currentCrash of 3 plays on and 4
		// ends the game.
		if (DataCenter.Instance.gameData.currentCrash > DataCenter.Instance.playerData.playerCrashAllowance) {
			endGame (false, "Too many crashes");
		}
	}
	//-------------------------------------------------------------------------
	#endregion
}
