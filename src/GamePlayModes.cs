/// <summary>
/// Play modes; startGame and the screen manager choose detectors and parts by them.
/// </summary>
public class GamePlayModes
{
	public enum Mode
	{
		NONE,
		LEVEL,
		DRIFT,
		FREE
	}
}
