// Stand-in for Edy's Vehicle Physics (namespace EVP): the engine's vehicle physics are not here. The
// start plays the physics' part by setting a car's heading and velocity; these classes keep only what
// the game's scripts read and call.
using UnityEngine;

namespace EVP
{
	public class VehicleController : MonoBehaviour
	{
		public float maxDriveSlip;
		public float tcRatio;
		public float steerInput;

		// The speed along the car's heading, negative while it backs up.
		public float speed
		{
			get
			{
				Vector3 velocity = base.GetComponent<Rigidbody>().velocity;
				Vector3 forward = base.transform.forward;
				return velocity.x * forward.x + velocity.y * forward.y + velocity.z * forward.z;
			}
		}

		public void ResetVehicle()
		{
			base.GetComponent<Rigidbody>().velocity = new Vector3(0f, 0f, 0f);
			this.steerInput = 0f;
		}
	}

	public class VehicleManager : MonoBehaviour
	{
		public VehicleController[] vehicles;
		public VehicleController m_currentVehicle;
		private int currentIndex;

		public void SelectVehicle(int index)
		{
			this.currentIndex = index;
			this.m_currentVehicle = this.vehicles[index];
			this.m_currentVehicle.enabled = true;
		}

		public void SelectNextVehicle()
		{
			this.SelectVehicle((this.currentIndex + 1) % this.vehicles.Length);
		}

		public void SelectPreviousVehicle()
		{
			this.SelectVehicle((this.currentIndex - 1 + this.vehicles.Length) % this.vehicles.Length);
		}

		public void DisableVehicle(VehicleController vehicle)
		{
			vehicle.enabled = false;
		}
	}

	public class VehicleStandardInput : MonoBehaviour
	{
		public bool m_doReset;
	}

	public class VehicleAudio : MonoBehaviour
	{
	}
}
