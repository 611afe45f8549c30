/*
 * Game-end UI part, shown or hidden by toggling its main container.
 */
using UnityEngine;

public class UI_GameEnd : UI_Part
{
	public GameObject mainContainer;

	public override void setActivePart(bool active)
	{
		this.mainContainer.SetActive(active);
	}
}
