// Stand-in for the Unity engine's immediate-mode GUI: each call is recorded for the frame, and a
// button reports the click the host queued for its content.
namespace UnityEngine
{
	public static class GUI
	{
		public static int depth;
		public static Color color = Color.white;
		public static Color backgroundColor = Color.white;
		public static GUISkin skin = new GUISkin();
		/// <summary>The RotateAroundPivot angle in force; each script's OnGUI starts at 0.</summary>
		internal static float angle;

		public static void Box(Rect position, Texture image) => Draw("Box", position, image?.name);

		public static void Box(Rect position, string text) => Draw("Box", position, text);

		public static void DrawTexture(Rect position, Texture image) => Draw("DrawTexture", position, image?.name);

		/// <summary>True for the first button of the frame whose content matches the queued click.</summary>
		public static bool Button(Rect position, Texture image)
		{
			Draw("Button", position, image?.name);
			if (Engine.click == null || Engine.click != image?.name) return false;
			Engine.click = null;
			return true;
		}

		static void Draw(string kind, Rect position, string content) => Engine.gui.Add(new GuiItem(kind, position, content, angle));
	}

	public static class GUIUtility
	{
		public static void RotateAroundPivot(float angle, Vector2 pivotPoint) => GUI.angle += angle;
	}

	public sealed class GUISkin
	{
		public GUIStyle box = new GUIStyle();
		public GUIStyle button = new GUIStyle();
	}

	public sealed class GUIStyle
	{
		public Font font;
		public int fontSize;
		public FontStyle fontStyle;
		public TextAnchor alignment;
		public bool stretchWidth;
		public bool stretchHeight;
		public Vector2 contentOffset;
		public RectOffset padding = new RectOffset();
	}

	public sealed class RectOffset
	{
		public int left, right, top, bottom;
	}

	/// <summary>The GUI event being handled: the engine's one OnGUI pass a frame is its repaint.</summary>
	public sealed class Event
	{
		public static Event current = new Event();
		public EventType type = EventType.Repaint;
	}

	public enum EventType { Repaint }

	public enum TextAnchor { UpperLeft, UpperCenter, MiddleCenter }

	public enum FontStyle { Normal, Bold }
}
