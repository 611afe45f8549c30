/*
 * Base for vehicle controls that turns Start, OnEnable, OnDisable and Update into overridable
 * hooks, all empty here.
 */
using UnityEngine;

public class BtnVehicleControl : MonoBehaviour
{
	private void Start()
	{
		this.setUpInitials();
	}

	private void OnEnable()
	{
		this.setUpBeforeRun();
	}

	private void OnDisable()
	{
		this.resetContinue();
	}

	private void Update()
	{
		this.updateControl();
	}

	public virtual void setUpInitials()
	{
	}

	public virtual void setUpBeforeRun()
	{
	}

	protected virtual void resetContinue()
	{
	}

	protected virtual void updateControl()
	{
	}
}
