/*
 * Finds a social item by its type, returning the first match in socialItemList; with no match it
 * logs the type and returns null, so callers must check.
 */
using UnityEngine;

/// <summary>
/// Keeps the social items.
/// </summary>
public class SocialManager : GameManager {

	#region VARIABLES
	public SocialItem[] socialItemList;
	#endregion

	#region METHODS
	//-------------------------------------------------------------------------
	public SocialItem getSocialItem(SocialData.SocialItems type) {
		for (int i = 0; i < socialItemList.Length; i++) {
			if (socialItemList [i].socialItem == type) {
				return socialItemList [i];
			}
		}
		log ("NULL social item: " + type.ToString ());
		return null;
	}
	//-------------------------------------------------------------------------
	#endregion
}
