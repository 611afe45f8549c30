// The engine's part: runs frames and passes on touches and collisions, from commands read on
// standard input, one a line.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Reflection;
using UnityEngine;

public class Program
{
	public static void Main()
	{
		// Commands runs the first frame in its constructor, so the scene must be fully built
		// before it is passed in.
		Commands commands = new Commands(new Scene());
		string line;
		// ReadLine gives null only at end of input, which is the loop's only exit.
		while ((line = Console.ReadLine()) != null)
		{
			commands.run(line);
		}
	}
}

public class Commands
{
	/// <summary>
	/// Every frame advances by this fixed step, so 30 frames make one second of game time.
	/// </summary>
	public const float FRAME_TIME = 1f / 30f;
	/// <summary>
	/// A usage's word count fixes how many words a line needs, and a PATH word in it makes execute
	/// resolve the second word to an object first.
	/// </summary>
	private static readonly Dictionary<string, string> usages = new Dictionary<string, string>
	{
		{ "click", "click PATH" }, { "press", "press PATH X Y" }, { "drag", "drag PATH X Y" }, { "release", "release PATH" },
		{ "choose", "choose PATH VALUE" }, { "slide", "slide PATH VALUE" }, { "heading", "heading DEGREES" }, { "velocity", "velocity X Z" },
		{ "hit", "hit PATH" }, { "enter", "enter PATH" }, { "exit", "exit PATH" }, { "resize", "resize" }, { "wait", "wait SECONDS" },
		{ "show", "show" }, { "inspect", "inspect PATH" }
	};
	public readonly Scene scene;

	/// <summary>
	/// Runs the first frame, in which the game's objects start.
	/// </summary>
	public Commands(Scene scene)
	{
		this.scene = scene;
		this.runFrame();
	}

	public void runFrame()
	{
		Time.unscaledDeltaTime = FRAME_TIME;
		this.scene.root.BroadcastMessage("Update");
	}

	public void run(string line)
	{
		// Only spaces split words and runs of them count as one, so extra spaces are harmless but
		// tabs stay inside a word.
		string[] words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
		if (words.Length == 0 || words[0].StartsWith("#"))
		{
			return;
		}
		// The echo comes before any check, so even an unknown or malformed command appears in the
		// transcript.
		Console.WriteLine("> " + line.Trim());
		if (!usages.TryGetValue(words[0], out string usage))
		{
			Console.WriteLine("Unknown command: " + words[0] + ". Commands: " + string.Join(", ", usages.Keys));
			return;
		}
		// The count must match exactly: "wait" or "wait 1 2" prints the usage and runs nothing.
		if (words.Length != usage.Split(' ').Length)
		{
			Console.WriteLine("Usage: " + usage);
			return;
		}
		// A failing command, such as a bad number or a missing component, prints one Error line
		// and later lines still run.
		try
		{
			this.execute(words);
		}
		catch (Exception e)
		{
			Console.WriteLine("Error: " + e.GetType().Name + ": " + e.Message);
		}
	}

	private void execute(string[] words)
	{
		GameObject target = null;
		if (usages[words[0]].Contains("PATH"))
		{
			target = this.scene.find(words[1]);
			if (target == null || !target.activeInHierarchy)
			{
				Console.WriteLine((target == null ? "No object at " : "Not active: ") + words[1]);
				return;
			}
		}
		// The selected vehicle is read for every command, though only heading, velocity, hit,
		// enter and exit use it.
		EVP.VehicleController car = Management.Instance.game.vehicleManagerAdapter.selectedVehicle;
		switch (words[0])
		{
		case "click":
			target.SendMessage("OnClick");
			break;
		case "press":
			UICamera.lastTouchPosition = new Vector2(number(words[2]), number(words[3]));
			target.SendMessage("OnPress", true);
			break;
		case "drag":
			// Drag sends the move since the previous press or drag: press at 100 100, then drag to
			// 130 90, sends (30, -10).
			Vector2 lastTouch = UICamera.lastTouchPosition;
			UICamera.lastTouchPosition = new Vector2(number(words[2]), number(words[3]));
			target.SendMessage("OnDrag", UICamera.lastTouchPosition - lastTouch);
			break;
		case "release":
			target.SendMessage("OnPress", false);
			break;
		case "choose":
			component<UIPopupList>(target).value = words[2];
			break;
		case "slide":
			component<UISlider>(target).value = number(words[2]);
			break;
		case "heading":
			// Replaces the whole rotation with a turn about the vertical axis.
			car.transform.eulerAngles = new Vector3(0f, number(words[1]), 0f);
			break;
		case "velocity":
			// Sets only x and z, zeroing any vertical speed.
			car.GetComponent<Rigidbody>().velocity = new Vector3(number(words[1]), 0f, number(words[2]));
			break;
		case "hit":
			car.gameObject.SendMessage("OnCollisionEnter", new Collision(target));
			break;
		case "enter":
			car.gameObject.SendMessage("OnTriggerEnter", component<Collider>(target));
			break;
		case "exit":
			car.gameObject.SendMessage("OnTriggerExit", component<Collider>(target));
			break;
		case "resize":
			if (UICamera.onScreenResize != null)
			{
				UICamera.onScreenResize();
			}
			break;
		case "wait":
			// Seconds become a rounded frame count: wait 1 runs 30 frames, wait 0.1 runs 3, and
			// zero, negative or very short waits run none.
			for (int frames = (int)Math.Round(number(words[1]) / FRAME_TIME); frames > 0; frames--)
			{
				this.runFrame();
			}
			break;
		case "show":
			show(this.scene.find("UI"), "UI");
			break;
		case "inspect":
			inspect(target);
			break;
		}
	}

