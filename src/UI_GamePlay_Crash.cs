/*
 * Crash HUD that shows current crashes against the player's crash allowance. While this object is
 * enabled, it punch-scales the box each time Detector_Crash raises onObjectCrashed.
 */
using UnityEngine;

public class UI_GamePlay_Crash : UI_GamePlayPart
{
	public GameObject crashBox;
	public UILabel lblCrash;

	private void OnEnable()
	{
		Detector_Crash.onObjectCrashed += this.animateCrash;
	}

	private void OnDisable()
	{
		Detector_Crash.onObjectCrashed -= this.animateCrash;
	}

	public void animateCrash(GameObject crasher, GameObject crashedObject, int crashCounter)
	{
		// Stopping the running tween and restoring scale 1 first means crashes in quick succession
		// each start from normal size instead of stacking scales.
		iTween.Stop(this.crashBox.gameObject);
		this.crashBox.transform.localScale = new Vector3(1f, 1f, 1f);
		iTween.PunchScale(this.crashBox, new Vector3(1.2f, 1.2f, 1.2f), 1.5f);
	}

	public override void setActivePart(bool active)
	{
		NGUITools.SetActive(this.crashBox.gameObject, active);
	}

	public override void setUp()
	{
		base.setUp();
		this.uiGamePlayPartType = UI_GamePlays.Part.CRASH;
	}

	public override void updateUI()
	{
		this.lblCrash.text = DataCenter.Instance.gameData.currentCrash + "/" + DataCenter.Instance.playerData.playerCrashAllowance;
	}

	public override void reset()
	{
		iTween.Stop(this.crashBox.gameObject);
		this.crashBox.transform.localScale = new Vector3(1f, 1f, 1f);
	}
}
