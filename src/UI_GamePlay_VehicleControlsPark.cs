/*
 * Parking steering controls HUD. During setUp it shows either the wheel or the arrows based on the
 * vehicle control setting, and it toggles the timer and gas slider on activation.
 */
using UnityEngine;

public class UI_GamePlay_VehicleControlsPark : UI_GamePlayPart
{
	public GameObject btnGasSlider;
	public GameObject wheel;
	public GameObject arrows;
	public GameObject timer;

	public override void setUp()
    {
        base.setUp();
		this.setUpUIforMotorControl();
	    this.setUpUIforDirectionControl();
	}
	
	private void setUpUIforMotorControl()
    {
		if (Management.Instance.gamePlay.vehicleInput.motorType == VehicleInput.MotorType.USER_CONTROLLED
            || Management.Instance.gamePlay.vehicleInput.motorType == VehicleInput.MotorType.GAS_SLIDER)
		{
		}
        else if (Management.Instance.gamePlay.vehicleInput.motorType == VehicleInput.MotorType.NON_STOP)
		{
		}
	}

	/// <summary>
	/// WHEEL and ARROW are checked separately, and with any other setting neither widget changes.
	/// </summary>
	private void setUpUIforDirectionControl()
	{
		if (DataCenter.Instance.settingData.vehicleControl == SettingsData.VehicleControl.WHEEL)
		{
            NGUITools.SetActive(this.arrows.gameObject, false);
			NGUITools.SetActive(this.wheel.gameObject, true);
		}
		if (DataCenter.Instance.settingData.vehicleControl == SettingsData.VehicleControl.ARROW)
		{
			NGUITools.SetActive(this.wheel.gameObject, false);
			NGUITools.SetActive(this.arrows.gameObject, true);
		}
	}

	/// <summary>
	/// Activation toggles the wheel, arrows, timer and gas slider together, so activating after
	/// setUp shows both steering widgets.
	/// </summary>
	public override void setActivePart(bool active)
    {
        base.setActivePart(active);
		NGUITools.SetActive(this.wheel.gameObject, active);
		NGUITools.SetActive(this.arrows.gameObject, active);
		NGUITools.SetActive(this.timer.gameObject, active);
		// btnGasSlider is already a GameObject, so it is passed in directly.
		NGUITools.SetActive(this.btnGasSlider, active);
	}
}
