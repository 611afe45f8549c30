// Stand-in for the Unity engine: Transform. Position and rotation are kept as set (no hierarchy of
// local spaces); the children keep their order, which is the hierarchy order.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public class Transform : Component
	{
		private readonly List<Transform> children = new List<Transform>();
		public Transform parent;
		public Vector3 position;
		public Quaternion rotation = Quaternion.Euler(0f, 0f, 0f);
		public Vector3 localScale = new Vector3(1f, 1f, 1f);

		public int childCount
		{
			get { return this.children.Count; }
		}

		public Vector3 eulerAngles
		{
			get { return this.rotation.eulerAngles; }
			set { this.rotation = Quaternion.Euler(value.x, value.y, value.z); }
		}

		public Vector3 forward
		{
			get
			{
				double pitch = this.rotation.eulerAngles.x * Math.PI / 180.0, yaw = this.rotation.eulerAngles.y * Math.PI / 180.0;
				return new Vector3((float)(Math.Sin(yaw) * Math.Cos(pitch)), (float)-Math.Sin(pitch), (float)(Math.Cos(yaw) * Math.Cos(pitch)));
			}
		}

		public Transform GetChild(int index)
		{
			return this.children[index];
		}

		public void SetParent(Transform newParent)
		{
			if (this.parent != null)
			{
				this.parent.children.Remove(this);
			}
			this.parent = newParent;
			if (newParent != null)
			{
				newParent.children.Add(this);
			}
		}
	}
}
