// Part of a plain stand-in for the Unity engine: makes an AudioClip from a sound file, reading only its
// length from the WAV header or from the last Ogg page's sample position.
using System;
using System.Text;

namespace UnityEngine
{
	internal static class SoundLength
	{
		public static AudioClip Read(string name, byte[] d)
		{
			float seconds;
			if (TryWav(d, out seconds) || TryOgg(d, out seconds))
				return new AudioClip(name, seconds);
			return null;
		}

		private static bool TryWav(byte[] d, out float seconds)
		{
			seconds = 0f;
			if (d.Length < 12 || Encoding.ASCII.GetString(d, 0, 4) != "RIFF" || Encoding.ASCII.GetString(d, 8, 4) != "WAVE")
				return false;
			int byteRate = 0;
			int at = 12;
			while (at + 8 <= d.Length)
			{
				string id = Encoding.ASCII.GetString(d, at, 4);
				int size = BitConverter.ToInt32(d, at + 4);
				if (id == "fmt " && at + 20 <= d.Length)
					byteRate = BitConverter.ToInt32(d, at + 16);
				if (id == "data" && byteRate > 0)
				{
					seconds = (float)Math.Min(size, d.Length - at - 8) / byteRate;
					return true;
				}
				at += 8 + size + (size & 1);
			}
			return false;
		}

		private static bool TryOgg(byte[] d, out float seconds)
		{
			seconds = 0f;
			if (d.Length < 42 || Encoding.ASCII.GetString(d, 0, 4) != "OggS")
				return false;
			// The Vorbis identification header of the first page holds the sample rate.
			int headerStart = 27 + d[26];
			if (headerStart + 16 > d.Length || d[headerStart] != 1 || Encoding.ASCII.GetString(d, headerStart + 1, 6) != "vorbis")
				return false;
			int sampleRate = BitConverter.ToInt32(d, headerStart + 12);
			for (int at = d.Length - 14; at >= 0; at--)
			{
				if (d[at] == 'O' && d[at + 1] == 'g' && d[at + 2] == 'g' && d[at + 3] == 'S')
				{
					long granule = BitConverter.ToInt64(d, at + 6);
					if (sampleRate <= 0 || granule < 0)
						return false;
					seconds = (float)granule / sampleRate;
					return true;
				}
			}
			return false;
		}
	}
}
