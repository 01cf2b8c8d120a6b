/*
 * Two serializable quality options, numbered one and two rather than from zero.
 */
using System;
using UnityScript.Lang;

[Serializable]
public enum Dof34QualitySetting : int
{
	OnlyBackground = 1,
	BackgroundAndForeground = 2,
}
