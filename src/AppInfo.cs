/*
 * Lets other code reach the most recently awakened AppInfo through a static field, and opens the
 * matching stored page for FACEBOOK or TWITTER; any other social item falls through the switch
 * with no action.
 */
using UnityEngine;

/// <summary>
/// The app's links; RATE gives a reward instead of a link.
/// </summary>
public class AppInfo : MonoBehaviour {

	#region VARIABLES
	public static AppInfo Instance;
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
