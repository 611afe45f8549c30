using UnityEngine;

public class UI_GamePlayPart : UI_Part
{
	public UI_GamePlays.Part uiGamePlayPartType;

	/// <summary>
	/// Each part sets its own type here, after this base has reset it.
	/// </summary>
	public virtual void setUp()
	{
		this.reset();
	}

	public virtual void updateUI()
	{
	}

	public virtual void reset()
	{
	}
}
