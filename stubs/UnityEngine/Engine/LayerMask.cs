// Part of a plain stand-in for the Unity engine: layer names. The engine's own layers have fixed
// numbers; the project's layers (its tag manager is not part of the code) get the user layers 8..31
// in the order their names are first asked for.
using System.Collections.Generic;

namespace UnityEngine
{
	public struct LayerMask
	{
		private static readonly Dictionary<string, int> s_layers = new Dictionary<string, int>
		{
			{ "Default", 0 },
			{ "TransparentFX", 1 },
			{ "Ignore Raycast", 2 },
			{ "Water", 4 },
			{ "UI", 5 },
		};
		private static int s_nextUserLayer = 8;

		public static int NameToLayer(string layerName)
		{
			if (string.IsNullOrEmpty(layerName))
				return -1;
			int layer;
			if (s_layers.TryGetValue(layerName, out layer))
				return layer;
			if (s_nextUserLayer > 31)
				return -1;
			layer = s_nextUserLayer++;
			s_layers[layerName] = layer;
			return layer;
		}
	}
}