	private static float number(string word)
	{
		return float.Parse(word, CultureInfo.InvariantCulture);
	}

	private static T component<T>(GameObject target) where T : Component
	{
		T found = target.GetComponent<T>();
		if (found == null)
		{
			throw new ArgumentException(target.name + " has no " + typeof(T).Name);
		}
		return found;
	}

	//-------------------------------------------------------------------------
	private static void show(GameObject go, string path)
	{
		// An inactive object is skipped with its whole subtree, so hidden menus and parts never
		// print.
		if (!go.activeInHierarchy)
		{
			return;
		}
		UILabel label = go.GetComponent<UILabel>();
		Console.WriteLine(label == null ? path : path + ": \"" + label.text + "\"");
		for (int i = 0; i < go.transform.childCount; i++)
		{
			GameObject next = go.transform.GetChild(i).gameObject;
			show(next, path + "/" + next.name);
		}
	}

	/// <summary>
	/// The public fields and properties of each component, and one level into plain data objects.
	/// </summary>
	private static void inspect(GameObject go)
	{
		foreach (Component component in go.GetComponents<Component>())
		{
			Console.WriteLine(component.GetType().Name);
			// Climbs from the component's own type through its bases and stops before
			// MonoBehaviour or Component; DeclaredOnly makes each level print only its own
			// members, so none repeats.
			for (Type type = component.GetType(); type != typeof(MonoBehaviour) && type != typeof(Component); type = type.BaseType)
			{
				foreach (MemberInfo member in type.GetMembers(BindingFlags.Instance | BindingFlags.Public | BindingFlags.DeclaredOnly))
				{
					if (member is FieldInfo field)
					{
						Console.WriteLine("  " + field.Name + " = " + format(field.GetValue(component), true));
					}
					else if (member is PropertyInfo property && property.GetIndexParameters().Length == 0)
					{
						Console.WriteLine("  " + property.Name + " = " + format(property.GetValue(component), true));
					}
				}
			}
		}
	}

	private static string format(object value, bool isOpened)
	{
		if (value == null)
		{
			return "null";
		}
		// String is tested before IEnumerable, or text would print as a list of characters.
		if (value is string || value is UnityEngine.Object || value.GetType().IsValueType || value is Delegate)
		{
			return string.Format(CultureInfo.InvariantCulture, "{0}", value);
		}
		if (value is IEnumerable items)
		{
			List<string> texts = new List<string>();
			foreach (object item in items)
			{
				texts.Add(format(item, isOpened));
			}
			return "[" + string.Join(", ", texts) + "]";
		}
		// Below the first level a plain object prints only its type name, so inspect goes one
		// level deep.
		if (!isOpened)
		{
			return value.GetType().Name;
		}
		List<string> fields = new List<string>();
		foreach (FieldInfo field in value.GetType().GetFields(BindingFlags.Instance | BindingFlags.Public))
		{
			fields.Add(field.Name + " = " + format(field.GetValue(value), false));
		}
		return "{ " + string.Join(", ", fields) + " }";
	}
}
