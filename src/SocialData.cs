/// <summary>
/// Social actions a SocialItem can reward.
/// </summary>
public class SocialData
{
	public enum SocialItems
	{
		RATE,
		FACEBOOK,
		TWITTER
	}
}
