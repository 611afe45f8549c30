/*
 * Resets the assigned scroll view's position each time this object is enabled.
 */
using UnityEngine;

public class UIGrid_Fix : MonoBehaviour
{
	public UIScrollView scroolView;

	private void OnEnable()
	{
		this.scroolView.ResetPosition();
	}
}
