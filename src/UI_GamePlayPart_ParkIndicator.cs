/*
 * Parking HUD that mirrors the park manager with a progress bar, a parked marker and one icon per
 * sensor. setActivePart clears all of these and turns on only the icons whose sensor appears in
 * the park object's active sensor list. Each later updateUI copies every active sensor's collision
 * flag and the progress value. It toggles the parked marker only when parkedPerfect changes.
 */
using UnityEngine;

public class UI_GamePlayPart_ParkIndicator : UI_GamePlayPart
{
	public GameObject parkIndicator;
	public GameObject parked;
	public GameObject NotParked;
	/// <summary>
	/// Holds the last parkedPerfect state shown, so the marker is switched only on a change.
	/// </summary>
	public bool lastTimeParked;
	public UIProgressBar progressBar;
	public UI_Sensor[] uiSensorList;

	public override void setActivePart(bool active)
	{
		NGUITools.SetActive(this.parkIndicator.gameObject, active);
		NGUITools.SetActive(this.parked.gameObject, false);
		this.lastTimeParked = false;
		this.progressBar.value = 0f;
		for (int i = 0; i < this.uiSensorList.Length; i++)
		{
			this.uiSensorList[i].reset();
		}
		// Icons are matched to active sensors by sensor value. An icon with no match stays hidden
		// after reset and is skipped by updateUI.
		for (int i = 0; i < this.uiSensorList.Length; i++)
		{
			for (int j = 0; j < Management.Instance.gamePlay.parkManager.parkObject.parkActiveSensorList.Length; j++)
			{
				if (this.uiSensorList[i].parkSensor == Management.Instance.gamePlay.parkManager.parkObject.parkActiveSensorList[j].sensor)
				{
					this.uiSensorList[i].useSensor();
				}
			}
		}
	}

	public override void updateUI()
	{
		for (int i = 0; i < this.uiSensorList.Length; i++)
		{
			for (int j = 0; j < Management.Instance.gamePlay.parkManager.parkObject.parkActiveSensorList.Length; j++)
			{
				if (this.uiSensorList[i].parkSensor == Management.Instance.gamePlay.parkManager.parkObject.parkActiveSensorList[j].sensor)
				{
					this.uiSensorList[i].setColliding(Management.Instance.gamePlay.parkManager.parkObject.parkActiveSensorList[j].isColliding);
				}
			}
		}
		this.progressBar.value = Management.Instance.gamePlay.parkManager.progress;
		if (Management.Instance.gamePlay.parkManager.parkObject.parkedPerfect)
		{
			if (!this.lastTimeParked)
			{
				NGUITools.SetActive(this.parked.gameObject, true);
				this.lastTimeParked = true;
			}
		}
		else
		if (this.lastTimeParked)
		{
			NGUITools.SetActive(this.parked.gameObject, false);
			this.lastTimeParked = false;
		}
	}
}
