/*
 * Top-level game management. setUpInitials rebuilds gameManagersList by walking the direct
 * children of managersParent, calling setUpInitials on each child that has a GameManager component
 * and adding it in child order. resetManagers later calls reset on each listed manager in that
 * same order. The named manager fields are not filled by this code.
 */
using UnityEngine;
using System.Collections.Generic;

public class ManagementGame : ManagementBase {
	
	#region VARIABLES
	public GameObject managersParent;
	public List<GameManager> gameManagersList;
	[Header("Game Managers")]
	public LevelManager levelManager;
	public GameStartManager gameStartManager;
	public GamePlayModeManager gamePlayModeManager;
	public GarageManager garageManager;
	public PurchaseManager purchaseManager;
	public RewardManager rewardManager;
	public StoreManager storeManager;
	public SoundManager soundManager;
	public VehicleManagerAdapter vehicleManagerAdapter;
	public CameraManager cameraManager;
	public DailyGiftManager dailyGiftManager;
	public SocialManager socialManager;
	public DevelopmentManager developmentManager;
	public PerformanceManager performanceManager;
	#endregion

	#region METHODS
	//-------------------------------------------------------------------------
	public override void setUpInitials () {
		// A fresh list on each call keeps entries from doubling if setUpInitials runs twice,
		// though every manager's own setUpInitials then runs again.
		gameManagersList = new List<GameManager> ();
		fetchAndSetOjects ();
	}

	/// <summary>
	/// Gets and sets ojects of managers game's object, adds every manager to the managers list
	/// </summary>
	private void fetchAndSetOjects() {
		// Only direct children are searched. A child without a GameManager is skipped, and each
		// manager is set up before it is added.
		for (int i = 0; i < managersParent.transform.childCount; i++) {
			if (managersParent.transform.GetChild (i).GetComponent<GameManager>() != null) {
				GameManager manager = managersParent.transform.GetChild (i).GetComponent<GameManager>();
				manager.setUpInitials ();
				gameManagersList.Add (manager);
			}
		}
	}
	//-------------------------------------------------------------------------

	//-------------------------------------------------------------------------
	public override void resetManagers() {
		for (int i = 0; i < gameManagersList.Count; i++) {
			gameManagersList[i].reset ();
		}
		log ("All managers are stopped and reset");
	}
	//-------------------------------------------------------------------------
	#endregion
}
