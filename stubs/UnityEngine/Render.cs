// Stand-in of the Unity engine (headless): render, text, audio and camera parts. Nothing is drawn or heard.
using System;

namespace UnityEngine
{
	public class Texture : Object { }
	public class Texture2D : Texture { }

	public class TextAsset : Object
	{
		public TextAsset(string text) { this.text = text; }
		public string text { get; }
	}

	public class Material : Object
	{
		public Texture mainTexture;
		public Color color = Color.white;
		public void SetColor(string propertyName, Color value) { color = value; }
		internal Material LJ_Copy() { return (Material)MemberwiseClone(); }
	}

	public class Renderer : Component
	{
		public bool enabled = true;
		public Material material = new Material();
	}

	public class MeshRenderer : Renderer { }

	public class TextMesh : Component
	{
		public string text = string.Empty;
	}

	public class TrailRenderer : Renderer { }

	public class ParticleEmitter : Component
	{
		public bool emit;
		public void Emit() { }
	}

	public class AudioClip : Object { }

	public class AudioSource : Behaviour
	{
		public AudioClip clip;
		public float volume = 1;
		public bool isPlaying { get; private set; }
		public void Play() { isPlaying = true; }
		public void Stop() { isPlaying = false; }
	}

	public class Camera : Behaviour
	{
		/// <summary>The camera of the object tagged MainCamera.</summary>
		public static Camera main
		{
			get
			{
				foreach (GameObject go in Engine.Objects)
				{
					if (go.tag == "MainCamera" && go.activeInHierarchy && go.GetComponent<Camera>() != null) { return go.GetComponent<Camera>(); }
				}
				return null;
			}
		}

		/// <summary>A fixed mapping of the 720x1280 screen onto world x -9..9, y -12..20.</summary>
		public Vector3 ScreenToWorldPoint(Vector3 p)
		{
			return new Vector3(-9 + 18 * p.x / Screen.width, -12 + 32 * p.y / Screen.height, p.z);
		}
	}
}

namespace UnityEngine.UI
{
	public class Text : Behaviour
	{
		public string text = string.Empty;
	}
}
