// Stand-in for the Unity engine: GameObject, with the engine's message rules. Messages reach only
// objects active in the hierarchy; a message method is found by name on the component's class or any
// base class, whatever its access. A component gets Awake (once) then OnEnable when it becomes active
// in the hierarchy, OnDisable when it stops being so, and Start once when the first Update message
// reaches its object.
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Runtime.ExceptionServices;

namespace UnityEngine
{
	public class GameObject : Object
	{
		private static readonly Dictionary<string, MethodInfo> methods = new Dictionary<string, MethodInfo>();
		private readonly List<Component> components = new List<Component>();
		public string tag = "Untagged";
		public int layer;
		public bool activeSelf { get; private set; } = true;
		public readonly Transform transform;

		public GameObject(string name)
		{
			this.name = name;
			this.transform = new Transform();
			this.transform.name = name;
			this.transform.gameObject = this;
			this.components.Add(this.transform);
		}

		public GameObject gameObject
		{
			get { return this; }
		}

		public bool activeInHierarchy
		{
			get { return this.activeSelf && (this.transform.parent == null || this.transform.parent.gameObject.activeInHierarchy); }
		}

		public T AddComponent<T>() where T : Component, new()
		{
			T component = new T();
			component.name = this.name;
			component.gameObject = this;
			this.components.Add(component);
			if (this.activeInHierarchy)
			{
				wake(component);
			}
			return component;
		}

		public T GetComponent<T>() where T : class
		{
			T[] found = this.GetComponents<T>();
			return found.Length == 0 ? null : found[0];
		}

		public T[] GetComponents<T>() where T : class
		{
			List<T> found = new List<T>();
			for (int i = 0; i < this.components.Count; i++)
			{
				if (this.components[i] is T component)
				{
					found.Add(component);
				}
			}
			return found.ToArray();
		}

		public void SetActive(bool value)
		{
			bool wasActive = this.activeInHierarchy;
			this.activeSelf = value;
			if (!wasActive && this.activeInHierarchy)
			{
				this.activate();
			}
			else if (wasActive && !this.activeInHierarchy)
			{
				this.deactivate();
			}
		}

		/// <summary>
		/// A component without the named method is skipped in silence here, while Unity's
		/// SendMessage by default logs an error when no component of the object has that method.
		/// </summary>
		public void SendMessage(string methodName, object value = null)
		{
			if (!this.activeInHierarchy)
			{
				return;
			}
			foreach (Component component in this.components.ToArray())
			{
				// Start runs here only when an Update message arrives, just before that Update and
				// whatever the enabled flag is. Unity calls Start once before the first Update of
				// each enabled script, with no message needed.
				if (methodName == "Update" && !component.isStarted)
				{
					component.isStarted = true;
					invoke(component, "Start", null);
				}
				invoke(component, methodName, value);
			}
		}

		public void BroadcastMessage(string methodName, object value = null)
		{
			if (!this.activeInHierarchy)
			{
				return;
			}
			this.SendMessage(methodName, value);
			for (int i = 0; i < this.transform.childCount; i++)
			{
				this.transform.GetChild(i).gameObject.BroadcastMessage(methodName, value);
			}
		}

		private void activate()
		{
			if (!this.activeInHierarchy)
			{
				return;
			}
			foreach (Component component in this.components.ToArray())
			{
				wake(component);
			}
			for (int i = 0; i < this.transform.childCount; i++)
			{
				this.transform.GetChild(i).gameObject.activate();
			}
		}

		private void deactivate()
		{
			foreach (Component component in this.components.ToArray())
			{
				if (component.isEnabledCalled)
				{
					component.isEnabledCalled = false;
					invoke(component, "OnDisable", null);
				}
			}
			for (int i = 0; i < this.transform.childCount; i++)
			{
				this.transform.GetChild(i).gameObject.deactivate();
			}
		}

		private static void wake(Component component)
		{
			if (!component.isAwake)
			{
				component.isAwake = true;
				invoke(component, "Awake", null);
			}
			if (!component.isEnabledCalled && component.gameObject.activeInHierarchy)
			{
				component.isEnabledCalled = true;
				invoke(component, "OnEnable", null);
			}
		}

		private static void invoke(Component component, string methodName, object value)
		{
			MethodInfo method = findMethod(component.GetType(), methodName);
			if (method == null)
			{
				return;
			}
			try
			{
				method.Invoke(component, method.GetParameters().Length == 0 ? null : new object[] { value });
			}
			catch (TargetInvocationException e)
			{
				ExceptionDispatchInfo.Capture(e.InnerException).Throw();
			}
		}

		private static MethodInfo findMethod(Type type, string methodName)
		{
			string key = type.FullName + "." + methodName;
			if (!methods.TryGetValue(key, out MethodInfo method))
			{
				for (Type t = type; t != null && method == null; t = t.BaseType)
				{
					foreach (MethodInfo candidate in t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
					{
						if (candidate.Name == methodName && candidate.GetParameters().Length <= 1)
						{
							method = candidate;
							break;
						}
					}
				}
				methods[key] = method;
			}
			return method;
		}
	}
}
