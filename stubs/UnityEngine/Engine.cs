// Stand-in for the Unity engine: time, physics bodies and contacts, layers, the camera, the inspector's
// Header attribute, the log and the phone's browser. Only the members that the game and the start call.
using System;

namespace UnityEngine
{
	public static class Time
	{
		public static float timeScale = 1f;
		/// <summary>
		/// Set by the start each frame.
		/// </summary>
		public static float unscaledDeltaTime;

		public static float deltaTime
		{
			get { return unscaledDeltaTime * timeScale; }
		}
	}

	public class Rigidbody : Component
	{
		public Vector3 velocity;
	}

	public class Collider : Component
	{
	}

	public class Collision
	{
		public readonly GameObject gameObject;

		public Collision(GameObject gameObject)
		{
			this.gameObject = gameObject;
		}
	}

	public struct LayerMask
	{
		public int value;

		public static implicit operator int(LayerMask mask)
		{
			return mask.value;
		}

		public static implicit operator LayerMask(int value)
		{
			return new LayerMask { value = value };
		}

		public override string ToString()
		{
			return this.value.ToString();
		}
	}

	/// <summary>
	/// A pixel-for-unit UI camera: a world point is its own screen point.
	/// </summary>
	public class Camera : Behaviour
	{
		public Vector3 WorldToScreenPoint(Vector3 position)
		{
			return position;
		}
	}

	[AttributeUsage(AttributeTargets.Field)]
	public class HeaderAttribute : Attribute
	{
		public readonly string header;

		public HeaderAttribute(string header)
		{
			this.header = header;
		}
	}

	public static class Debug
	{
		public static void Log(object message)
		{
			Console.WriteLine(message);
		}
	}

	public static class Application
	{
		/// <summary>
		/// The phone's browser is not here: the address is written out.
		/// </summary>
		public static void OpenURL(string url)
		{
			Console.WriteLine("Open URL: " + url);
		}
	}
}
