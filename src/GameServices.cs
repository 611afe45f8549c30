/// <summary>
/// Kinds of game service requests: showing or submitting leaderboards and achievements.
/// </summary>
public class GameServices
{
	public enum ServiceType
	{
		SHOW_LEADERBOARDS,
		SUBMIT_LEADERBOARDS,
		SHOW_ACHIEVEMENTS,
		SUBMIT_ACHIEVEMENTS
	}
}
