/*
 * On click, starts the game in the play mode set on this button.
 */
using UnityEngine;

public class BtnPlay : MonoBehaviour
{
	public GamePlayModes.Mode playMode;

	private void OnClick()
	{
		Management.Instance.game.gameStartManager.startGame(this.playMode);
	}
}
