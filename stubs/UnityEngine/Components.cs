// Stand-in for the Unity engine's built-in components: Camera, AudioSource, Animator, ParticleSystem, Renderer.
// What a player would hear is printed; nothing is drawn.
using System;

namespace UnityEngine
{
	public class Camera : Behaviour
	{
		public float fieldOfView { get; set; } = 60f;
		public static Camera main { get { return GameObject.FindWithTag("MainCamera")?.GetComponent<Camera>(); } }
	}

	public class AudioSource : Behaviour
	{
		public float volume { get; set; } = 1f;
		/// <summary>
		/// isPlaying stays true until Stop is called; in Unity it turns false by itself once a
		/// non-looping clip finishes playing.
		/// </summary>
		public bool isPlaying { get; private set; }
		public void Play() { isPlaying = true; Engine.Print("Sound " + gameObject.name + " (volume " + volume.ToString("0.##", System.Globalization.CultureInfo.InvariantCulture) + ")"); }
		public void Stop() { isPlaying = false; }
	}

	public class Animator : Behaviour
	{
		// アニメーションイベントの代わりにホストが受け取る
		public static event Action<Animator, string> Triggered;
		// 描画しないのでアニメーションの状態は持たない
		public void SetBool(string name, bool value) { }
		public void SetTrigger(string name) { Triggered?.Invoke(this, name); }
	}

	public class ParticleSystem : Component
	{
		public float duration = 1f;
		[NonSerialized] internal float m_Born = -1f;
		// 有効になるたびに再生し、再生時間を過ぎると消える
		public bool IsAlive(bool withChildren) { return m_Born >= 0 && Time.time - m_Born < duration; }
	}

	public class Renderer : Component
	{
		[NonSerialized] Material m_Material;
		public Material material { get { return m_Material ?? (m_Material = new Material()); } set { m_Material = value; } }
	}

	public class MeshRenderer : Renderer { }
}
