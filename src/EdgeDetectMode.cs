/*
 * Five serializable edge detection variants, numbered zero through four in the order listed.
 */
using System;
using UnityScript.Lang;

[Serializable]
public enum EdgeDetectMode : int
{
	TriangleDepthNormals = 0,
	RobertsCrossDepthNormals = 1,
	SobelDepth = 2,
	SobelDepthThin = 3,
	TriangleLuminance = 4,
}
