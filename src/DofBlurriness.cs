/*
 * Blurriness levels are valued one, two and four, with no member for three.
 */
using System;
using UnityScript.Lang;

[Serializable]
public enum DofBlurriness : int
{
	Low = 1,
	High = 2,
	VeryHigh = 4,
}
