/*
 * Telemetry HUD that shows the selected vehicle's speed and the time manager's countdown text.
 */
using UnityEngine;

public class UI_GamePlay_Telemetry : UI_GamePlayPart
{
	public GameObject mainContainer;
	public UILabel lblSpeed;
	public UILabel lblDistance;
	public UILabel lblGear;
	public UILabel lblTime;
	public UISprite spriteSpeedArrow;

	public override void setUp()
    {
        uiGamePlayPartType = UI_GamePlays.Part.TELEMETRY;
	}
	
	public override void updateUI()
    {
        // Multiplying by 3.6 converts metres per second to kph, so 25 becomes 90 kph. Format 0
        // rounds to a whole number.
        lblSpeed.text = (Management.Instance.game.vehicleManagerAdapter.selectedVehicle.speed * 3.6f).ToString("0") + " kph";
        lblTime.text = Management.Instance.gamePlay.timeManager.getCountDownAsString();
	}

	public override void setActivePart(bool active)
    {
		NGUITools.SetActive(this.mainContainer.gameObject, active);
		NGUITools.SetActive(this.lblSpeed.gameObject, active);
        NGUITools.SetActive(this.lblTime.gameObject, active);
	}
}
