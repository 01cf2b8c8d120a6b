/*
 * Three resolution levels, Low, Normal and High, valued zero to two.
 */
using System;
using UnityScript.Lang;

[Serializable]
public enum SunShaftsResolution : int
{
	Low = 0,
	Normal = 1,
	High = 2,
}
