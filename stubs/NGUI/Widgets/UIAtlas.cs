// A small replacement for NGUI's UIAtlas, written from the project's callers: a named list of
// sprites kept on a prefab. Each sprite has an outer rectangle (its full size in the atlas, in
// pixels) and an inner one (the part left when the sliced border is taken off; equal to the outer
// one when the sprite has no border).
using System;
using System.Collections.Generic;
using UnityEngine;

public class UIAtlas : MonoBehaviour
{
	[Serializable]
	public class Sprite
	{
		public string name = "";
		public Rect outer = new Rect(0f, 0f, 1f, 1f);
		public Rect inner = new Rect(0f, 0f, 1f, 1f);
	}

	[SerializeField] Material material;
	[SerializeField] List<Sprite> sprites = new List<Sprite>();

	public List<Sprite> spriteList
	{
		get { return sprites; }
		set { sprites = value ?? new List<Sprite>(); }
	}

	internal Material spriteMaterial
	{
		get { return material; }
		set { material = value; }
	}

	// The sprite of that name, or null when the atlas has none.
	public Sprite GetSprite(string name)
	{
		if (string.IsNullOrEmpty(name))
			return null;
		foreach (Sprite s in sprites)
		{
			if (s != null && s.name == name)
				return s;
		}
		return null;
	}
}
