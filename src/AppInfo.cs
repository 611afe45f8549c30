using UnityEngine;

/// <summary>
/// The app's links.
/// </summary>
public class AppInfo : MonoBehaviour {

	#region VARIABLES
	public static AppInfo Instance;
	public string urlRate;
	public string urlFacebook;
	public string urlTwitter;
	#endregion

	#region METHODS
	//-------------------------------------------------------------------------
	void Awake() {
		Instance = this;
	}

	public void openSocialUrl(SocialData.SocialItems socialItem) {
		switch (socialItem) {
		case SocialData.SocialItems.RATE:
			Application.OpenURL (urlRate);
			break;
		case SocialData.SocialItems.FACEBOOK:
			Application.OpenURL (urlFacebook);
			break;
		case SocialData.SocialItems.TWITTER:
			Application.OpenURL (urlTwitter);
			break;
		}
	}
	//-------------------------------------------------------------------------
	#endregion
}
