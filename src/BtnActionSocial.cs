/*
 * On click, the RATE item grants its reward through the social manager, and any other social item
 * opens its URL instead.
 */
using UnityEngine;

public class BtnActionSocial : MonoBehaviour
{
	public SocialData.SocialItems social;

	private void OnClick()
	{
		if (this.social == SocialData.SocialItems.RATE)
		{
			Management.Instance.game.socialManager.getSocialItem(SocialData.SocialItems.RATE).giveReward();
		}
		else
		{
            AppInfo.Instance.openSocialUrl(this.social);
		}
	}
}
