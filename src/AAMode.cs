/*
 * Lists seven serializable integer options, FXAA2 through DLAA, valued zero to six.
 */
using System;
using UnityScript.Lang;

[Serializable]
public enum AAMode : int
{
	FXAA2 = 0,
	FXAA3Console = 1,
	FXAA1PresetA = 2,
	FXAA1PresetB = 3,
	NFAA = 4,
	SSAA = 5,
	DLAA = 6,
}
