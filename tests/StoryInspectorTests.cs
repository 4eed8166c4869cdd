/*
 * Checks StoryInspector's step-element and normal-element lists by control number, including how
 * typed steps are parsed, ordered and cleared.
 */
using UnityEditor;
using UnityEngine;
using Xunit;

public class StoryInspectorTests : InspectorTest
{
	// An entry: 1 Begin, 2 End, 3 Element, 4 Critical, 5 Del.
	[Fact]
	public void StepElementsKeepTheirStepsInOrder ()
	{
		Editor editor = Open (out Story story);
		Element door = new GameObject ("Door").AddComponent<Element> ();
		Event (editor, 1);
		StepElementInfo info = story.StepElements[0];
		Assert.Equal ((-1, -1), (info.BeginStep, info.EndStep));
		// Begin 5 then End 3 gives End 6: an End before Begin becomes Begin + 1.
		Event (editor, 1, "5");
		string frame = Event (editor, 2, "3");
		Assert.Equal (6, info.EndStep);
		Assert.Contains ("[2 \"6\"]", frame);
		// Text that is no number leaves Begin at 5, and an End event with no text clears End to
		// -1.
		Event (editor, 1, "x");
		Assert.Equal (5, info.BeginStep);
		Event (editor, 2);
		Assert.Equal (-1, info.EndStep);
		Event (editor, 3, "Door");
		// Control 4, shown as Critical, toggles OneTime.
		Event (editor, 4);
		Assert.Same (door, info.Element);
		Assert.True (info.OneTime);
		Event (editor, 5);
		Assert.Empty (story.StepElements);
	}

	// After the step elements' button: 2 Begin, 3 End, 4 Element, 5 Del, 6 Add normal element.
	[Fact]
	public void NormalElementsAreKept ()
	{
		Editor editor = Open (out Story story);
		Element door = new GameObject ("Door").AddComponent<Element> ();
		Event (editor, 2);
		ElementInfo info = Assert.Single (story.Elements);
		Assert.True (EditorUtility.IsDirty (story));
		Event (editor, 2, "5");
		// End 3 after Begin 5 again becomes 6.
		Event (editor, 3, "3");
		Event (editor, 4, "Door");
		Assert.Equal (6, info.EndStep);
		Assert.Same (door, info.Element);
		Event (editor, 5);
		Assert.Empty (story.Elements);
	}
}
