/*
 * Writes a popup list's selected value into the matching setting each time the list changes. This
 * covers vehicle control, HAND_MAIND, or world draw distance.
 */
using UnityEngine;

public class BtnSettingsPopUp : MonoBehaviour
{
	public UIPopupList uiPopUpList;
	public SettingsData.Settings setting;

	private void Awake()
	{
		// Replaces any list assigned in the inspector with the UIPopupList on this same
		// GameObject, then subscribes onPopUpListChange to its onChange.
		this.uiPopUpList = base.gameObject.GetComponent<UIPopupList>();
		EventDelegate.Add(this.uiPopUpList.onChange, this.onPopUpListChange);
	}

	public void onPopUpListChange()
	{
		switch (this.setting)
		{
		case SettingsData.Settings.VEHICLE_CONTROL:
			DataCenter.Instance.settingData.setVehicleControlFromUI(uiPopUpList.value, false);
			break;
		case SettingsData.Settings.HAND_MAIND:
			DataCenter.Instance.settingData.setHandMainFromUI(uiPopUpList.value, false);
			break;
		case SettingsData.Settings.WORLD_DRAW_DISTANCE:
			DataCenter.Instance.settingData.setWorldDrawDistanceFromUI(uiPopUpList.value, false);
			break;
		default:
			break;
		}
	}
}
