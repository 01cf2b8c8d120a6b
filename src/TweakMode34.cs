/*
 * Two serializable tweak options, with Basic as zero and Complex as one.
 */
using System;
using UnityScript.Lang;

[Serializable]
public enum TweakMode34 : int
{
	Basic = 0,
	Complex = 1,
}
