/// <summary>
/// Holds the Part enum, which names the gameplay HUD parts that subclasses assign to
/// uiGamePlayPartType in setUp.
/// </summary>
public class UI_GamePlays
{
	public enum Part
	{
		NONE,
		TELEMETRY,
		PLAYER,
		VEHICLE_CONTROLS,
		TAXI,
		DRIFT,
		MENU_BUTTONS,
		FREE,
		QUEST_INFO,
		NEAR_MISS,
		CHALLANGE_COMMONS,
		PARK_INDICATOR,
		CRASH,
        VEHICLE_CONTROLS_PARK,
        VEHICLE_CONTROLS_DRIFT
	}
}
