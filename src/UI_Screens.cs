/// <summary>
/// Screens of the interface; gameplay updates run only in GAME_PLAY.
/// </summary>
public class UI_Screens
{
	public enum Screen
	{
		MENU,
		GAME_PLAY,
		GAME_END
	}
}
