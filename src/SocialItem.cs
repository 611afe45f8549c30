/// <summary>
/// A social action and the money it rewards, once.
/// </summary>
public class SocialItem {

	#region VARIABLES
	public SocialData.SocialItems socialItem;
	public int reward;
	public bool isRewarded;
	#endregion

	#region METHODS
	//-------------------------------------------------------------------------
	public void giveReward() {
		// isRewarded makes the reward one-time: with reward 100 and totalMoney 50 the first call
		// leaves 150, and later calls add nothing.
		if (isRewarded == false) {
			isRewarded = true;
			DataCenter.Instance.gameData.totalMoney += reward;
			MasterDebug.log ("SocialItem: " + socialItem.ToString () + " rewarded " + reward);
		}
	}
	//-------------------------------------------------------------------------
	#endregion
}
