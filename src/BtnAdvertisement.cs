/*
 * On click, passes the configured ad company, ad type and isShow flag to the advertisement
 * manager's showAd.
 */
using System;
using UnityEngine;

public class BtnAdvertisement : MonoBehaviour
{
	public Advertisements.Company company;
	public Advertisements.Type type;
	public bool isShow = true;

	private void OnClick()
	{
        AdvertisementManager.Instance.showAd(company, type, isShow);
	}
}
