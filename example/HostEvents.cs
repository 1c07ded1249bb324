// What the Unity editor's assets would do by themselves and the scripts only receive: the animation events of
// the order mini-games' animals (DoTenitoru, then DoEndTakeout, after their "tenitoru" trigger) and the
// timeline signals around AnimeController's timelines (StartTimeLine / EndTimeLine, item slots hidden meanwhile).
using System.Collections;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.Playables;

public class HostEvents : MonoBehaviour
{
	static HostEvents s_Current;
	static bool s_Hooked;
	bool m_TimelinePlaying;

	void Awake()
	{
		s_Current = this;
		if (s_Hooked) return;
		s_Hooked = true;
		Animator.Triggered += (animator, trigger) => {
			if (trigger == "tenitoru" && s_Current != null) s_Current.StartCoroutine(s_Current.TakeOut(animator.gameObject));
		};
	}

	// the animal takes the order in its hand, then reacts
	IEnumerator TakeOut(GameObject chara)
	{
		yield return new WaitForSeconds(0.5f);
		if (chara == null) yield break;
		chara.SendMessage("DoTenitoru");
		yield return new WaitForSeconds(2.0f);
		if (chara != null) chara.SendMessage("DoEndTakeout");
	}

	void Update()
	{
		AnimeController anime = GameObject.FindWithTag("RoomController")?.GetComponent<AnimeController>();
		if (anime == null) return;
		bool playing = typeof(AnimeController).GetFields(BindingFlags.Instance | BindingFlags.Public)
			.Select(f => f.GetValue(anime) as PlayableDirector).Any(d => d != null && d.state == PlayState.Playing);
		if (playing == m_TimelinePlaying) return;
		m_TimelinePlaying = playing;
		GameObject ui = GameObject.FindWithTag("UIController");
		ui.SendMessage(playing ? "StartTimeLine" : "EndTimeLine");
		ui.SendMessage("SetActiveItemSlotForAnime", !playing);
	}
}
