using UnityEngine;

/// <summary>
/// The start of the game: sets up the game managers, then the gameplay managers.
/// </summary>
public class Management : MonoBehaviour {

	#region VARIABLES
	public static Management Instance;
	public ManagementGame game;
	public ManagementGamePlay gamePlay;
	#endregion

	#region METHODS
	//-------------------------------------------------------------------------
	void Awake() {
		Instance = this;
		game.setUpInitials ();
		gamePlay.setUpInitials ();
	}
	//-------------------------------------------------------------------------
	#endregion
}
