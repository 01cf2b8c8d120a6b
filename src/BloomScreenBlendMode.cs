/*
 * Two serializable blend choices, with Screen as zero and Add as one.
 */
using System;
using UnityScript.Lang;

[Serializable]
public enum BloomScreenBlendMode : int
{
	Screen = 0,
	Add = 1,
}
