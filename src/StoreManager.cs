/*
 * Builds and queries the store's two item lists, classic and in-app purchase. setUpInitials scans
 * the direct children of the two parent objects. Each child with the matching component that is
 * marked isInUse is initialised and listed, and if already bought has its functionality applied,
 * while unused items are only logged. Lookups by type then search these lists and return null
 * after logging when nothing matches, so callers that read a member of the result need that item
 * to be listed.
 */
using System.Collections.Generic;
using UnityEngine;

public class StoreManager : GameManager {

	#region VARIABLES
	public GameObject storeItemClassicUsedListParent;
	public GameObject storeItemInAppPurchaseUsedListParent;
	public List<StoreItem_Classic> storeItemClassicList;
	public List<StoreItem_InAppPurchase> storeItemInAppPurchaseList;
	#endregion

	#region METHODS
	//-------------------------------------------------------------------------
	public override void setUpInitials() {
		setUpStoreItemsClassic ();
		setUpStoreItemsInAppPurchase ();
	}

	public void setUpStoreItemsClassic() {
		// Rebuilding drops earlier entries, but on a second call setUpInitials and
		// setUpFunctionality run again on every in-use item.
		storeItemClassicList = new List<StoreItem_Classic> ();
		for (int i = 0; i < storeItemClassicUsedListParent.transform.childCount; i++) {
			if (storeItemClassicUsedListParent.transform.GetChild (i).GetComponent<StoreItem_Classic> () != null) {
				StoreItem_Classic storeItem = storeItemClassicUsedListParent.transform.GetChild (i).GetComponent<StoreItem_Classic> ();
				if (storeItem.isInUse == true) {
					storeItem.setUpInitials ();
					storeItemClassicList.Add (storeItem);
					// A bought item has setUpFunctionality called right after setUpInitials, so
					// its effect is in place as soon as the list is built.
					if (storeItem.isBought == true) {
						storeItem.setUpFunctionality ();
					}
				}
				else {
					log ("Developer deciced this store item is not in use: " + storeItem.ToString());
				}
			}
		}
	}
	//-------------------------------------------------------------------------
	//-------------------------------------------------------------------------
	public void setUpStoreItemsInAppPurchase() {
		storeItemInAppPurchaseList = new List<StoreItem_InAppPurchase> ();
		for (int i = 0; i < storeItemInAppPurchaseUsedListParent.transform.childCount; i++) {
			if (storeItemInAppPurchaseUsedListParent.transform.GetChild (i).GetComponent<StoreItem_InAppPurchase> () != null) {
				StoreItem_InAppPurchase storeItem = storeItemInAppPurchaseUsedListParent.transform.GetChild (i).GetComponent<StoreItem_InAppPurchase> ();
				if (storeItem.isInUse == true) {
					storeItem.setUpInitials ();
					storeItemInAppPurchaseList.Add (storeItem);
					if (storeItem.isBought == true) {
						storeItem.setUpFunctionality ();
					}
				} else {
					log ("Developer deciced this store item is not in use: " + storeItem.ToString());
				}
			}
		}
	}
	//-------------------------------------------------------------------------

	//-------------------------------------------------------------------------
	public void setUpStoreItemFunctionalites() {
		// Reapplies the effect of every bought item in both lists without rebuilding them, working
		// on the lists as the set-up methods last built them.
		for (int i = 0; i < storeItemClassicList.Count; i++) {
			if (storeItemClassicList [i].isBought == true) {
				storeItemClassicList [i].setUpFunctionality ();
			}
		}
		for (int i = 0; i < storeItemInAppPurchaseList.Count; i++) {
			if (storeItemInAppPurchaseList [i].isBought == true) {
				storeItemInAppPurchaseList [i].setUpFunctionality ();
			}
		}
	}
	//-------------------------------------------------------------------------

	//-------------------------------------------------------------------------
	public StoreItem getStoreItemClassic(StoreData.Classic type) {
		// Returns the first match in list order, typed as the StoreItem base. Callers can read
		// isBought, but Classic-only members need a cast.
		StoreItem_Classic item = null;
		for (int i = 0; i < storeItemClassicList.Count; i++) {
			if (storeItemClassicList [i].type == type) {
				item = storeItemClassicList [i];
				break;
			}
		}
		if (item == null) {
			log ("NULL storeItem: " + type.ToString() + ". Please check store item list, add the store item to list");
		}
		return item;
	}

	public StoreItem_InAppPurchase getStoreItemInAppPurchase(StoreData.InAppPurchase type) {
		// Same first-match search as the classic lookup, typed as the in-app purchase class.
		StoreItem_InAppPurchase item = null;
		for (int i = 0; i < storeItemInAppPurchaseList.Count; i++) {
			if (storeItemInAppPurchaseList [i].type == type) {
				item = storeItemInAppPurchaseList [i];
				break;
			}
		}
		if (item == null) {
			log ("NULL storeItem: " + type.ToString() + ". Please check store item list, add the store item to list");
		}
		return item;
	}
	//-------------------------------------------------------------------------

	//-------------------------------------------------------------------------
	private void log(string info) {
		MasterDebug.log ("StoreManager: " + info);
	}
	//-------------------------------------------------------------------------
	#endregion
}
