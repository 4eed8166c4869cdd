/*
 * Checks EnemyRoutineInspector by control number: the three toggles, and adding, editing, pausing
 * and deleting entries, whose index must stay aligned across each section's four lists.
 */
using UnityEditor;
using UnityEngine;
using Xunit;

public class EnemyRoutineInspectorTests : InspectorTest
{
	[Fact]
	public void TogglesReachTheRoutineAndShowSections ()
	{
		Editor editor = Open (out EnemyRoutine routine);
		// Controls 1 and 2 are Use motor and Translate; with Translate on, 3 is Add translation
		// and Rotate moves to 4.
		Event (editor, 1);
		string frame = Event (editor, 2);
		Assert.True (routine.UseMotor && routine.Translate);
		Assert.True (EditorUtility.IsDirty (routine));
		Assert.Contains ("[3 Add translation]", frame);
		frame = Event (editor, 4);
		Assert.Contains ("[5 Add rotation]", frame);
		frame = Event (editor, 2);
		Assert.DoesNotContain ("Add translation", frame);
	}

	// Each entry: Smooth (not for a pause), Is pause, Del, then x, y, z (not for a pause), Duration.
	[Fact]
	public void TranslationsAreAddedEditedPausedAndDeleted ()
	{
		Editor editor = Open (out EnemyRoutine routine);
		routine.Translate = true;
		Event (editor, 3);
		Assert.Equal (new[] { new Vector3 () }, routine.Translations);
		Assert.Equal (new[] { 1f }, routine.TranslationSpeeds);
		Assert.Equal (new[] { false }, routine.TranslationPauses);
		Assert.Equal (new[] { true }, routine.TranslationsHermite);
		// With one entry taking 3-9, control 10 is Add translation, which adds a second entry.
		Event (editor, 10);
		// Control 3 is now entry 1's Smooth, and 6 and 9 are its x and Duration.
		Event (editor, 3);
		Event (editor, 6, "2");
		Event (editor, 9, "3");
		// Control 11 pauses entry 2, which then drops its Smooth and x, y, z fields.
		string frame = Event (editor, 11);
		Assert.Equal (new Vector3 (2, 0, 0), routine.Translations[0]);
		Assert.Contains ("Translation 2  [10 on Is pause]  [11 Del]\n => Duration :   [12 1]", frame);
		// Deleting entry 1 must remove its index from all four lists, leaving entry 2's values.
		Event (editor, 5);
		Assert.Equal (new[] { new Vector3 () }, routine.Translations);
		Assert.Equal (new[] { 1f }, routine.TranslationSpeeds);
		Assert.Equal (new[] { true }, routine.TranslationPauses);
		Assert.Equal (new[] { true }, routine.TranslationsHermite);
	}

	[Fact]
	public void RotationsAreAddedEditedPausedAndDeleted ()
	{
		Editor editor = Open (out EnemyRoutine routine);
		routine.Rotate = true;
		Event (editor, 4);
		Event (editor, 11);
		// With Translate off, 4 was Add rotation and 11 added entry 2; now 4 is entry 1's Smooth
		// and 15 is entry 2's y.
		Event (editor, 4);
		Event (editor, 15, "2");
		string frame = Event (editor, 5);
		Assert.Contains ("Rotation 1  [4 on Is pause]  [5 Del]\n => Duration :   [6 1]", frame);
		Event (editor, 5);
		Assert.Equal (new[] { new Vector3 (0, 2, 0) }, routine.Rotations);
		Assert.Equal (new[] { 1f }, routine.RotationSpeeds);
		Assert.Equal (new[] { false }, routine.RotationPauses);
		Assert.Equal (new[] { true }, routine.RotationsHermite);
	}
}
