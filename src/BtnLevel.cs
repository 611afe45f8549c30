/// <summary>
/// Level button that, when clicked while unlocked, stores its level play mode and starts the game
/// in LEVEL mode. For PLAY_SELECTED it first also stores its map and level as the selection.
/// </summary>
public class BtnLevel : ButtonLockable
{
	public LevelData.Maps mapID;
	public LevelData.Levels levelID;
	public LevelManager.LevelPlay levelPlay;

	public override void btnClickSuccessful()
    {
	    if (this.levelPlay == LevelManager.LevelPlay.PLAY_SELECTED)
	    {
		    Management.Instance.game.levelManager.mapIDSelected = this.mapID;
	    	Management.Instance.game.levelManager.levelIDSelected = this.levelID;
	    }
        Management.Instance.game.levelManager.levelPlay = this.levelPlay;
	    Management.Instance.game.gameStartManager.startGame(GamePlayModes.Mode.LEVEL);
	}
}
