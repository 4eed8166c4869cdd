// A stand-in for the UnityEditor members that this project calls. Unity's editor, the host, is not
// rebuilt: this plain replacement, written from its callers, draws through the stand-in GUI of
// UnityEngine.cs.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine;
using Object = UnityEngine.Object;

namespace UnityEditor
{
	public class Editor : ScriptableObject
	{
		public Object target;

		public virtual void OnInspectorGUI ()
		{
		}

		// Creates the Editor class whose CustomEditor attribute names the object's type.
		public static Editor CreateEditor (Object targetObject)
		{
			Type type = AppDomain.CurrentDomain.GetAssemblies ().SelectMany (a => a.GetTypes ())
				.First (t => t.GetCustomAttribute<CustomEditorAttribute> ()?.inspectedType == targetObject.GetType ());
			Editor editor = (Editor)Activator.CreateInstance (type);
			editor.target = targetObject;
			return editor;
		}
	}

	[AttributeUsage (AttributeTargets.Class)]
	public class CustomEditorAttribute : Attribute
	{
		public Type inspectedType;

		public CustomEditorAttribute (Type inspectedType)
		{
			this.inspectedType = inspectedType;
		}
	}

	public enum MessageType
	{
		None,
		Info,
		Warning,
		Error
	}

	public static class EditorUtility
	{
		static HashSet<Object> dirty = new HashSet<Object> ();

		public static void SetDirty (Object target)
		{
			dirty.Add (target);
		}

		public static bool IsDirty (Object target)
		{
			return dirty.Contains (target);
		}
	}

	public static class EditorGUILayout
	{
		public static void LabelField (string label)
		{
			GUIHost.Add (label);
		}

		public static void HelpBox (string message, MessageType type)
		{
			GUIHost.Add ("(" + type + ") " + message);
		}

		public static void Separator ()
		{
			GUIHost.Add ("");
		}

		public static void BeginHorizontal ()
		{
			GUIHost.BeginHorizontal ();
		}

		public static void EndHorizontal ()
		{
			GUIHost.EndHorizontal ();
		}

		public static bool Toggle (string label, bool value)
		{
			return GUILayout.Toggle (value, label);
		}

		public static bool Toggle (bool value)
		{
			return GUILayout.Toggle (value, "");
		}

		// Text that is no number leaves the value.
		public static float FloatField (float value)
		{
			float typed;
			if (!float.TryParse (GUIHost.Control (value.ToString ()), out typed) || typed == value)
				return value;
			GUI.changed = true;
			return typed;
		}

		// Takes the scene's GameObject of the typed name: itself for the type GameObject, else its
		// component of that type. Empty text clears the field.
		public static Object ObjectField (Object obj, Type objType)
		{
			string typed = GUIHost.Control (obj == null ? "None" : obj.name);
			if (typed == null)
				return obj;
			GameObject found = typed == "" ? null : GameObject.Find (typed);
			Object picked = found == null || objType == typeof (GameObject) ? found : found.GetComponent (objType);
			GUI.changed |= picked != obj;
			return picked;
		}
	}
}
