/*
 * Base of the managers: setUpInitials and reset are empty hooks that subclasses override, and log
 * prefixes each message with the runtime class name, so a TimeManager writes "TimeManager: ..."
 * lines.
 */
using UnityEngine;

/// <summary>
/// Base of every manager that ManagementGame lists.
/// </summary>
public class GameManager : MonoBehaviour {

	#region METHODS
	//-------------------------------------------------------------------------
	public virtual void setUpInitials() {
	}

	public virtual void reset() {
	}
	//-------------------------------------------------------------------------

	//-------------------------------------------------------------------------
	protected void log(string info) {
		MasterDebug.log (GetType ().Name + ": " + info);
	}
	//-------------------------------------------------------------------------
	#endregion
}
