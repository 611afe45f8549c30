/*
 * Drift steering controls HUD. During setUp it shows either the wheel or the arrows based on the
 * vehicle control setting, and it toggles the gas button on activation.
 */
using UnityEngine;

public class UI_GamePlay_VehicleControlsDrift : UI_GamePlayPart
{
	public GameObject btnGas;
	public GameObject wheel;
	public GameObject arrows;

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
	/// The gas button and both steering widgets are toggled together. Calling setActivePart(true)
	/// after setUp therefore shows the wheel and the arrows at once.
	/// </summary>
	public override void setActivePart(bool active)
    {
        base.setActivePart(active);
		NGUITools.SetActive(this.wheel.gameObject, active);
		NGUITools.SetActive(this.arrows.gameObject, active);
		NGUITools.SetActive(this.btnGas.gameObject, active);
	}
}
