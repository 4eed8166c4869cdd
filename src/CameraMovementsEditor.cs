/*
 * Draws a custom Inspector for CameraMovements that lists its movable and fixed camera zones, lets
 * the user select, delete, add and edit them, and can drop an empty "Spot" object at the camera's
 * pose. Each frame it reads the two zone lists and the current index into locals. It then draws
 * the movable zones and after them the fixed zones, using one running number across both, and
 * applies clicks and edits to those locals and to the zone objects. Zone bounds are clamped after
 * drawing so that a maximum never stays below its minimum. Only when GUI.changed is set are the
 * lists and index written back and the component marked dirty.
 */
using UnityEditor;
using UnityEngine;
using System.Collections.Generic;

[CustomEditor(typeof(CameraMovements))]
public class CameraMovementsEditor : Editor
{
	public override void OnInspectorGUI ()
	{
		CameraMovements cam = (CameraMovements)target;
		List<MovableCameraZone> mz = cam.MovableZones;
		List<FixedCameraZone> fz = cam.FixedZones;
		// The current index counts movable zones first and fixed zones after them, matching the
		// running number i used below.
		int current = cam.Current;
		if(GUILayout.Button ("Create spot"))
		{
			GameObject spot = new GameObject("Spot");
			// The clone gets the camera's position and rotation; Unity appends "(Clone)" to an
			// instantiated object's name, so the name is set again afterwards.
			GameObject g = (GameObject)Instantiate (spot, cam.transform.position, cam.transform.rotation);
			// The temporary object itself is destroyed, not an earlier spot of the same name,
			// before the clone is renamed.
			DestroyImmediate (spot);
			g.name = "Spot";
		}
		
		// i is 1-based for labels and is not reset between the two lists, so with 2 movable zones
		// the first fixed zone is labelled Zone 3 and is selected by index 2.
		int i = 1;
		if(mz != null && mz.Count > 0)
		{
			EditorGUILayout.HelpBox ("Movable zones", MessageType.None);
			foreach(MovableCameraZone m in mz)
			{
				// The colour is saved so that only the current zone's rows are tinted yellow; it
				// is restored after that zone's fields are drawn.
				Color tempCol = GUI.color;
				if(current == i-1)
					GUI.color = Color.yellow;
				EditorGUILayout.BeginHorizontal ();
				EditorGUILayout.LabelField ("Zone " + i);
				// The Set button is hidden for the zone that is already current.
				if(current != i-1 && GUILayout.Button ("Set"))
				{
					current = i-1;
				}
				// Deleting the current zone itself leaves the index unchanged, so the index then
				// refers to whichever zone moved into that slot.
				if(GUILayout.Button ("Del"))
				{
					mz.Remove(m);
					// A zone after the deleted one moves up one index, and so does the current index.
					if(current > i-1)
						current--;
					// The horizontal group is closed before leaving so Begin and End calls stay
					// paired. The loop stops because a foreach cannot continue over a list that
					// was just changed, and the remaining zones are drawn on the next repaint.
					EditorGUILayout.EndHorizontal ();
					break;
				}
				EditorGUILayout.EndHorizontal ();
				EditorGUILayout.LabelField ("=> Character zone : ");
				EditorGUILayout.BeginHorizontal ();
				GUILayout.Label ("xMin");
				m.CharacterZone.xMin = EditorGUILayout.FloatField (m.CharacterZone.xMin);
				GUILayout.Label ("xMax");
				m.CharacterZone.xMax = EditorGUILayout.FloatField (m.CharacterZone.xMax);
				GUILayout.Label ("yMin");
				m.CharacterZone.yMin = EditorGUILayout.FloatField (m.CharacterZone.yMin);
				GUILayout.Label ("yMax");
				m.CharacterZone.yMax = EditorGUILayout.FloatField (m.CharacterZone.yMax);	
				EditorGUILayout.EndHorizontal ();
				EditorGUILayout.LabelField ("=> Camera zone : ");
				EditorGUILayout.BeginHorizontal ();
				GUILayout.Label ("xMin");
				m.CameraZone.xMin = EditorGUILayout.FloatField (m.CameraZone.xMin);
				GUILayout.Label ("xMax");
				m.CameraZone.xMax = EditorGUILayout.FloatField (m.CameraZone.xMax);
				GUILayout.Label ("yMin");				
				m.CameraZone.yMin = EditorGUILayout.FloatField (m.CameraZone.yMin);
				GUILayout.Label ("yMax");
				m.CameraZone.yMax = EditorGUILayout.FloatField (m.CameraZone.yMax);
				EditorGUILayout.EndHorizontal ();
				EditorGUILayout.BeginHorizontal ();
				GUILayout.Label ("Distance");
				// Negative distances are stored as their absolute value, so typing -4 keeps 4.
				m.Distance = Mathf.Abs (EditorGUILayout.FloatField (m.Distance));
				EditorGUILayout.EndHorizontal ();
				
				EditorGUILayout.BeginHorizontal ();
				// The fixed value field for an axis is shown only while that axis is locked; the
				// stored value is kept while the field is hidden.
				m.LockX = GUILayout.Toggle (m.LockX, "Lock X axe");
				if(m.LockX)
				{
					m.ValueX = EditorGUILayout.FloatField (m.ValueX);
				}
				EditorGUILayout.EndHorizontal ();

				EditorGUILayout.BeginHorizontal ();
				m.LockY = GUILayout.Toggle (m.LockY, "Lock Y axe");
				if(m.LockY)
				{
					m.ValueY = EditorGUILayout.FloatField (m.ValueY);
				}
				EditorGUILayout.EndHorizontal ();
				if(current == i-1)
					GUI.color = tempCol;
				if(m.LockX && m.LockY)
				{
					EditorGUILayout.HelpBox ("Creating a fix zone intead of this one must be a better idea", MessageType.Warning);
				}

				// Clamping runs after the fields are read, so a max typed below its min is raised
				// to it: xMin 5 with xMax 3 becomes xMax 5. The min values are never changed.
				if(m.CharacterZone.xMax < m.CharacterZone.xMin) m.CharacterZone.xMax = m.CharacterZone.xMin;
				if(m.CharacterZone.yMax < m.CharacterZone.yMin) m.CharacterZone.yMax = m.CharacterZone.yMin;
				

				i++;
				GUILayout.Box ("", GUILayout.ExpandWidth (true), GUILayout.Height(2));
			}
			EditorGUILayout.Separator ();
		}

		if(fz != null && fz.Count > 0)
		{
			EditorGUILayout.HelpBox ("Fixed zones", MessageType.None);
			// Fixed zones use the same select, delete and clamping logic as movable zones, but
			// their camera zone is a Transform reference rather than a set of bounds.
			foreach(FixedCameraZone m in fz)
			{
				Color tempCol = GUI.color;
				if(current == i-1)
					GUI.color = Color.yellow;
				EditorGUILayout.BeginHorizontal ();
				EditorGUILayout.LabelField ("Zone " + i);
				if(current != i-1 && GUILayout.Button ("Set"))
				{
					current = i-1;
				}
				if(GUILayout.Button ("Del"))
				{
					fz.Remove(m);
					if(current > i-1)
						current--;
					EditorGUILayout.EndHorizontal ();
					break;
				}
				EditorGUILayout.EndHorizontal ();
				EditorGUILayout.LabelField ("=> Character zone : ");
				EditorGUILayout.BeginHorizontal ();
				GUILayout.Label ("xMin");
				m.CharacterZone.xMin = EditorGUILayout.FloatField (m.CharacterZone.xMin);
				GUILayout.Label ("xMax");
				m.CharacterZone.xMax = EditorGUILayout.FloatField (m.CharacterZone.xMax);
				GUILayout.Label ("yMin");
				m.CharacterZone.yMin = EditorGUILayout.FloatField (m.CharacterZone.yMin);
				GUILayout.Label ("yMax");
				m.CharacterZone.yMax = EditorGUILayout.FloatField (m.CharacterZone.yMax);	
				EditorGUILayout.EndHorizontal ();
				EditorGUILayout.BeginHorizontal ();
				GUILayout.Label ("=> Camera zone : ");
				m.CameraZone = EditorGUILayout.ObjectField (m.CameraZone, typeof(Transform)) as Transform;
				EditorGUILayout.EndHorizontal ();				
				if(current == i-1)
					GUI.color = tempCol;
				
				if(m.CharacterZone.xMax < m.CharacterZone.xMin) m.CharacterZone.xMax = m.CharacterZone.xMin;
				if(m.CharacterZone.yMax < m.CharacterZone.yMin) m.CharacterZone.yMax = m.CharacterZone.yMin;
				i++;
				GUILayout.Box ("", GUILayout.ExpandWidth (true), GUILayout.Height(5));
			}
			EditorGUILayout.Separator ();
		}


		EditorGUILayout.BeginHorizontal ();		
		// New zones start from default Vect4f bounds; a null list is created first so that the
		// first zone can be added.
		if(GUILayout.Button ("Add movable zone"))
		{
			if(mz == null)
			{
				mz = new List<MovableCameraZone>();
			}
			mz.Add (new MovableCameraZone(new Vect4f(), new Vect4f()));
		}
		if(GUILayout.Button ("Add fixed zone"))
		{
			if(fz == null)
			{
				fz = new List<FixedCameraZone>();
			}
			fz.Add (new FixedCameraZone(new Vect4f()));
		}
		EditorGUILayout.EndHorizontal ();
		
		
		// SetDirty marks the component so that the editor saves the edit.
		if(GUI.changed)
		{
			cam.MovableZones = mz;
			cam.FixedZones = fz;
			cam.Current = current;
			EditorUtility.SetDirty(cam);
		}
	}
}
