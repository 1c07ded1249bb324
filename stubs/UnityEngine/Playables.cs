// Stand-in for Unity's Timeline player (UnityEngine.Playables.PlayableDirector): plays for its duration, then stops.
namespace UnityEngine.Playables
{
	public enum PlayState { Paused, Playing }

	public class PlayableDirector : Behaviour
	{
		public float duration = 1f;
		[System.NonSerialized] float m_Left;
		public PlayState state { get; private set; }

		public void Play()
		{
			if (state != PlayState.Playing) Engine.Tick += Advance;
			state = PlayState.Playing;
			m_Left = duration;
		}

		void Advance(float dt)
		{
			m_Left -= dt;
			if (m_Left > 0 && this != null) return;
			state = PlayState.Paused;
			Engine.Tick -= Advance;
		}
	}
}
