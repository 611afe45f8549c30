// Stand-in for the app store's billing, which is not here. The store answers unpaid, so nothing is
// bought with real money; only a test's own call may set answersPaid.
using UnityEngine;

public class InAppPurchasesManager : MonoBehaviour
{
	public static InAppPurchasesManager Instance;
	public bool answersPaid;
	public StoreItem_InAppPurchase pendingItem;

	private void Awake()
	{
		InAppPurchasesManager.Instance = this;
	}

	public void buy(StoreItem_InAppPurchase item)
	{
		this.pendingItem = item;
		if (!this.answersPaid)
		{
			MasterDebug.log("InAppPurchasesManager: " + item.type.ToString() + " not paid, nothing bought");
			return;
		}
		this.pendingItem = null;
		item.isBought = true;
		item.buySuccessful();
		MasterDebug.log("InAppPurchasesManager: " + item.type.ToString() + " paid");
	}

	public void restore()
	{
		MasterDebug.log("InAppPurchasesManager: the store has no purchase to restore");
		Management.Instance.game.storeManager.setUpStoreItemFunctionalites();
	}

	public void cancel()
	{
		MasterDebug.log("InAppPurchasesManager: purchase cancelled: " + (this.pendingItem == null ? "none pending" : this.pendingItem.type.ToString()));
		this.pendingItem = null;
	}
}
