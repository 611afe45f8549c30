/*
 * Base of the UI parts: setActivePart shows or hides the part's object through NGUITools, and
 * subclasses add to it.
 */
using UnityEngine;

public class UI_Part : MonoBehaviour
{
	public virtual void setActivePart(bool active)
	{
		NGUITools.SetActive(base.gameObject, active);
	}
}
