// Stand-in for 2D Toolkit's sprites, which no registry serves and whose art is missing: one shared
// collection in which each sprite name asked for is a blank placeholder with its own id, so the
// sprite shown can be read back by name. src/tk2dFont.cs holds 2D Toolkit's font classes.
using System.Collections.Generic;
using UnityEngine;

public class tk2dSpriteCollectionData
{
	internal List<string> names = new List<string>();

	public int GetSpriteIdByName (string name)
	{
		if (!names.Contains(name))
			names.Add(name);
		return names.IndexOf(name);
	}
}

public class tk2dSprite : Component
{
	static tk2dSpriteCollectionData shared = new tk2dSpriteCollectionData();
	public Color color = new Color(1, 1, 1, 1);
	int spriteId = -1;

	public tk2dSpriteCollectionData Collection { get { return shared; } }

	/// <summary>The name of the sprite shown, or null before one is set.</summary>
	public string spriteName { get { return spriteId < 0 ? null : shared.names[spriteId]; } }

	public void SetSprite (int newSpriteId)
	{
		spriteId = newSpriteId;
	}
}

public class tk2dSpriteAnimator : Component
{
	/// <summary>The clip playing, or null before one is played.</summary>
	public string clipName;

	public void Play (string name)
	{
		clipName = name;
	}
}
