/*
 * Base button that turns NGUI's OnClick message into an overridable btnClick call.
 */
using UnityEngine;

public class ButtonManuel : MonoBehaviour
{
	private void OnClick()
	{
		this.btnClick();
	}

	public virtual void btnClick()
	{
	}
}
