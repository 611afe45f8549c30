/*
 * Gameplay part whose pause and camera buttons are shown or hidden together, after the base part's
 * own activation.
 */
using UnityEngine;

public class UI_GamePlay_MenuButtons : UI_GamePlayPart
{
	public UIButton btnPause;

	public UIButton btnCamera;

	public override void setUp()
	{
		base.setUp();
		this.uiGamePlayPartType = UI_GamePlays.Part.MENU_BUTTONS;
	}

	public override void setActivePart(bool active)
	{
		base.setActivePart(active);
		NGUITools.SetActive(this.btnPause.gameObject, active);
		NGUITools.SetActive(this.btnCamera.gameObject, active);
	}
}
