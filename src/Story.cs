using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// The elements of a story and the steps they live between, edited by StoryInspector.
/// </summary>
public class Story : MonoBehaviour
{
	public List<StepElementInfo> StepElements;
	public List<ElementInfo> Elements;
}

/// <summary>
/// A step of -1 is not set.
/// </summary>
[System.Serializable]
public class ElementInfo
{
	public int BeginStep = -1;
	public int EndStep = -1;
	public Element Element;
}

[System.Serializable]
public class StepElementInfo : ElementInfo
{
	public bool OneTime;
}
