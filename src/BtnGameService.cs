/*
 * On click, sends a leaderboard request to the game service manager based on the configured
 * service type. It either shows leaderboards or only submits them.
 */
using UnityEngine;

public class BtnGameService : MonoBehaviour
{
	public GameServices.ServiceType serviceType;

	/// <summary>
	/// Defaults to SUMBIT_AND_SHOW, so a button left unchanged in the scene passes true to
	/// showLeaderboards, while SHOW passes false.
	/// </summary>
	public BtnGameService.ActionType actionType = BtnGameService.ActionType.SUMBIT_AND_SHOW;

	private void OnClick()
	{
		switch (this.serviceType)
		{
		case GameServices.ServiceType.SHOW_LEADERBOARDS:
			if (this.actionType == BtnGameService.ActionType.SHOW)
			{
				GameServiceManager.Instance.showLeaderboards(false);
			}
			else if (this.actionType == BtnGameService.ActionType.SUMBIT_AND_SHOW)
			{
				GameServiceManager.Instance.showLeaderboards(true);
			}
			break;
		case GameServices.ServiceType.SUBMIT_LEADERBOARDS:
			GameServiceManager.Instance.submitLeaderboards();
			break;
		case GameServices.ServiceType.SHOW_ACHIEVEMENTS:
			break;
		case GameServices.ServiceType.SUBMIT_ACHIEVEMENTS:
			break;
		default:
			break;
		}
	}

	public enum ActionType
	{
		SHOW,
		SUMBIT_AND_SHOW
	}
}
