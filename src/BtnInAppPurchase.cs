/*
 * On click, asks the in-app purchase manager to restore or to cancel, depending on the configured
 * action.
 */
using System;
using UnityEngine;

public class BtnInAppPurchase : MonoBehaviour
{
	public BtnInAppPurchase.Action action;

	private void OnClick()
	{
		switch (this.action)
		{
		case BtnInAppPurchase.Action.RESTORE:
			InAppPurchasesManager.Instance.restore();
			break;
		case BtnInAppPurchase.Action.CANCEL:
			InAppPurchasesManager.Instance.cancel();
			break;
		default:
			break;
		}
	}

	public enum Action
	{
		RESTORE,
		CANCEL
	}
}
