using UnityEngine;

/// <summary>
/// Holds the shared enums used to configure detectors.
/// </summary>
public class Detectors : MonoBehaviour {

	#region VARIABLES
	/// <summary>
	/// The explicit numbers fix these values; changing them can alter values already stored for
	/// these fields.
	/// </summary>
	public enum DetectorType {
		NONE = 0,
		CRASH = 1,
		HARD_CRASH = 2,
		MONEY = 3,
		TAXI = 4,
		QUEST = 5,
		FALL = 6,
		NEAR_MISS = 7,
		PARK = 8
	};

	/// <summary>
	/// Level on which object will collide
	/// Layer collider
	/// Tag colider
	/// Any collider
	/// </summary>
	public enum CollisionLevel {
		NONE = 0,
		/// <summary>
		/// ANY accepts a match on either tag or layer.
		/// </summary>
		ANY = 1,
		TAG = 2,
		LAYER = 3
	};

	public enum CollisionType {
		NONE = 0,
		ANY = 1,
		COLLISION_ENTER = 2,
		TRIGGER_ENTER = 3,
		TRIGGER_EXIT = 4
	}

	public enum CollisionAction {
		NONE = 0,
		HIDE_OBJECT = 1,
		ANIMATE_HIDE_OBJECT = 2
	}
	#endregion
}
