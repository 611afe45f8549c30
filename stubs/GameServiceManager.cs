// Stand-in for the leaderboard sign-in service, which is not here: it keeps the best drift time
// submitted and writes to the log what the service would show.
using UnityEngine;

public class GameServiceManager : MonoBehaviour
{
	public static GameServiceManager Instance;
	public float submittedBestDriftTime;

	private void Awake()
	{
		GameServiceManager.Instance = this;
	}

	public void submitLeaderboards()
	{
		this.submittedBestDriftTime = DataCenter.Instance.gameData.bestDriftTime;
		MasterDebug.log("GameServiceManager: submitted best drift time " + this.submittedBestDriftTime.ToString("0.0") + "s");
	}

	public void showLeaderboards(bool isSubmit)
	{
		if (isSubmit)
		{
			this.submitLeaderboards();
		}
		MasterDebug.log("GameServiceManager: leaderboard best drift time " + this.submittedBestDriftTime.ToString("0.0") + "s");
	}
}
