using UnityEngine;

[System.Serializable]
/// <summary>
/// Internal class defining a character
/// </summary>
public class tk2dFontChar 
{
	public Vector3 p0, p1;
	public Vector3 uv0, uv1;
	public bool flipped;
	/// <summary>
	/// This defaults to null, so code reading it must handle characters without gradient
	/// coordinates.
	/// </summary>
	public Vector2[] gradientUv = null;
	public float advance;
	public int channel;
}

/// <summary>
/// Defines kerning pair between characters c0 and c1. 
/// </summary>
[System.Serializable]
public class tk2dFontKerning 
{
	public int c0, c1;
	public float amount;
}
