// Stand-in for the 2D Toolkit (tk2d) sprites, animated sprites and text meshes.
using System.Collections.Generic;
using UnityEngine;

public class tk2dBaseSprite : MonoBehaviour
{
	private static readonly List<string> spriteNames = new List<string>();

	public Color color = Color.white;
	public Vector3 scale = Vector3.one;
	public int spriteId = -1;

	public int GetSpriteIdByName(string name)
	{
		int index = spriteNames.IndexOf(name);
		if (index < 0)
		{
			spriteNames.Add(name);
			index = spriteNames.Count - 1;
		}
		return index;
	}

	public string CurrentSprite
	{
		get { return spriteId >= 0 && spriteId < spriteNames.Count ? spriteNames[spriteId] : ""; }
	}
}

public class tk2dSprite : tk2dBaseSprite
{
}

public class tk2dSlicedSprite : tk2dBaseSprite
{
}

public class tk2dAnimatedSprite : tk2dSprite
{
	public string clipName;
	public bool playing;

	public void Play(string name)
	{
		clipName = name;
		playing = true;
	}

	public void Pause()
	{
		playing = false;
	}

	public bool IsPlaying(string name)
	{
		return playing && clipName == name;
	}
}

public class tk2dTextMesh : MonoBehaviour
{
	public string text = "";
	public string shownText = "";
	public Color color = Color.white;
	public Color color2 = Color.white;
	public Vector3 scale = Vector3.one;

	/// <summary>
	/// Only copies text into shownText, with null becoming an empty string; real tk2d rebuilds the
	/// text mesh here.
	/// </summary>
	public void Commit()
	{
		shownText = text ?? "";
	}
}
