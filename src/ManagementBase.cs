/*
 * Base of the manager registries: setUpInitials and resetManagers are empty hooks that subclasses
 * override, and log prefixes each message with the runtime class name.
 */
using UnityEngine;

/// <summary>
/// Base of the manager registries.
/// </summary>
public class ManagementBase : MonoBehaviour {

	#region METHODS
	//-------------------------------------------------------------------------
	public virtual void setUpInitials() {
	}

	public virtual void resetManagers() {
	}
	//-------------------------------------------------------------------------

	//-------------------------------------------------------------------------
	protected void log(string info) {
		MasterDebug.log (GetType ().Name + ": " + info);
	}
	//-------------------------------------------------------------------------
	#endregion
}
