// Stand-in for NGUI, the game's interface library: widgets, labels, sprites and buttons, with the
// members that the game's scripts call. Drawing is not done.
using UnityEngine;

public class UIWidget : MonoBehaviour
{
	public Vector3 worldCenter
	{
		get { return base.transform.position; }
	}
}

public class UILabel : UIWidget
{
	public string text = "";
}

public class UISprite : UIWidget
{
}

public class UIButton : MonoBehaviour
{
}

public class UIScrollView : MonoBehaviour
{
	/// <summary>
	/// Puts the scrolled content back at its start.
	/// </summary>
	public void ResetPosition()
	{
		base.transform.position = new Vector3(0f, 0f, 0f);
	}
}

public static class NGUITools
{
	public static void SetActive(GameObject go, bool state)
	{
		go.SetActive(state);
	}
}

public class UICamera : MonoBehaviour
{
	public delegate void OnScreenResize();

	/// <summary>
	/// Run when the screen changes size; the start runs it for its resize command.
	/// </summary>
	public static UICamera.OnScreenResize onScreenResize;
	/// <summary>
	/// Where the last touch was, in screen points; the start sets it for each touch.
	/// </summary>
	public static Vector2 lastTouchPosition;
}
