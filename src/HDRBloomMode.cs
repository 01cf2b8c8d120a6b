/*
 * A three-way choice of Auto, On or Off, valued zero to two.
 */
using System;
using UnityScript.Lang;

[Serializable]
public enum HDRBloomMode : int
{
	Auto = 0,
	On = 1,
	Off = 2,
}
