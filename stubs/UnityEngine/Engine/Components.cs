// Part of a plain stand-in for the Unity engine: built-in components as plain data holders. Nothing is
// drawn, collided or heard; an AudioSource's play position moves on with the clock.
using System.Collections.Generic;

namespace UnityEngine
{
	public class Camera : Behaviour
	{
		[SerializeField]
		private float m_orthographicSize = 5f;

		public float orthographicSize
		{
			get { return m_orthographicSize; }
			set { m_orthographicSize = value; }
		}
	}

	public class Collider : Component
	{
		[SerializeField]
		private bool m_enabled = true;

		public bool enabled
		{
			get { return m_enabled; }
			set { m_enabled = value; }
		}
	}

	public class BoxCollider : Collider
	{
		[SerializeField]
		private Vector3 m_center = Vector3.zero;
		[SerializeField]
		private Vector3 m_size = Vector3.one;

		public Vector3 center
		{
			get { return m_center; }
			set { m_center = value; }
		}

		public Vector3 size
		{
			get { return m_size; }
			set { m_size = value; }
		}
	}

	public class AudioSource : Behaviour
	{
		private static readonly List<AudioSource> s_playing = new List<AudioSource>();

		[SerializeField]
		private AudioClip m_clip;
		[SerializeField]
		private float m_volume = 1f;
		[SerializeField]
		private bool m_mute;
		private float m_time;
		private bool m_isPlaying;

		public AudioClip clip
		{
			get { return m_clip; }
			set { m_clip = value; }
		}

		public float volume
		{
			get { return m_volume; }
			set { m_volume = value < 0f ? 0f : (value > 1f ? 1f : value); }
		}

		public bool mute
		{
			get { return m_mute; }
			set { m_mute = value; }
		}

		// Play position in seconds within the clip.
		public float time
		{
			get { return m_time; }
			set { m_time = value < 0f ? 0f : value; }
		}

		public bool isPlaying
		{
			get { return m_isPlaying; }
		}

		// Plays the clip from the start (from the position set in time, if it is not playing yet).
		public void Play()
		{
			if (m_clip == null)
				return;
			if (m_isPlaying)
				m_time = 0f;
			m_isPlaying = true;
			if (!s_playing.Contains(this))
				s_playing.Add(this);
		}

		// Moves every playing source on by the frame's real time; a clip that reaches its end stops.
		internal static void AdvanceAll(float seconds)
		{
			foreach (AudioSource source in s_playing.ToArray())
			{
				if (!IsAlive(source) || source.m_clip == null || !source.enabled || !source.gameObject.isRunning)
				{
					source.m_isPlaying = false;
					s_playing.Remove(source);
					continue;
				}
				source.m_time += seconds;
				if (source.m_time >= source.m_clip.length)
				{
					source.m_time = 0f;
					source.m_isPlaying = false;
					s_playing.Remove(source);
				}
			}
		}
	}
}
