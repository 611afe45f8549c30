/*
 * Icon for one parking sensor, with a colliding sprite and a not-colliding sprite. useSensor shows
 * the not-colliding sprite. setColliding swaps sprites only when the state differs from
 * lastTimeCollided. reset hides both sprites until useSensor is called again.
 */
using UnityEngine;

public class UI_Sensor : MonoBehaviour
{
	public ParkSensor.Sensor parkSensor;
	public UISprite spriteNotColliding;
	public UISprite spriteColliding;
	public bool lastTimeCollided;

	public void useSensor()
	{
		NGUITools.SetActive(this.spriteColliding.gameObject, false);
		NGUITools.SetActive(this.spriteNotColliding.gameObject, true);
		this.lastTimeCollided = false;
	}

	public void setColliding(bool colliding)
	{
		if (colliding)
		{
			// Repeated calls with the same state do no NGUI work.
			if (!this.lastTimeCollided)
			{
				NGUITools.SetActive(this.spriteColliding.gameObject, true);
				NGUITools.SetActive(this.spriteNotColliding.gameObject, false);
				this.lastTimeCollided = true;
			}
		}
		else if (this.lastTimeCollided)
		{
			NGUITools.SetActive(this.spriteColliding.gameObject, false);
			NGUITools.SetActive(this.spriteNotColliding.gameObject, true);
			this.lastTimeCollided = false;
		}
	}

	public void reset()
	{
		NGUITools.SetActive(this.spriteColliding.gameObject, false);
		NGUITools.SetActive(this.spriteNotColliding.gameObject, false);
		this.lastTimeCollided = false;
	}
}
