/*
 * Drift HUD. On activation it toggles its three containers and sets both sliders from the drift
 * manager. On each updateUI it writes the drift time, the session-best and all-time-best times,
 * drift money, money earned and total money.
 */
using UnityEngine;

public class UI_GamePlay_Drift : UI_GamePlayPart
{
	public GameObject driftEqualizer;
	public GameObject driftTimer;
	public GameObject driftTimer2;
	public UISlider sliderDriveSlip;
	public UISlider sliderTcRatio;
	public UILabel lblDriftTimer;
	public UILabel lblDriftTimerBestNow;
	public UILabel lblDriftTimerBestAllTime;
	public UILabel lblDriftMoneyEarned;
	public UILabel lblDriftMoney;
	public UILabel lblTotalMoney;

	public override void setActivePart(bool active)
	{
		NGUITools.SetActive(this.driftEqualizer.gameObject, active);
		NGUITools.SetActive(this.driftTimer.gameObject, active);
		NGUITools.SetActive(this.driftTimer2.gameObject, active);

		// The sliders are read only here, on activation, so they keep these values until the part
		// is activated again.
		this.sliderTcRatio.value = Management.Instance.gamePlay.driftManager.getProgressBarTcRatio();
		this.sliderDriveSlip.value = Management.Instance.gamePlay.driftManager.getProgressBarDriveSlip();
	}

	public override void setUp()
	{
		base.setUp();
		this.uiGamePlayPartType = UI_GamePlays.Part.DRIFT;
	}

	public override void updateUI()
	{
		// Times use format 0.0 plus an s, so 12.34 shows as 12.3s. The money labels put $ in front
		// of the same format.
		this.lblDriftTimer.text = Management.Instance.gamePlay.driftManager.driftTime.ToString("0.0") + "s";
		this.lblDriftTimerBestNow.text = Management.Instance.gamePlay.driftManager.bestDriftTime.ToString("0.0") + "s";
		this.lblDriftTimerBestAllTime.text = DataCenter.Instance.gameData.bestDriftTime.ToString("0.0") + "s";
		this.lblDriftMoney.text = "$" + Management.Instance.gamePlay.driftManager.driftMoney.ToString("0.0");
		this.lblDriftMoneyEarned.text = "$" + Management.Instance.gamePlay.driftManager.driftMoneyEarned.ToString("0.0");
		this.lblTotalMoney.text = StringFormatter.getMoneyAsDollars(DataCenter.Instance.gameData.totalMoney);
	}
}
