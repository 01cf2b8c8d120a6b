/*
 * Resolution options are valued two to four, running from High down to Low.
 */
using System;
using UnityScript.Lang;

[Serializable]
public enum DofResolution : int
{
	High = 2,
	Medium = 3,
	Low = 4,
}
