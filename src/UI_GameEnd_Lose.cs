/*
 * Game-end panel for a loss that displays the given end-info text.
 */
using UnityEngine;

public class UI_GameEnd_Lose : UI_GameEnd
{
	public UILabel lblGameEnd;

	public void setValues(string gameEndInfo)
	{
		this.lblGameEnd.text = gameEndInfo;
	}
}
