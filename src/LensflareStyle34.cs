/*
 * Lens flare styles Ghosting, Anamorphic and Combined, numbered zero to two.
 */
using System;
using UnityScript.Lang;

[Serializable]
public enum LensflareStyle34 : int
{
	Ghosting = 0,
	Anamorphic = 1,
	Combined = 2,
}
