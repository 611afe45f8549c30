// Stand-in for the ad networks, which are not here: a request to show or hide an ad is written to the
// log, and no ad is shown.
using UnityEngine;

public class AdvertisementManager : MonoBehaviour
{
	public static AdvertisementManager Instance;

	private void Awake()
	{
		AdvertisementManager.Instance = this;
	}

	public void showAd(Advertisements.Company company, Advertisements.Type type, bool isShow)
	{
		MasterDebug.log("AdvertisementManager: " + (isShow ? "show " : "hide ") + type.ToString() + " of " + company.ToString() + " (no ad network here)");
	}
}
