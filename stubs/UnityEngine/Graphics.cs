// Stand-in for the Unity engine's textures, materials, GL and immediate-mode GUI: nothing is drawn.
// Each GUI control prints one line of what it is and where (x, y, width, height from the top left),
// and a button or other control answers the frame's click when the click falls inside it.
using System;

namespace UnityEngine
{
	public class Texture : Object
	{
		public int width;

		public int height;
	}

	public class Texture2D : Texture
	{
		public Texture2D(int width, int height)
		{
			this.width = width;
			this.height = height;
		}
	}

	public class Material : Object
	{
		public int passCount = 1;

		public bool SetPass(int pass)
		{
			return true;
		}
	}

	public class GUISkin : Object
	{
	}

	public struct Color
	{
		public float r, g, b, a;

		public Color(float r, float g, float b)
		{
			this.r = r;
			this.g = g;
			this.b = b;
			a = 1f;
		}

		public static Color red => new Color(1f, 0f, 0f);

		public static Color green => new Color(0f, 1f, 0f);

		public static Color yellow => new Color(1f, 0.92f, 0.016f);
	}

	public struct Rect
	{
		public float x, y, width, height;

		public Rect(float x, float y, float width, float height)
		{
			this.x = x;
			this.y = y;
			this.width = width;
			this.height = height;
		}

		public override string ToString()
		{
			return $"({x}, {y}, {width}, {height})";
		}
	}

	public static class GL
	{
		public const int LINES = 1;

		public static void PushMatrix()
		{
		}

		public static void PopMatrix()
		{
		}

		public static void LoadPixelMatrix()
		{
		}

		public static void Begin(int mode)
		{
		}

		public static void Vertex3(float x, float y, float z)
		{
		}

		public static void End()
		{
		}
	}

	public static class GUI
	{
		public static GUISkin skin;

		public static Color color;

		/// <summary>The frame's click, set by the host; the first control that it falls inside uses it up.</summary>
		public static (float x, float y)? click;

		internal static void Print(string what, string text, Rect position)
		{
			Console.WriteLine(what + " " + text + " " + position);
		}

		/// <summary>Prints the control; on a click inside it, uses the click up and gives where it fell, 0 to 1 across.</summary>
		internal static float? Hit(string what, string text, Rect position)
		{
			Print(what, text, position);
			if (click is (float x, float y) && x >= position.x && x < position.x + position.width && y >= position.y && y < position.y + position.height)
			{
				click = null;
				return (x - position.x) / position.width;
			}
			return null;
		}

		public static void Label(Rect position, string text)
		{
			Print("Label", text, position);
		}

		public static void DrawTexture(Rect position, Texture image)
		{
			Print("DrawTexture", image.name, position);
		}

		public static bool Button(Rect position, Texture image, string text)
		{
			return Hit("Button", image.name, position) != null;
		}
	}

	public static class GUILayout
	{
		private const float rowHeight = 30f, cellWidth = 100f;

		private static Rect area, next;

		private static bool horizontal;

		private static Rect Next()
		{
			Rect r = next;
			if (horizontal)
			{
				next.x += cellWidth;
			}
			else
			{
				next.y += rowHeight;
			}
			return r;
		}

		public static void BeginArea(Rect screenRect)
		{
			area = screenRect;
			next = new Rect(area.x, area.y, area.width, rowHeight);
		}

		public static void EndArea()
		{
		}

		public static void BeginHorizontal()
		{
			horizontal = true;
			next.width = cellWidth;
		}

		public static void EndHorizontal()
		{
			horizontal = false;
			next = new Rect(area.x, next.y + rowHeight, area.width, rowHeight);
		}

		public static void Label(string text)
		{
			GUI.Print("Label", text.Replace("\n", "\\n"), Next());
		}

		public static bool Button(string text)
		{
			return GUI.Hit("Button", text, Next()) != null;
		}

		public static int Toolbar(int selected, string[] texts)
		{
			return GUI.Hit("Toolbar", string.Join("|", texts), Next()) is float at ? (int)(at * texts.Length) : selected;
		}

		public static float HorizontalSlider(float value, float leftValue, float rightValue)
		{
			return GUI.Hit("HorizontalSlider", value.ToString(), Next()) is float at ? leftValue + (rightValue - leftValue) * at : value;
		}
	}
}
