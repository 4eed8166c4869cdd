// A stand-in for the UnityEngine members that this project calls. Unity, the host, is not rebuilt:
// this plain replacement, written from its callers, lets the inspectors run outside the editor.
// The scene is a list of GameObjects, and the immediate-mode GUI keeps each frame as text.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace UnityEngine
{
	public class Object
	{
		public virtual string name { get; set; }

		// Only GameObjects are cloned here, without their components.
		public static Object Instantiate (Object original, Vector3 position, Quaternion rotation)
		{
			GameObject clone = new GameObject (original.name + "(Clone)");
			clone.transform.position = position;
			clone.transform.rotation = rotation;
			return clone;
		}

		public static void DestroyImmediate (Object obj)
		{
			GameObject.scene.Remove (obj as GameObject);
		}

		public static T[] FindObjectsOfType<T> () where T : Object
		{
			return GameObject.scene.SelectMany (g => g.components.Prepend<Object> (g)).OfType<T> ().ToArray ();
		}
	}

	public class GameObject : Object
	{
		internal static List<GameObject> scene = new List<GameObject> ();
		internal List<Component> components = new List<Component> ();

		public GameObject (string name)
		{
			this.name = name;
			AddComponent (typeof (Transform));
			scene.Add (this);
		}

		public Transform transform
		{
			get { return (Transform)components[0]; }
		}

		public Component AddComponent (Type componentType)
		{
			Component component = (Component)Activator.CreateInstance (componentType);
			component.gameObject = this;
			components.Add (component);
			return component;
		}

		public T AddComponent<T> () where T : Component
		{
			return (T)AddComponent (typeof (T));
		}

		public Component GetComponent (Type type)
		{
			return components.Find (type.IsInstanceOfType);
		}

		// The first object of that name in the scene.
		public static GameObject Find (string name)
		{
			return scene.Find (g => g.name == name);
		}
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }

		public Transform transform
		{
			get { return gameObject.transform; }
		}

		public override string name
		{
			get { return gameObject.name; }
			set { gameObject.name = value; }
		}
	}

	public class Transform : Component
	{
		public Vector3 position;
		public Quaternion rotation;
	}

	public class MonoBehaviour : Component
	{
	}

	public class ScriptableObject : Object
	{
	}

	public struct Vector3
	{
		public float x, y, z;

		public Vector3 (float x, float y, float z)
		{
			this.x = x;
			this.y = y;
			this.z = z;
		}

		public override string ToString ()
		{
			return "(" + x + ", " + y + ", " + z + ")";
		}
	}

	public struct Quaternion
	{
		public float x, y, z, w;

		public Quaternion (float x, float y, float z, float w)
		{
			this.x = x;
			this.y = y;
			this.z = z;
			this.w = w;
		}
	}

	public struct Color
	{
		public float r, g, b, a;

		public Color (float r, float g, float b, float a)
		{
			this.r = r;
			this.g = g;
			this.b = b;
			this.a = a;
		}

		public static Color white
		{
			get { return new Color (1, 1, 1, 1); }
		}

		public static Color yellow
		{
			get { return new Color (1, 1, 0, 1); }
		}
	}

	public static class Mathf
	{
		public static float Abs (float f)
		{
			return Math.Abs (f);
		}
	}

	public static class GUI
	{
		public static bool changed;
		public static Color color = Color.white;
	}

	public class GUILayoutOption
	{
	}

	public static class GUILayout
	{
		public static bool Button (string text)
		{
			bool clicked = GUIHost.Control (text) != null;
			GUI.changed |= clicked;
			return clicked;
		}

		public static void Label (string text)
		{
			GUIHost.Add (text);
		}

		public static void Box (string text, params GUILayoutOption[] options)
		{
			GUIHost.Add ("--" + text + "--");
		}

		public static string TextField (string text, int maxLength)
		{
			string typed = GUIHost.Control ("\"" + text + "\"");
			if (typed == null)
				return text;
			if (typed.Length > maxLength)
				typed = typed.Substring (0, maxLength);
			GUI.changed |= typed != text;
			return typed;
		}

		public static bool Toggle (bool value, string text)
		{
			if (GUIHost.Control (((value ? "on " : "off ") + text).TrimEnd ()) == null)
				return value;
			GUI.changed = true;
			return !value;
		}

		public static void BeginHorizontal ()
		{
			GUIHost.BeginHorizontal ();
		}

		public static void EndHorizontal ()
		{
			GUIHost.EndHorizontal ();
		}

		public static GUILayoutOption ExpandWidth (bool expand)
		{
			return new GUILayoutOption ();
		}

		public static GUILayoutOption Height (float height)
		{
			return new GUILayoutOption ();
		}
	}

	/// <summary>
	/// Not a Unity class: the host's part of the GUI. Run gives a frame at most one event, for one
	/// control, and returns what the frame drew: a line for each horizontal group or lone control,
	/// each control as [number value], and a * before a line drawn while GUI.color is not white.
	/// As in Unity, a frame that ends with a layout group still open is an error.
	/// </summary>
	public static class GUIHost
	{
		static int count, target, groups;
		static string typed;
		static bool marked;
		static StringBuilder frame = new StringBuilder (), line = new StringBuilder ();

		// Control number `control` (0 for none) gets the event, with `text` typed into it.
		public static string Run (Action onGUI, int control = 0, string text = null)
		{
			count = 0;
			target = control;
			typed = text ?? "";
			groups = 0;
			frame.Clear ();
			GUI.changed = false;
			GUI.color = Color.white;
			onGUI ();
			EndLine ();
			if (groups != 0)
				throw new InvalidOperationException ("A layout group was begun and not ended");
			return frame.ToString ();
		}

		// Draws a control under the next number; returns the typed text if the event is its own,
		// else null.
		internal static string Control (string shown)
		{
			Add ("[" + ++count + " " + shown + "]");
			return count == target ? typed : null;
		}

		internal static void Add (string item)
		{
			line.Append (item).Append ("  ");
			marked |= !GUI.color.Equals (Color.white);
			if (groups == 0)
				EndLine ();
		}

		internal static void BeginHorizontal ()
		{
			EndLine ();
			groups++;
		}

		internal static void EndHorizontal ()
		{
			groups--;
			EndLine ();
		}

		static void EndLine ()
		{
			if (line.Length > 0)
				frame.AppendLine ((marked ? "* " : "") + line.ToString ().TrimEnd ());
			line.Clear ();
			marked = false;
		}
	}
}
