// Stand-in for Unity's immediate-mode GUI. Nothing is drawn: each Label, Box and Button is recorded
// (kind, rect, text, skin, text alpha) for the host to print, and a Button is true when this
// frame's tap falls inside its rect (GUI coordinates: pixels from the top left).
namespace UnityEngine
{
	public enum TextAnchor { UpperLeft, UpperCenter, UpperRight, MiddleLeft, MiddleCenter, MiddleRight, LowerLeft, LowerCenter, LowerRight }

	public sealed class GUIStyleState
	{
		public Color textColor = Color.white;
	}

	public sealed class GUIStyle
	{
		public int fontSize;
		public TextAnchor alignment;
		public GUIStyleState normal = new GUIStyleState();
	}

	public sealed class GUISkin : Object
	{
		public GUIStyle label = new GUIStyle();
		public GUIStyle box = new GUIStyle();
	}

	public static class GUI
	{
		public static GUISkin skin = new GUISkin();

		static void Record(string kind, Rect rect, string text, GUIStyle style)
		{
			Player.Gui.Add(new GuiRecord { kind = kind, rect = rect, text = text, skin = skin.name, alpha = style.normal.textColor.a });
		}

		public static void Label(Rect position, string text) { Record("label", position, text, skin.label); }
		public static void Box(Rect position, string text) { Record("box", position, text, skin.box); }

		public static bool Button(Rect position, string text)
		{
			Record("button", position, text, skin.label);
			Vector2? tap = Input.TapPosition;
			return tap.HasValue && position.Contains(new Vector2(tap.Value.x, Screen.height - tap.Value.y));
		}
	}
}
