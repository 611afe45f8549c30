/// <summary>
/// Menus the menu manager switches; NONE means no menu is shown.
/// </summary>
public class UI_Menus
{
	public enum Menu
	{
		NONE,
		HOME,
		PAUSE,
		LEVELS_MAP,
		LEVELS,
		GARAGE,
		STORE,
		SETTINGS
	}
}
