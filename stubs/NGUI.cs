// Stand-in for the NGUI UI kit: the widgets and event lists that the game's scripts use.
using System.Collections.Generic;
using UnityEngine;

public class EventDelegate
{
	public delegate void Callback();

	private readonly Callback callback;

	public EventDelegate(Callback callback) { this.callback = callback; }

	// The list then holds that callback alone.
	public static void Set(List<EventDelegate> list, Callback callback)
	{
		list.Clear();
		list.Add(new EventDelegate(callback));
	}

	public void Execute() { callback(); }
}

public class UIButtonColor : MonoBehaviour
{
	public enum State { Normal, Hover, Pressed, Disabled }

	public State state = State.Normal;
}

public class UIButton : UIButtonColor
{
	public List<EventDelegate> onClick = new List<EventDelegate>();
	public string normalSprite;
	public string pressedSprite;
	public string hoverSprite;

	// The touch's message: the callbacks run only while the button is enabled.
	void OnClick()
	{
		if (!enabled) return;
		foreach (EventDelegate del in onClick.ToArray()) del.Execute();
	}
}

public class UILabel : MonoBehaviour
{
	public string text = string.Empty;
	public Color color;
}

public class UITexture : MonoBehaviour
{
	public Texture mainTexture;
}

public class UIPanel : MonoBehaviour { }
