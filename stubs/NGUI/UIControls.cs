// Stand-in for NGUI, the game's interface library: the controls that hold a value (progress bars,
// sliders, popup lists) and the event delegates run when their value changes.
using System.Collections.Generic;
using UnityEngine;

public class EventDelegate
{
	public delegate void Callback();

	private readonly EventDelegate.Callback callback;

	public EventDelegate(EventDelegate.Callback callback)
	{
		this.callback = callback;
	}

	public static void Add(List<EventDelegate> list, EventDelegate.Callback callback)
	{
		list.Add(new EventDelegate(callback));
	}

	public static void Execute(List<EventDelegate> list)
	{
		for (int i = 0; i < list.Count; i++)
		{
			list[i].callback();
		}
	}
}

public class UIProgressBar : MonoBehaviour
{
	public List<EventDelegate> onChange = new List<EventDelegate>();
	private float currentValue;

	public float value
	{
		get { return this.currentValue; }
		set
		{
			if (this.currentValue != value)
			{
				this.currentValue = value;
				EventDelegate.Execute(this.onChange);
			}
		}
	}
}

public class UISlider : UIProgressBar
{
}

public class UIPopupList : MonoBehaviour
{
	public List<EventDelegate> onChange = new List<EventDelegate>();
	private string currentValue;

	public string value
	{
		get { return this.currentValue; }
		set
		{
			if (this.currentValue != value)
			{
				this.currentValue = value;
				EventDelegate.Execute(this.onChange);
			}
		}
	}
}
