/*
 * Button that calls btnClickSuccessful while unlocked and btnClickNotSuccessful while locked.
 * Subclasses override these and setOtherLockConditionSettings.
 */
using UnityEngine;

public class ButtonLockable : ButtonManuel
{
	public UISprite spriceLock;
	/// <summary>
	/// Starts locked, so clicks go to btnClickNotSuccessful until setLockCondition(false) is
	/// called.
	/// </summary>
	public bool isLocked = true;

	public void setLockCondition(bool locked)
	{
		this.isLocked = locked;
		if (this.spriceLock != null)
		{
			NGUITools.SetActive(this.spriceLock.gameObject, locked);
		}
		this.setOtherLockConditionSettings(locked);
	}

	public override void btnClick()
	{
		if (!this.isLocked)
		{
			this.btnClickSuccessful();
		}
		else
		{
			this.btnClickNotSuccessful();
		}
	}

	public virtual void btnClickSuccessful()
	{
	}

	public virtual void btnClickNotSuccessful()
	{
	}

	public virtual void setOtherLockConditionSettings(bool locked)
	{
	}
}
