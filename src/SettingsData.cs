/*
 * Holds the three player settings and sets each from a string naming the value; Enum.Parse with
 * ignoreCase true matches any case, so "arrow" gives ARROW, while a name outside the enum throws
 * an ArgumentException.
 */
using System;

/// <summary>
/// The player's settings; the settings popups set them by the name of the value.
/// </summary>
public class SettingsData {

	#region VARIABLES
	public VehicleControl vehicleControl;
	public HandMain handMain;
	public WorldDrawDistance worldDrawDistance;

	/// <summary>
	/// Names the three settings, one for each value field above.
	/// </summary>
	public enum Settings {
		VEHICLE_CONTROL,
		HAND_MAIND,
		WORLD_DRAW_DISTANCE
	}

	public enum VehicleControl {
		WHEEL,
		ARROW
	}

	public enum HandMain {
		RIGHT,
		LEFT
	}

	public enum WorldDrawDistance {
		LOW,
		MEDIUM,
		HIGH
	}
	#endregion

	#region METHODS
	//-------------------------------------------------------------------------
	public void setVehicleControlFromUI(string value, bool isSave) {
		vehicleControl = (VehicleControl) Enum.Parse (typeof(VehicleControl), value, true);
	}

	public void setHandMainFromUI(string value, bool isSave) {
		handMain = (HandMain) Enum.Parse (typeof(HandMain), value, true);
	}

	public void setWorldDrawDistanceFromUI(string value, bool isSave) {
		worldDrawDistance = (WorldDrawDistance) Enum.Parse (typeof(WorldDrawDistance), value, true);
	}
	//-------------------------------------------------------------------------
	#endregion
}
