// Stand-in of the Unity engine's immediate-mode GUI, not the engine: it draws nothing, it records each control drawn
// in a frame (its kind, rect and text) in GUI.drawn, and a button is pressed in the frame in which the host clicked it.
using System;
using System.Collections.Generic;

namespace UnityEngine {

	public class GUISkin {}

	public class GUILayoutOption {}

	public class GUIContent {
		public static readonly GUIContent none = new GUIContent("");
		public string text;

		public GUIContent(string text) { this.text = text; }
	}

	public class GUIStyle {
		// The height of the text wrapped at that width, with characters 7 pixels wide and lines 16 pixels high.
		public float CalcHeight(GUIContent content, float width) {
			int perLine = Math.Max(1, (int)(width / 7));
			return Math.Max(1, (content.text.Length + perLine - 1) / perLine) * 16;
		}
	}

	public static class GUI {
		public static GUISkin skin;
		public static readonly List<string> drawn = new List<string>();
		internal static string clicked;

		internal static void Draw(string kind, Rect position, string text) { drawn.Add(kind + " " + position + " " + text); }

		public static void Box(Rect position, GUIContent content) { Draw("Box", position, content.text); }

		public static void Label(Rect position, string text) { Draw("Label", position, text); }

		public static string TextField(Rect position, string text) {
			Draw("TextField", position, text);
			return text;
		}

		public static string TextArea(Rect position, string text) {
			Draw("TextArea", position, text);
			return text;
		}

		public static bool Button(Rect position, string text) {
			Draw("Button", position, text);
			return text == clicked;
		}
	}

	// A layout control is recorded with the rect of the area it stands in.
	public static class GUILayout {
		static readonly Stack<Rect> areas = new Stack<Rect>();

		public static void BeginArea(Rect screenRect) { areas.Push(screenRect); }

		public static void EndArea() { areas.Pop(); }

		public static Vector2 BeginScrollView(Vector2 scrollPosition, params GUILayoutOption[] options) { return scrollPosition; }

		public static void EndScrollView() {}

		public static string TextArea(string text, params GUILayoutOption[] options) {
			GUI.Draw("TextArea", areas.Peek(), text);
			return text;
		}

		public static GUILayoutOption Width(float width) { return new GUILayoutOption(); }

		public static GUILayoutOption Height(float height) { return new GUILayoutOption(); }
	}
}
