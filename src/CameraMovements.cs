/*
 * Holds the camera's zone data as serializable fields: each zone pairs a character rectangle with
 * either a camera rectangle, a distance and axis locks (movable) or a camera Transform (fixed).
 */
using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// The camera's zones, edited by CameraMovementsEditor. Current counts movable zones first, then
/// fixed zones.
/// </summary>
public class CameraMovements : MonoBehaviour
{
	public List<MovableCameraZone> MovableZones;
	public List<FixedCameraZone> FixedZones;
	public int Current;
}

[System.Serializable]
public class Vect4f
{
	public float xMin, xMax, yMin, yMax;
}

[System.Serializable]
public class MovableCameraZone
{
	public Vect4f CharacterZone;
	public Vect4f CameraZone;
	public float Distance;
	public bool LockX, LockY;
	/// <summary>
	/// The inspector shows each value field only while its axis is locked, right after that axis's
	/// lock toggle.
	/// </summary>
	public float ValueX, ValueY;

	public MovableCameraZone (Vect4f characterZone, Vect4f cameraZone)
	{
		CharacterZone = characterZone;
		CameraZone = cameraZone;
	}
}

[System.Serializable]
public class FixedCameraZone
{
	public Vect4f CharacterZone;
	public Transform CameraZone;

	public FixedCameraZone (Vect4f characterZone)
	{
		CharacterZone = characterZone;
	}
}
