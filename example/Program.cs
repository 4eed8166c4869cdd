// The Unity Inspector window's part, and no more: it selects a new GameObject carrying the named
// component, opens that component's inspector, and draws it each frame, giving it one typed event
// a frame ("N" clicks or toggles control N, "N text" types text into it).
// dotnet run --project example -- <Component> [<Name>[:<Component>] ...]
using System.Linq;
using UnityEditor;
using UnityEngine;

GameObject selected = new GameObject (args[0]);
Object component = selected.AddComponent (System.Type.GetType (args[0] + ", Game"));
foreach (string[] other in args.Skip (1).Select (a => a.Split (':')))
{
	GameObject g = new GameObject (other[0]);
	if (other.Length > 1)
		g.AddComponent (System.Type.GetType (other[1] + ", Game"));
}
Editor editor = Editor.CreateEditor (component);

// As the Inspector does, the selected GameObject's position comes first, then the inspector.
void OnGUI ()
{
	Vector3 p = selected.transform.position;
	EditorGUILayout.BeginHorizontal ();
	GUILayout.Label ("Position");
	p.x = EditorGUILayout.FloatField (p.x);
	p.y = EditorGUILayout.FloatField (p.y);
	p.z = EditorGUILayout.FloatField (p.z);
	EditorGUILayout.EndHorizontal ();
	selected.transform.position = p;
	// Each inspector sees GUI.changed for its own controls only.
	GUI.changed = false;
	editor.OnInspectorGUI ();
}

string line = null;
do
{
	if (line != null)
	{
		string[] e = line.Split (' ', 2);
		int.TryParse (e[0], out int control);
		GUIHost.Run (OnGUI, control, e.Length > 1 ? e[1] : null);
	}
	System.Console.Write (GUIHost.Run (OnGUI));
	foreach (GameObject g in Object.FindObjectsOfType<GameObject> ())
		System.Console.WriteLine ("Scene: " + g.name + " " + g.transform.position);
	System.Console.WriteLine (EditorUtility.IsDirty (component) ? "Modified" : "Not modified");
	System.Console.WriteLine ();
}
while ((line = System.Console.ReadLine ()) != null);
