/*
 * Drives CameraMovementsEditor by control number through InspectorTest.Event. It covers the zone
 * lists, the fields of both zone kinds, the Set and Del rows and the Create spot button. Each
 * number pins the inspector's control order.
 */
using System.Collections.Generic;
using UnityEditor;
using UnityEngine;
using Xunit;

public class CameraMovementsEditorTests : InspectorTest
{
	// With one zone, current: 1 Create spot, 2 Del, 3-6 character zone, 7-10 camera zone,
	// 11 Distance, 12 Lock X, 13 Lock Y, 14 Add movable zone, 15 Add fixed zone.
	[Fact]
	public void AddsZonesToNewListsAndDeletesThem ()
	{
		Editor editor = Open (out CameraMovements cam);
		// With no zones the controls are 1 Create spot, 2 Add movable zone and 3 Add fixed zone;
		// adding must create the list, which starts null.
		Event (editor, 2);
		Event (editor, 15);
		Assert.Single (cam.MovableZones);
		Assert.Single (cam.FixedZones);
		Assert.True (EditorUtility.IsDirty (cam));
		// Control 2 is the current zone's Del: first it removes the movable zone, then the fixed
		// one.
		Event (editor, 2);
		Assert.Empty (cam.MovableZones);
		Event (editor, 2);
		Assert.Empty (cam.FixedZones);
	}

	[Fact]
	public void EditsAMovableZone ()
	{
		Editor editor = Open (out CameraMovements cam);
		Event (editor, 2);
		MovableCameraZone zone = cam.MovableZones[0];
		// Setting xMin to 4 and then xMax to 2 leaves xMax at 4, so a max is raised to its min.
		Event (editor, 3, "4");
		Event (editor, 4, "2");
		Event (editor, 10, "7");
		string frame = Event (editor, 11, "-5");
		Assert.Equal (4, zone.CharacterZone.xMax);
		Assert.Equal (7, zone.CameraZone.yMax);
		Assert.Equal (5, zone.Distance);
		Assert.Contains ("xMin  [7 0]  xMax  [8 0]  yMin  [9 0]  yMax  [10 7]", frame);

		// A value field follows its axis only while it is locked; both locked give the warning.
		Assert.DoesNotContain ("(Warning)", Event (editor, 12));
		// Locking X inserts its value field as 13, which pushes Lock Y to 14.
		Event (editor, 13, "3");
		frame = Event (editor, 14);
		Assert.True (zone.LockX && zone.LockY);
		Assert.Equal (3, zone.ValueX);
		Assert.Contains ("(Warning)", frame);
		frame = Event (editor, 12);
		// Once X is unlocked its field goes, so Lock Y and its value become 13 and 14; the * marks
		// a line drawn in a non-white colour.
		Assert.Contains ("[12 off Lock X axe]\n* [13 on Lock Y axe]  [14 0]", frame);
		Assert.DoesNotContain ("(Warning)", frame);
	}

	[Fact]
	public void EditsAFixedZoneAndPicksItsTarget ()
	{
		Editor editor = Open (out CameraMovements cam);
		GameObject target = new GameObject ("Target");
		Event (editor, 3);
		FixedCameraZone zone = cam.FixedZones[0];
		Event (editor, 5, "2");
		Event (editor, 6, "1");
		// Control 7 takes a GameObject's name, and the zone stores that object's Transform.
		string frame = Event (editor, 7, "Target");
		Assert.Equal (2, zone.CharacterZone.yMax);
		Assert.Same (target.transform, zone.CameraZone);
		Assert.Contains ("[7 Target]", frame);
	}

	[Fact]
	public void SetCountsMovableZonesFirst ()
	{
		Editor editor = Open (out CameraMovements cam);
		cam.MovableZones = new List<MovableCameraZone> { new MovableCameraZone (new Vect4f (), new Vect4f ()), new MovableCameraZone (new Vect4f (), new Vect4f ()) };
		cam.FixedZones = new List<FixedCameraZone> { new FixedCameraZone (new Vect4f ()), new FixedCameraZone (new Vect4f ()) };
		// Control 34 is Set on Zone 4, the second fixed zone; the two movable zones count first,
		// so Current is 3.
		string frame = Event (editor, 34);
		Assert.Equal (3, cam.Current);
		Assert.Contains ("\nZone 1  [2 Set]  [3 Del]", frame);
		Assert.Contains ("\n* Zone 4  [35 Del]", frame);

		// Deleting a movable, then a fixed zone before the current one keeps the same zone current.
		Event (editor, 3);
		// Deleting Zone 1 took Current from 3 to 2; deleting the first fixed zone takes it to 1.
		frame = Event (editor, 16);
		Assert.Equal (1, cam.Current);
		Assert.Contains ("\n* Zone 2  [15 Del]", frame);
	}

	[Fact]
	public void CreateSpotLeavesOneSpotAtTheCamera ()
	{
		Editor editor = Open (out CameraMovements cam);
		Quaternion turn = new Quaternion (0, 1, 0, 0);
		cam.transform.rotation = turn;
		cam.transform.position = new Vector3 (1, 2, 3);
		// Each click places a Spot at the camera's position and rotation of that moment, and later
		// camera moves leave it where it was.
		Event (editor, 1);
		cam.transform.position = new Vector3 (4, 5, 6);
		Event (editor, 1);
		GameObject[] scene = Object.FindObjectsOfType<GameObject> ();
		// FindObjectsOfType keeps creation order, so the spots follow the camera's own GameObject.
		Assert.Equal (new[] { "CameraMovements", "Spot", "Spot" }, System.Array.ConvertAll (scene, g => g.name));
		Assert.Equal (new Vector3 (1, 2, 3), scene[1].transform.position);
		Assert.Equal (new Vector3 (4, 5, 6), scene[2].transform.position);
		Assert.Equal (turn, scene[2].transform.rotation);
	}
}
