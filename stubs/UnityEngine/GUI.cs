// Stand-in for the Unity engine's immediate-mode GUI (UnityEngine 4.x): GUI, GUIStyle,
// GUIContent and Event. Controls drawn in a Repaint are recorded for the player to print.
using System.Collections.Generic;

namespace UnityEngine
{
	public enum EventType
	{
		MouseDown, MouseUp, KeyDown, KeyUp, ScrollWheel, Repaint, Used
	}

	public enum TextAnchor
	{
		UpperLeft, UpperCenter, UpperRight, MiddleLeft, MiddleCenter, MiddleRight, LowerLeft, LowerCenter, LowerRight
	}

	public sealed class Event
	{
		public static Event current;
		public EventType type;
		public KeyCode keyCode;

		public Event(EventType type)
		{
			this.type = type;
		}

		/// <summary>
		/// In GUI pixels, y from the top.
		/// </summary>
		public Vector2 mousePosition
		{
			// Always in whole-screen pixels here, while Unity gives Event.mousePosition relative
			// to the current group or scroll view, so the controls below shift their rects by
			// origin instead.
			get { return new Vector2(Input.mousePosition.x, Screen.height - Input.mousePosition.y); }
		}

		public void Use()
		{
			type = EventType.Used;
		}
	}

	public class GUIStyleState
	{
		public Texture2D background;
		public Color textColor;
	}

	public class GUIStyle
	{
		public GUIStyleState normal = new GUIStyleState();
		public GUIStyleState hover = new GUIStyleState();
		public int fontSize;
		public TextAnchor alignment;
		public Font font;
	}

	public class GUIContent
	{
		public string text;
		public string tooltip;

		public GUIContent(string text, string tooltip = "")
		{
			this.text = text;
			this.tooltip = tooltip;
		}
	}

	public static class GUI
	{
		/// <summary>
		/// One control drawn in the last Repaint, in screen pixels.
		/// </summary>
		internal sealed class Control
		{
			internal string kind;
			internal Rect rect;
			internal string text;
			internal string tooltip;
			internal Texture texture;
		}

		internal static readonly List<Control> controls = new List<Control>();
		private static readonly Stack<Vector2> origins = new Stack<Vector2>();
		private static Vector2 origin;
		private static Rect? focus;

		public static string tooltip = string.Empty;

		internal static void BeginCall()
		{
			origins.Clear();
			origin = new Vector2(0f, 0f);
			tooltip = string.Empty;
		}

		internal static void HandleEvent(Event current)
		{
			if (current.type == EventType.MouseDown)
			{
				UnityEngine.Input.leftButton = true;
			}
			else if (current.type == EventType.MouseUp)
			{
				UnityEngine.Input.leftButton = false;
			}
		}

		private static Rect Draw(string kind, Rect rect, GUIContent content, GUIStyle style, Texture texture)
		{
			Rect screenRect = new Rect(rect.x + origin.x, rect.y + origin.y, rect.width, rect.height);
			bool hovered = screenRect.Contains(Event.current.mousePosition);
			if (hovered && !string.IsNullOrEmpty(content.tooltip))
			{
				tooltip = content.tooltip;
			}
			if (Event.current.type == EventType.Repaint)
			{
				controls.Add(new Control
				{
					kind = kind,
					rect = screenRect,
					text = content.text,
					tooltip = content.tooltip,
					texture = texture ?? (style == null ? null : style.normal.background)
				});
			}
			return screenRect;
		}

		private static bool Clicked(Rect screenRect)
		{
			// Any MouseUp inside the rect counts as a click here, wherever the button went down;
			// Unity's Button also needs the MouseDown to have started on the same control.
			if (Event.current.type == EventType.MouseUp && screenRect.Contains(Event.current.mousePosition))
			{
				Event.current.Use();
				return true;
			}
			return false;
		}

		public static void Label(Rect position, string text)
		{
			Draw("Label", position, new GUIContent(text), null, null);
		}

		public static void Label(Rect position, string text, GUIStyle style)
		{
			Draw("Label", position, new GUIContent(text), style, null);
		}

		public static void Label(Rect position, Texture image)
		{
			Draw("Label", position, new GUIContent(string.Empty), null, image);
		}

		public static bool Button(Rect position, string text)
		{
			return Button(position, new GUIContent(text), null);
		}

		public static bool Button(Rect position, string text, GUIStyle style)
		{
			return Button(position, new GUIContent(text), style);
		}

		public static bool Button(Rect position, GUIContent content, GUIStyle style)
		{
			return Clicked(Draw("Button", position, content, style, null));
		}

		/// <summary>
		/// True while the left button is down inside it.
		/// </summary>
		public static bool RepeatButton(Rect position, string text, GUIStyle style)
		{
			Rect screenRect = Draw("RepeatButton", position, new GUIContent(text), style, null);
			return UnityEngine.Input.leftButton && Event.current.type != EventType.Used && screenRect.Contains(Event.current.mousePosition);
		}

		public static string TextField(Rect position, string text)
		{
			return TextField(position, text, null);
		}

		/// <summary>
		/// A click gives the field keyboard focus; typed text goes to the field that has it.
		/// </summary>
		public static string TextField(Rect position, string text, GUIStyle style)
		{
			Rect screenRect = new Rect(position.x + origin.x, position.y + origin.y, position.width, position.height);
			if (Event.current.type == EventType.MouseDown && screenRect.Contains(Event.current.mousePosition))
			{
				focus = screenRect;
			}
			// Typed text is only appended, with no cursor or key handling, so nothing is ever
			// deleted, unlike Unity's field, where Backspace removes characters.
			if (focus.Equals(screenRect) && UnityEngine.Input.typed.Length > 0)
			{
				text += UnityEngine.Input.typed;
				UnityEngine.Input.typed = string.Empty;
			}
			Draw("TextField", position, new GUIContent(text), style, null);
			return text;
		}

		public static void BeginGroup(Rect position)
		{
			BeginGroup(position, string.Empty, null);
		}

		public static void BeginGroup(Rect position, GUIStyle style)
		{
			BeginGroup(position, string.Empty, style);
		}

		public static void BeginGroup(Rect position, string text, GUIStyle style)
		{
			if (style != null)
			{
				Draw("Group", position, new GUIContent(text), style, null);
			}
			// Unlike Unity, the group does not clip: its controls are still recorded and still
			// take clicks outside its rect.
			origins.Push(origin);
			origin = new Vector2(origin.x + position.x, origin.y + position.y);
		}

		public static void EndGroup()
		{
			origin = origins.Pop();
		}

		/// <summary>
		/// Moves the origin so that viewRect's corner shows at position's corner, less the scroll,
		/// which stays within the content that does not fit.
		/// </summary>
		public static Vector2 BeginScrollView(Rect position, Vector2 scrollPosition, Rect viewRect)
		{
			// No scrollbars are drawn and the scroll wheel never moves the view in this stub,
			// unlike Unity's scroll view, which handles ScrollWheel itself.
			scrollPosition.x = Mathf.Clamp(scrollPosition.x, 0f, System.Math.Max(0f, viewRect.width - position.width));
			scrollPosition.y = Mathf.Clamp(scrollPosition.y, 0f, System.Math.Max(0f, viewRect.height - position.height));
			origins.Push(origin);
			origin = new Vector2(origin.x + position.x - viewRect.x - scrollPosition.x, origin.y + position.y - viewRect.y - scrollPosition.y);
			return scrollPosition;
		}

		public static void EndScrollView()
		{
			origin = origins.Pop();
		}
	}
}
