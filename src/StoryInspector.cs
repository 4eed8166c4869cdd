/*
 * Draws a custom Inspector for Story with two editable lists, step elements and normal elements,
 * where each entry holds a begin step, an end step and an Element reference. Step numbers are
 * edited as text, and an empty field means -1. Each row keeps an end step that is set greater than
 * its begin step. Rows can be deleted and new default entries added; on change the lists are
 * written back and the component is marked dirty.
 */
using UnityEditor;
using UnityEngine;
using System.Collections.Generic;

[CustomEditor(typeof(Story))]
public class StoryInspector : Editor
{
	public override void OnInspectorGUI ()
	{
		Story story = (Story)target;
		
		List<StepElementInfo> stepElements = story.StepElements;
		List<ElementInfo> elements = story.Elements;
		
		EditorGUILayout.LabelField ("Step elements");

		if(stepElements != null && stepElements.Count > 0)
		{
			int count = stepElements.Count;
			for(int i=0; i<count; ++i)
			{
		        EditorGUILayout.LabelField ("Element " + (i+1));
				GUILayout.BeginHorizontal ();
		        GUILayout.Label ("Begin");
				string s;
				// -1 marks an unset step and is shown as an empty field. The field accepts at most
				// 3 characters, so entries run up to 999.
				if(stepElements[i].BeginStep == -1) s = ""; else s = stepElements[i].BeginStep.ToString();
				s = GUILayout.TextField (s, 3);
				if(s == "") 
					stepElements[i].BeginStep = -1;
				else
				{
					int r;
					// Text that does not parse as an integer is ignored and the previous value is
					// kept; typing -1 gives the same unset state as clearing the field.
					if(int.TryParse (s, out r))
						stepElements[i].BeginStep = r;
				}
				// An end step that is set but not after the begin step is pushed to begin + 1:
				// Begin 5 with End 3 becomes End 6. This runs before the End field is read, so an
				// end typed this frame is corrected on the next repaint.
				if(stepElements[i].EndStep >= 0 && stepElements[i].EndStep <= stepElements[i].BeginStep)
					stepElements[i].EndStep = stepElements[i].BeginStep + 1;
		        GUILayout.Label ("End");
				if(stepElements[i].EndStep == -1) s = ""; else s = stepElements[i].EndStep.ToString();
				s = GUILayout.TextField (s, 3);
				if(s == "") 
					stepElements[i].EndStep = -1;
				else
				{
					int r;
					if(int.TryParse (s, out r))
						stepElements[i].EndStep = r;
				}
				GUILayout.Label ("Element");
		        stepElements[i].Element = EditorGUILayout.ObjectField (stepElements[i].Element, typeof(Element)) as Element;
				GUILayout.Label ("Critical");
		        stepElements[i].OneTime = EditorGUILayout.Toggle (stepElements[i].OneTime);
		        if(GUILayout.Button ("Del"))
		        {
		            // count was taken before the loop, so the loop must stop after a removal; the
		            // group is closed first to keep layout calls paired.
		            stepElements.Remove (stepElements[i]);
					GUILayout.EndHorizontal ();
					break;
		        }
				GUILayout.EndHorizontal ();				
			}
		}					

		if(GUILayout.Button ("Add step element"))
		{
		    if(stepElements == null)
		    {
		        stepElements = new List<StepElementInfo>();
		    }
		    // New entries take StepElementInfo's defaults, and a null list is created first so the
		    // first entry can be added.
		    stepElements.Add (new StepElementInfo());
		}

		EditorGUILayout.Separator ();
		EditorGUILayout.LabelField ("Normal elements");
		
		if(elements != null && elements.Count > 0)
		{
			int count = elements.Count;
			for(int i=0; i<count; ++i)
			{
		        // Normal elements are edited the same way as step elements, including the
		        // end-after-begin correction, but without the Critical toggle.
		        EditorGUILayout.LabelField ("Element " + (i+1));
				GUILayout.BeginHorizontal ();
		        GUILayout.Label ("Begin");
				string s;
				if(elements[i].BeginStep == -1) s = ""; else s = elements[i].BeginStep.ToString();
				s = GUILayout.TextField (s, 3);
				if(s == "") 
					elements[i].BeginStep = -1;
				else
				{
					int r;
					if(int.TryParse (s, out r))
						elements[i].BeginStep = r;
				}
				if(elements[i].EndStep >= 0 && elements[i].EndStep <= elements[i].BeginStep)
					elements[i].EndStep = elements[i].BeginStep + 1;
		        GUILayout.Label ("End");
				if(elements[i].EndStep == -1) s = ""; else s = elements[i].EndStep.ToString();
				s = GUILayout.TextField (s, 3);
				if(s == "") 
					elements[i].EndStep = -1;
				else
				{
					int r;
					if(int.TryParse (s, out r))
						elements[i].EndStep = r;
				}
				GUILayout.Label ("Element");
		        elements[i].Element = EditorGUILayout.ObjectField (elements[i].Element, typeof(Element)) as Element;
		        if(GUILayout.Button ("Del"))
		        {
		            // The loop stops after a removal because count is now one larger than the
		            // list.
		            elements.Remove (elements[i]);
					GUILayout.EndHorizontal ();
					break;
		        }
				GUILayout.EndHorizontal ();				
			}
		}					

		if(GUILayout.Button ("Add normal element"))
		{
		    if(elements == null)
		    {
		        elements = new List<ElementInfo>();
		    }
		    elements.Add (new ElementInfo());
		}
    	
		// Writing the lists back attaches a list that was newly created by "Add step element" or
		// "Add normal element".
		if(GUI.changed)
		{
			story.StepElements = stepElements;
			story.Elements = elements;
			EditorUtility.SetDirty(story);
		}
	}
}
