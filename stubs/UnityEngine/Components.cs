// Stand-in for Unity: the engine's components and assets (renderer, colliders, camera, GUI elements, audio, animation), in plain form.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public class Texture : Object { }

	public class Texture2D : Texture
	{
		/// <summary>
		/// This stub ignores the size; Unity makes a texture of that width and height.
		/// </summary>
		public Texture2D(int width, int height) { }
	}

	public class Material
	{
		public Texture mainTexture;
		private Dictionary<string, Vector2> offsets = new Dictionary<string, Vector2>();
		private Dictionary<string, Vector2> scales = new Dictionary<string, Vector2>();

		internal Material Copy()
		{
			Material copy = (Material)MemberwiseClone();
			copy.offsets = new Dictionary<string, Vector2>(offsets);
			copy.scales = new Dictionary<string, Vector2>(scales);
			return copy;
		}

		public void SetTextureOffset(string propertyName, Vector2 offset) { offsets[propertyName] = offset; }
		public void SetTextureScale(string propertyName, Vector2 scale) { scales[propertyName] = scale; }

		public Vector2 GetTextureOffset(string propertyName)
		{
			Vector2 offset;
			return offsets.TryGetValue(propertyName, out offset) ? offset : new Vector2(0, 0);
		}

		public Vector2 GetTextureScale(string propertyName)
		{
			Vector2 scale;
			return scales.TryGetValue(propertyName, out scale) ? scale : new Vector2(1, 1);
		}
	}

	public class Renderer : Component
	{
		public bool enabled = true;
		/// <summary>
		/// A plain field in this stub; in Unity, reading renderer.material gives the renderer its
		/// own copy of its material.
		/// </summary>
		public Material material = new Material();

		internal override Component CopyTo(GameObject target)
		{
			Renderer copy = (Renderer)base.CopyTo(target);
			copy.material = material.Copy();
			return copy;
		}
	}

	public class Collider : Component
	{
		public bool enabled = true;
	}

	public class CharacterController : Collider
	{
		/// <summary>
		/// This stub moves by the whole motion with no collision; Unity's Move stops at colliders
		/// and returns collision flags.
		/// </summary>
		public void Move(Vector3 motion) { transform.position = transform.position + motion; }
	}

	public class ControllerColliderHit { }

	public class Camera : Behaviour
	{
		public float orthographicSize = 5;

		public static Camera mainCamera
		{
			get
			{
				foreach (GameObject go in Host.scene)
				{
					Camera camera = go.GetComponent<Camera>();
					if (go.tag == "MainCamera" && camera != null && camera.enabled)
						return camera;
				}
				return null;
			}
		}
	}

	public class GUITexture : Behaviour
	{
		public Texture texture;
		public Rect pixelInset;

		public bool HitTest(Vector3 screenPosition)
		{
			float left = transform.position.x * Screen.width + pixelInset.x;
			float bottom = transform.position.y * Screen.height + pixelInset.y;
			return screenPosition.x >= left && screenPosition.x <= left + pixelInset.width
				&& screenPosition.y >= bottom && screenPosition.y <= bottom + pixelInset.height;
		}
	}

	public class GUIText : Behaviour
	{
		public string text = "";
	}

	public class AudioClip : Object
	{
		private int samples;
		private int frequency;

		public float length { get { return (float)samples / frequency; } }

		public static AudioClip Create(string name, int lengthSamples, int channels, int frequency, bool _3D, bool stream)
		{
			AudioClip clip = new AudioClip();
			clip.name = name;
			clip.samples = lengthSamples;
			clip.frequency = frequency;
			return clip;
		}
	}

	public class AudioSource : Behaviour
	{
		public float volume = 1;
		public float pitch = 1;
		public bool loop;
		public AudioClip clip;
		private bool playing;
		private float startedAt;

		/// <summary>
		/// Pitch plays no part here, while in Unity pitch changes playback speed and so how long a
		/// clip plays.
		/// </summary>
		public bool isPlaying { get { return playing && clip != null && (loop || Host.realtime - startedAt < clip.length); } }

		public void Play()
		{
			playing = clip != null;
			startedAt = Host.realtime;
		}

		public void Stop() { playing = false; }
	}

	public class AnimationEvent
	{
		public float time;
		public string functionName;
	}

	public class AnimationClip : Object
	{
		public float length;
		internal List<AnimationEvent> events = new List<AnimationEvent>();

		public void AddEvent(AnimationEvent animationEvent)
		{
			events.Insert(events.FindLastIndex(e => e.time <= animationEvent.time) + 1, animationEvent);
		}
	}

	public class Animation : Behaviour
	{
		public AnimationClip clip;
		public bool playAutomatically = true;
		private bool playing;
		private float time;
		private int nextEvent;
		private int plays;

		public bool isPlaying { get { return playing; } }

		public bool Play()
		{
			playing = clip != null;
			time = 0;
			nextEvent = 0;
			plays++;
			return playing;
		}

		public void Stop()
		{
			playing = false;
			plays++;
		}

		internal void Advance(float deltaTime)
		{
			if (!playing || !enabled)
				return;
			int play = plays;
			time += deltaTime;
			while (nextEvent < clip.events.Count && clip.events[nextEvent].time <= time)
			{
				gameObject.SendMessage(clip.events[nextEvent++].functionName);
				if (play != plays)
					return;
			}
			if (time >= clip.length)
				playing = false;
		}
	}
}
