// Part of a plain stand-in for the Unity engine: reads the pixel size from an image file's header.
namespace UnityEngine
{
	internal static class ImageSize
	{
		public static bool TryRead(byte[] d, out int width, out int height)
		{
			width = 0;
			height = 0;
			if (d == null)
				return false;
			// PNG: signature, then the IHDR chunk with big-endian width and height.
			if (d.Length >= 24 && d[0] == 0x89 && d[1] == 0x50 && d[2] == 0x4E && d[3] == 0x47)
			{
				width = BigEndian32(d, 16);
				height = BigEndian32(d, 20);
				return true;
			}
			// GIF: little-endian 16-bit width and height after the signature.
			if (d.Length >= 10 && d[0] == 'G' && d[1] == 'I' && d[2] == 'F')
			{
				width = d[6] | (d[7] << 8);
				height = d[8] | (d[9] << 8);
				return true;
			}
			// JPEG: walk the segments up to a start-of-frame one.
			if (d.Length >= 4 && d[0] == 0xFF && d[1] == 0xD8)
			{
				int i = 2;
				while (i + 9 < d.Length)
				{
					if (d[i] != 0xFF)
					{
						i++;
						continue;
					}
					byte marker = d[i + 1];
					int length = (d[i + 2] << 8) | d[i + 3];
					bool startOfFrame = marker >= 0xC0 && marker <= 0xCF && marker != 0xC4 && marker != 0xC8 && marker != 0xCC;
					if (startOfFrame)
					{
						height = (d[i + 5] << 8) | d[i + 6];
						width = (d[i + 7] << 8) | d[i + 8];
						return true;
					}
					i += 2 + length;
				}
			}
			return false;
		}

		private static int BigEndian32(byte[] d, int at)
		{
			return (d[at] << 24) | (d[at + 1] << 16) | (d[at + 2] << 8) | d[at + 3];
		}
	}
}
