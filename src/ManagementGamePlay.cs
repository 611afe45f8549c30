/*
 * Registry of the gameplay managers: setUpInitials scans the direct children of managersParent,
 * sets up each one carrying a GamePlayManager and lists it, and resetManagers resets the listed
 * managers in that same child order, as startGame needs before each game.
 */
using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// Gameplay manager registry, filled from the children of managersParent.
/// </summary>
public class ManagementGamePlay : ManagementBase {

	#region VARIABLES
	public GameObject managersParent;
	public List<GamePlayManager> gamePlayManagersList;
	[Header("Game Play Managers")]
	public ParkManager parkManager;
	public DriftManager driftManager;
	public TimeManager timeManager;
	public VehicleInput vehicleInput;
	public DetectorManager detectorManager;
	#endregion

	#region METHODS
	//-------------------------------------------------------------------------
	public override void setUpInitials () {
		// A fresh list each time, so a second setup does not list a manager twice.
		gamePlayManagersList = new List<GamePlayManager> ();
		// Managers are set up in child order, then listed.
		for (int i = 0; i < managersParent.transform.childCount; i++) {
			GamePlayManager manager = managersParent.transform.GetChild (i).GetComponent<GamePlayManager> ();
			// Children without a GamePlayManager are skipped, neither set up nor later reset.
			if (manager != null) {
				manager.setUpInitials ();
				gamePlayManagersList.Add (manager);
			}
		}
	}
	//-------------------------------------------------------------------------

	//-------------------------------------------------------------------------
	public override void resetManagers() {
		for (int i = 0; i < gamePlayManagersList.Count; i++) {
			gamePlayManagersList[i].reset ();
		}
		log ("All gameplay managers are reset");
	}
	//-------------------------------------------------------------------------
	#endregion
}
