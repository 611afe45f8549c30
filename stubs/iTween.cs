// Stand-in for iTween, the tweening library: animation is drawing, which is not done here, so a
// tween is only written to the log.
using UnityEngine;

public class iTween : MonoBehaviour
{
	public static void Stop(GameObject target)
	{
	}

	public static void PunchScale(GameObject target, Vector3 amount, float time)
	{
		Debug.Log("iTween: punch scale " + target.name + " by " + amount + " for " + time + "s");
	}
}
