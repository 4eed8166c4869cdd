using UnityEditor;
using UnityEngine;
using Xunit;

// The GUI and the scene are static, so the tests run one at a time.
[assembly: CollectionBehavior (DisableTestParallelization = true)]

/// <summary>
/// Opens an inspector as the example does, and gives it events through the stand-in GUI. Each test
/// starts from an empty scene.
/// </summary>
public abstract class InspectorTest
{
	protected InspectorTest ()
	{
		foreach (GameObject g in Object.FindObjectsOfType<GameObject> ())
			Object.DestroyImmediate (g);
	}

	protected static Editor Open<T> (out T component) where T : Component
	{
		component = new GameObject (typeof (T).Name).AddComponent<T> ();
		return Editor.CreateEditor (component);
	}

	// A frame with the event, then the next frame, which is returned as text.
	protected static string Event (Editor editor, int control, string text = null)
	{
		GUIHost.Run (editor.OnInspectorGUI, control, text);
		return GUIHost.Run (editor.OnInspectorGUI);
	}
}
