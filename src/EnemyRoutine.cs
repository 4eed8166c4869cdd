using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// An enemy's routine, edited by EnemyRoutineInspector: each move or rotation is one index across
/// its four parallel lists.
/// </summary>
public class EnemyRoutine : MonoBehaviour
{
	public bool UseMotor;
	public bool Translate;
	public bool Rotate;
	public List<Vector3> Translations;
	public List<float> TranslationSpeeds;
	public List<bool> TranslationPauses;
	public List<bool> TranslationsHermite;
	public List<Vector3> Rotations;
	public List<float> RotationSpeeds;
	public List<bool> RotationPauses;
	public List<bool> RotationsHermite;
}
