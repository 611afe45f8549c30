// Stand-in for the Unity engine: Component, Behaviour and MonoBehaviour. A component remembers the
// messages of its life (Awake, OnEnable, Start) that it has had, as the engine does.
namespace UnityEngine
{
	public class Component : Object
	{
		public GameObject gameObject;
		internal bool isAwake;
		internal bool isEnabledCalled;
		internal bool isStarted;

		public Transform transform
		{
			get { return this.gameObject.transform; }
		}

		public T GetComponent<T>() where T : class
		{
			return this.gameObject.GetComponent<T>();
		}
	}

	public class Behaviour : Component
	{
		public bool enabled = true;
	}

	public class MonoBehaviour : Behaviour
	{
	}
}
