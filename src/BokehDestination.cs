/*
 * Options start at one, and the combined value of three equals the sum of the other two.
 */
using System;
using UnityScript.Lang;

[Serializable]
public enum BokehDestination : int
{
	Background = 1,
	Foreground = 2,
	BackgroundAndForeground = 3,
}
