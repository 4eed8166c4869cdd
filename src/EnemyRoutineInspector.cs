/*
 * Draws a custom Inspector for EnemyRoutine that edits an optional list of translation steps and
 * an optional list of rotation steps. Each kind of step is stored across four parallel lists with
 * the same index: the vector, a duration, a pause flag and a smoothing flag. Every add therefore
 * appends to all four lists, and every delete removes the same index from each. Pause steps show
 * only their duration. The lists and the motor flag are held in locals while drawing and written
 * back to the component, which is then marked dirty, only when GUI.changed is set.
 */
using UnityEngine;
using UnityEditor;
using System.Collections.Generic;

[CustomEditor(typeof(EnemyRoutine))]
public class EnemyRoutineInspector : Editor
{	
	public override void OnInspectorGUI ()
	{
		EnemyRoutine routine = (EnemyRoutine)target;
		bool useMotor = routine.UseMotor;
		List<Vector3> translation =  routine.Translations;
		List<float> translationsSpeed = routine.TranslationSpeeds;
		List<bool> translationsPause = routine.TranslationPauses;
		List<bool> translationsHermite = routine.TranslationsHermite;
		List<Vector3> rotations = routine.Rotations;
		List<float> rotationsSpeed = routine.RotationSpeeds;
		List<bool> rotationsPause = routine.RotationPauses;
		List<bool> rotationsHermite = routine.RotationsHermite;

		// useMotor is kept in a local and written back only on change, whereas the Translate and
		// Rotate toggles below are assigned to the component directly.
		useMotor = EditorGUILayout.Toggle ("Use character motor", useMotor);

		routine.Translate = GUILayout.Toggle (routine.Translate, "Translate");

		if(routine.Translate)
		{
			if(translation != null && translation.Count > 0)
			{
				for(int i=0; i< translation.Count;++i)
				{
					// Vector3 is a struct, so v is a copy; edits to it reach the list only through
					// the assignment at the end of the iteration.
					Vector3 v = translation[i];
					EditorGUILayout.BeginHorizontal ();
					EditorGUILayout.LabelField ("Translation "+(i+1));
					// While Is pause is on, the Smooth toggle and the move fields are hidden, and
					// the smoothing flag keeps its stored value.
					if(!translationsPause[i])
						translationsHermite[i] = GUILayout.Toggle (translationsHermite[i], "Smooth");
					translationsPause[i] = GUILayout.Toggle (translationsPause[i], "Is pause");
					if(GUILayout.Button ("Del"))
					{
						translation.RemoveAt(i);
						translationsSpeed.RemoveAt(i);
						translationsPause.RemoveAt(i);
						// The smoothing list is removed from only when it holds an entry at i.
						if(translationsHermite != null && i < translationsHermite.Count)
							translationsHermite.RemoveAt(i);
						// Closing the group before break keeps layout calls paired. The loop stops
						// because the later indices have shifted, and the rest is drawn on the
						// next repaint.
						EditorGUILayout.EndHorizontal ();
						break;
					}
					EditorGUILayout.EndHorizontal ();
					if(!translationsPause[i])
					{
						EditorGUILayout.LabelField (" => Move : ");
						EditorGUILayout.BeginHorizontal ();
						GUILayout.Label ("x");
						v.x = EditorGUILayout.FloatField (v.x);
						GUILayout.Label ("y");
						v.y = EditorGUILayout.FloatField (v.y);
						GUILayout.Label ("z");
						v.z = EditorGUILayout.FloatField (v.z);
						EditorGUILayout.EndHorizontal ();
					}
					EditorGUILayout.BeginHorizontal ();
					GUILayout.Label (" => Duration : ");
					// The value edited under Duration is stored in the speeds list.
					translationsSpeed[i] = EditorGUILayout.FloatField (translationsSpeed[i]);
					EditorGUILayout.EndHorizontal ();
					translation[i] = v;
				}
				
				// This group is opened in both branches and closed once after them.
				EditorGUILayout.BeginHorizontal ();				
				if(GUILayout.Button ("Add translation"))
				{
					translation.Add (new Vector3());
					// A new step starts as a zero move lasting 1, not paused, with smoothing on.
					translationsSpeed.Add (1f);
					translationsPause.Add (false);
					translationsHermite.Add (true);
				}
			}
			else
			{
				EditorGUILayout.BeginHorizontal ();				
				if(GUILayout.Button ("Add translation"))
				{
					// All four lists are created together only when the vector list is null; an
					// existing empty list is reused along with its companions.
					if(translation == null)
					{
						translation = new List<Vector3>();
						translationsSpeed = new List<float>();
						translationsPause = new List<bool>();
						translationsHermite = new List<bool>();
					}
					translation.Add (new Vector3());
					translationsSpeed.Add (1f);
					translationsPause.Add (false);
					translationsHermite.Add (true);
				}
			}
			EditorGUILayout.EndHorizontal ();
		}

		routine.Rotate = GUILayout.Toggle (routine.Rotate, "Rotate");

		if(routine.Rotate)
		{
			if(rotations != null && rotations.Count > 0)
			{
				// Rotation steps are drawn and edited the same way as translation steps, using
				// their own four parallel lists.
				for(int i=0; i< rotations.Count;++i)
				{
					Vector3 v = rotations[i];
					EditorGUILayout.BeginHorizontal ();
					EditorGUILayout.LabelField ("Rotation "+(i+1));
					if(!rotationsPause[i])
						rotationsHermite[i] = GUILayout.Toggle (rotationsHermite[i], "Smooth");
					rotationsPause[i] = GUILayout.Toggle (rotationsPause[i], "Is pause");
					if(GUILayout.Button ("Del"))
					{
						rotations.RemoveAt(i);
						rotationsSpeed.RemoveAt(i);
						// Both flag lists are removed from only when they hold an entry at i.
						if(rotationsPause != null && i < rotationsPause.Count)
							rotationsPause.RemoveAt(i);
						if(rotationsHermite != null && i < rotationsHermite.Count)
							rotationsHermite.RemoveAt(i);
						EditorGUILayout.EndHorizontal ();
						break;
					}
					EditorGUILayout.EndHorizontal ();
					if(!rotationsPause[i])
					{
						EditorGUILayout.LabelField (" => Move : ");
						EditorGUILayout.BeginHorizontal ();
						GUILayout.Label ("x");
						v.x = EditorGUILayout.FloatField (v.x);
						GUILayout.Label ("y");
						v.y = EditorGUILayout.FloatField (v.y);
						GUILayout.Label ("z");
						v.z = EditorGUILayout.FloatField (v.z);
						EditorGUILayout.EndHorizontal ();
					}
					EditorGUILayout.BeginHorizontal ();
					GUILayout.Label (" => Duration : ");
					rotationsSpeed[i] = EditorGUILayout.FloatField (rotationsSpeed[i]);
					EditorGUILayout.EndHorizontal ();
					rotations[i] = v;
				}
				
				// Unlike the translation section, the rotation add button sits outside any
				// horizontal group.
				if(GUILayout.Button ("Add rotation"))
				{
					rotations.Add (new Vector3());
					rotationsSpeed.Add (1f);
					rotationsPause.Add (false);
					rotationsHermite.Add (true);
				}
			}
			else
			{
				if(GUILayout.Button ("Add rotation"))
				{
					if(rotations == null)
					{
						rotations = new List<Vector3>();
						rotationsSpeed = new List<float>();
						rotationsPause = new List<bool>();
						rotationsHermite = new List<bool>();
					}
					rotations.Add (new Vector3());
					rotationsSpeed.Add (1f);
					rotationsPause.Add (false);
					rotationsHermite.Add (true);
				}
			}			
		}

		
		// On change, every list is written back, including any created by an Add button, and the
		// routine is marked dirty so the edit is saved.
		if(GUI.changed)
		{
			routine.UseMotor = useMotor;
			routine.Translations = translation;
			routine.TranslationSpeeds = translationsSpeed;
			routine.TranslationPauses = translationsPause;
			routine.TranslationsHermite = translationsHermite;
			routine.Rotations = rotations;
			routine.RotationSpeeds = rotationsSpeed;
			routine.RotationPauses = rotationsPause;
			routine.RotationsHermite = rotationsHermite;
			EditorUtility.SetDirty(routine);
		}
	}
}
