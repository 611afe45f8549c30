/*
 * Counts the game time down: reset starts it at countDownTimeStart, doubled once the DOUBLE_TIME
 * store item is bought, so 120 becomes 240; updateManager runs only on the GAME_PLAY screen and
 * ends the game lost at zero.
 */
using UnityEngine;

/// <summary>
/// Counts the time of a game down; at zero the game is lost.
/// </summary>
public class TimeManager : GamePlayManager {

	#region VARIABLES
	public float countDownTimeStart = 120f;
	public float countDownTime;
	#endregion

	#region METHODS
	//-------------------------------------------------------------------------
	public override void reset() {
		countDownTime = countDownTimeStart;
		if (Management.Instance.game.storeManager.getStoreItemClassic (StoreData.Classic.DOUBLE_TIME).isBought) {
			countDownTime *= 2;
		}
	}

	protected override void updateManager () {
		countDownTime -= Time.deltaTime;
		if (countDownTime <= 0) {
			// Clamped for display; endGame switches to GAME_END, so updates stop and endGame is
			// not called again.
			countDownTime = 0;
			Management.Instance.game.gameStartManager.endGame (false, "Time is up");
		}
	}
	//-------------------------------------------------------------------------

	//-------------------------------------------------------------------------
	public string getCountDownAsString() {
		// The fraction is dropped: 125.7 seconds becomes 125 and shows as 2:05.
		int seconds = (int) countDownTime;
		return (seconds / 60) + ":" + (seconds % 60).ToString ("00");
	}
	//-------------------------------------------------------------------------
	#endregion
}
