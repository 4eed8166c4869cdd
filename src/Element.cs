using UnityEngine;

/// <summary>
/// What a story's entries point at.
/// </summary>
public class Element : MonoBehaviour
{
}
