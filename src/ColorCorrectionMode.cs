/*
 * Chooses between Simple and Advanced correction, stored as zero and one.
 */
using System;
using UnityScript.Lang;

[Serializable]
public enum ColorCorrectionMode : int
{
	Simple = 0,
	Advanced = 1,
}
