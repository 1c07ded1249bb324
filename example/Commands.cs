// The typed commands, one a line: what a player's taps and the passing of time do to the running game.
//   send <Tag> <Message> [int|float|true|false]   a scene button wired to SendMessage on the object with that tag
//   tap <object path> <Method> [arg]               a button's onClick: the method of the component that has it, on the
//                                                  object or its nearest parent ("(Clone)" may be left out of names)
//   wait <seconds>                                 run frames
//   show                                           screen, era, UI, language, slots, events set, open boards,
//                                                  order, layout, camera, effects
//   quit
// Each send and tap is followed by half a second of frames, as after a player's tap.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Text;
using UnityEngine;
using UnityEngine.UI;

public static class Commands
{
	public const float TapTime = 0.5f;

	/// <summary>Runs one command line; prints and returns what it has to say ("" if nothing), or null for quit.</summary>
	public static string Run(string line)
	{
		// Splitting on null splits at any whitespace, and RemoveEmptyEntries drops runs of spaces,
		// so "  tap  A  B " gives the three words tap, A, B; a first word starting with # makes
		// the line a comment.
		string[] w = line.Trim().Split((char[])null, StringSplitOptions.RemoveEmptyEntries);
		if (w.Length == 0 || w[0].StartsWith("#")) return "";
		string output;
		switch (w[0]) {
			case "quit": return null;
			// Words after the fourth are ignored; with fewer than three words the guard fails and
			// the line falls through to the usage error.
			case "send" when w.Length >= 3: output = Send(w[1], w[2], w.Length > 3 ? w[3] : null); break;
			case "tap" when w.Length >= 3: output = Tap(w[1], w[2], w.Length > 3 ? w[3] : null); break;
			// A count the invariant culture can't read, such as "1,5", fails the guard and prints
			// usage; a valid wait returns "" at once, printing nothing and adding no tap time.
			case "wait" when w.Length == 2 && float.TryParse(w[1], NumberStyles.Float, CultureInfo.InvariantCulture, out float s):
				Engine.Run(s);
				return "";
			case "show": output = Show(); break;
			default: output = "error: usage: send <Tag> <Message> [arg] | tap <path> <Method> [arg] | wait <seconds> | show | quit"; break;
		}
		// Output is printed before the frames run, and a send or tap still gets its half second of
		// frames even when it returned an error.
		if (output != "") Engine.Print(output);
		if (w[0] == "send" || w[0] == "tap") Engine.Run(TapTime);
		return output;
	}

	static string Send(string tag, string message, string arg)
	{
		GameObject go = GameObject.FindWithTag(tag);
		if (go == null) return "error: no object tagged " + tag;
		if (arg == null) go.SendMessage(message);
		else go.SendMessage(message, Arg(arg));
		return "";
	}

	/// <summary>
	/// The order of tries decides the type: "2" becomes int 2, "2.5" or "1e3" a float, "true" a
	/// bool, and anything else stays a string.
	/// </summary>
	static object Arg(string arg)
	{
		if (int.TryParse(arg, NumberStyles.Integer, CultureInfo.InvariantCulture, out int i)) return i;
		if (float.TryParse(arg, NumberStyles.Float, CultureInfo.InvariantCulture, out float f)) return f;
		if (bool.TryParse(arg, out bool b)) return b;
		return arg;
	}

	static string Tap(string path, string method, string arg)
	{
		GameObject go = Find(path);
		if (go == null) return "error: no object " + path;
		if (!go.activeInHierarchy) return "error: " + path + " is not shown";
		// The search climbs from the tapped object to the root; on each level components are tried
		// in GetComponents order, and the first MonoBehaviour with a matching method is the only
		// one called.
		for (Transform t = go.transform; t != null; t = t.parent) {
			foreach (Component c in t.gameObject.GetComponents()) {
				MethodInfo m = c is MonoBehaviour ? Engine.FindMethod(c.GetType(), method) : null;
				if (m == null) continue;
				try {
					// Every parameter is built from the same single argument, so a two-parameter
					// method gets it converted twice.
					object[] args = m.GetParameters().Select(p => TapArg(p.ParameterType, arg, go)).ToArray();
					// A returned IEnumerator is started on the component that owns the method, so
					// its body runs over the following frames.
					if (m.Invoke(c, args) is IEnumerator routine) ((MonoBehaviour)c).StartCoroutine(routine);
				} catch (Exception e) {
					// A throwing method, or an argument that can't be converted, is logged, and
					// the tap still counts as done.
					Engine.LogException(e);
				}
				return "";
			}
		}
		return "error: no method " + method + " on " + path;
	}

	// a component parameter (a slider's onValueChanged passes the slider) is the tapped object's, set to the value
	static object TapArg(Type type, string arg, GameObject tapped)
	{
		// The component comes from the tapped object, not from the parent that holds the method;
		// for a slider the value is set first, so "0.3" leaves slider.value at 0.3 when the method
		// reads it.
		if (typeof(Component).IsAssignableFrom(type)) {
			Component c = tapped.GetComponent(type);
			if (c is Slider slider && arg != null) slider.value = float.Parse(arg, CultureInfo.InvariantCulture);
			return c;
		}
		if (typeof(Delegate).IsAssignableFrom(type)) return Delegate.CreateDelegate(type, typeof(Commands).GetMethod(nameof(Done), BindingFlags.Static | BindingFlags.NonPublic));
		if (arg == null) return type.IsValueType ? Activator.CreateInstance(type) : null;
		// The argument is parsed as in Arg and then converted, so "2" reaches a float parameter as
		// 2f, while a word given for an int parameter throws.
		return Convert.ChangeType(Arg(arg), type, CultureInfo.InvariantCulture);
	}

	static void Done() { }

	/// <summary>The object at that path: a root of the scene (or an object with that tag), then children by name.</summary>
	public static GameObject Find(string path)
	{
		string[] parts = path.Split('/', StringSplitOptions.RemoveEmptyEntries);
		if (parts.Length == 0) return null;
		// A root that was destroyed compares equal to null, so the tag lookup is used instead.
		GameObject go = Scene.Roots.TryGetValue(parts[0], out GameObject root) && root != null ? root : GameObject.FindWithTag(parts[0]);
		foreach (string part in parts.Skip(1)) {
			if (go == null) return null;
			Transform next = null;
			// Only direct children are searched, so every level must be named; the first child in
			// order whose name matches exactly or with "(Clone)" added wins.
			foreach (Transform c in go.transform)
				if (c.gameObject.name == part || c.gameObject.name == part + "(Clone)") { next = c; break; }
			// A missing child leaves go null, which the next part or the return passes on.
			go = next?.gameObject;
		}
		return go;
	}

	public static string Show()
	{
		// Maps each Const.Item constant's number to its field name, for naming slot contents.
		var items = typeof(Const.Item).GetFields().ToDictionary(f => (int)f.GetValue(null), f => f.Name);
		var ui = GameObject.FindWithTag("UIController")?.GetComponent<UIController>();
		var sb = new StringBuilder();
		sb.Append("screen ").Append(ApplicationController.nowScreenNo).AppendLine();
		sb.Append("era ").AppendLine(ApplicationController.jidai == Const.Jidai.KAKO ? "past" : "present");
		if (ui != null) {
			// The checks run in order, so an active title hides every other state; "hint" is
			// reported only when no title, game or clear object is active.
			sb.Append("ui ").Append(ui.m_TitleUIObj.activeSelf ? "title" : ui.m_GameObj.activeSelf ? "game" : ui.m_ClearObj.activeSelf ? "clear" : ApplicationController.onHint ? "hint" : "none");
			var title = ui.m_TitleButtonObj.GetComponent<TitleButtonObj>();
			var labels = ui.m_TitleUIObj.GetComponent<TitleUIObj>();
			if (ui.m_TitleUIObj.activeSelf && title != null && labels != null)
				sb.Append(" buttons=").Append(string.Join(",", new[] { ("Start", title.m_StartButtonObj), ("Continue", title.m_LoadButtonObj), ("Switch", title.m_MoveButtonObj) }
					.Where(b => b.Item2.activeInHierarchy).Select(b => b.Item1)))
					.Append(" labels=").Append(labels.m_StartButtonTextJPNObj.activeSelf ? "Japanese" : "English");
			if (GameObject.FindWithTag("ApplicationController")?.GetComponent<ApplicationController>().m_DebugObj.activeSelf == true) sb.Append(" debug");
			if (ApplicationController.onMoveLock) sb.Append(" movelock");
			if (ApplicationController.onTimeLineLock) sb.Append(" timeline");
			Image flash = GameObject.FindWithTag("FadeObj")?.transform.Find("EscapeFlashImage")?.GetComponent<Image>();
			if (flash != null && flash.gameObject.activeSelf) sb.Append(" flash=").Append(flash.color.a.ToString("0.##", CultureInfo.InvariantCulture));
			if (ui.m_LockImageObj.activeInHierarchy)
				sb.Append(" lock=").Append(ui.m_LockImageObj.GetComponent<LockImageObj>().m_LockImage.sprite == ui.m_LockImageObj.GetComponent<LockImageObj>().m_UnLockSprite ? "open" : "locked");
			sb.AppendLine();
		}
		sb.Append("language ").Append(typeof(Const.Language).GetFields().FirstOrDefault(f => (int)f.GetValue(null) == ApplicationController.language)?.Name)
			.Append(" localization=").AppendLine(AutoLocalization.SingletonScriptableObject<AutoLocalization.LocalizationData>.Entity.CurrentLanguage.ToString());
		// An entry of 99 prints as "-"; any other number n prints as n:name ("?" when no constant
		// has it), followed by the mark that itemInfo[n] gives, e.g. "3:Key(selected)".
		sb.Append("slots ").AppendLine(string.Join(" ", ApplicationController.itemTBL.Select(n =>
			n == 99 ? "-" : n + ":" + (items.TryGetValue(n, out string name) ? name : "?")
			+ (ApplicationController.itemInfo[n] == Const.ItemInfo.SELECT_ITEM ? "(selected)" : ApplicationController.itemInfo[n] == Const.ItemInfo.ZOOM_ITEM ? "(zoomed)" : ""))));
		// Prints the indexes of the set flags, e.g. flags at 1 and 4 give "events 1 4".
		sb.Append("events ").AppendLine(string.Join(" ", Enumerable.Range(0, ApplicationController.eventInfo.Length).Where(i => ApplicationController.eventInfo[i])));
		var boards = new List<string>();
		if (ui != null)
			foreach (Transform canvas in new Transform[] { ui.canvasParent, ui.itemCanvasParent })
				foreach (Transform b in canvas)
					if (b.gameObject.activeSelf) boards.Add(Clean(b.gameObject.name) + Detail(b));
		sb.Append("boards ").AppendLine(string.Join(" ", boards));
		// the order of the order mini-games, as its pictures show it
		var order = new List<string>();
		// Depth-first over active children only, so an inactive child hides its whole subtree;
		// each active Image with a sprite adds that sprite's name in hierarchy order.
		void Pictures(Transform t) { foreach (Transform c in t) if (c.gameObject.activeSelf) { if (c.GetComponent<Image>()?.sprite != null) order.Add(c.GetComponent<Image>().sprite.name); Pictures(c); } }
		foreach (Transform screen in GameObject.FindWithTag("PanelWall").GetComponent<PanelWall>().m_PanelWallCanvasParent)
			if (screen.Find("Order") is Transform o && o.gameObject.activeInHierarchy) Pictures(o);
		if (order.Count > 0) sb.Append("order ").AppendLine(string.Join(" ", order));
		if (ui != null) {
			// what InitUI, SetCanvasScale and InitItemProc place by the screen's shape
			var slot = GameObject.FindWithTag("ItemController")?.GetComponent<ItemController>().m_ItemSlot[0].transform;
			// onAspect34 is checked before onAspect919, and when neither is set the layout is
			// 9:16.
			sb.Append("layout ").Append(ApplicationController.onAspect34 ? "4:3" : ApplicationController.onAspect919 ? "9:19" : "9:16")
				.Append(" canvas-match=").Append(F(ui.canvasParent.GetComponent<CanvasScaler>().matchWidthOrHeight))
				.Append(" menu-x=").Append(F(ui.m_MenuButtonObj.transform.localPosition.x))
				.Append(" title-y=").Append(F(ui.m_TitleObj.transform.localPosition.y))
				.Append(" slot1=").Append(F(slot.localPosition.x)).Append(",").Append(F(slot.localPosition.y))
				.Append(" slot-scale=").AppendLine(F(slot.localScale.x));
		}
		Camera camera = Camera.main;
		if (camera != null)
			sb.Append("camera ").Append(Vec(camera.transform.localPosition)).Append(" rot ").Append(Vec(camera.transform.localRotation.eulerAngles))
				.Append(" fov ").AppendLine(camera.fieldOfView.ToString("0.##", CultureInfo.InvariantCulture));
		// Effect-tagged objects come first, then EFFFire ones; this last line has no newline at
		// its end.
		sb.Append("effects ").Append(string.Join(" ", GameObject.FindGameObjectsWithTag("Effect").Concat(GameObject.FindGameObjectsWithTag("EFFFire"))
			.Select(e => Clean(e.name))));
		return sb.ToString();
	}

	// a board's open page (hint and answer pages: the page's class, then its page) and its sliders
	static string Detail(Transform board)
	{
		var sb = new StringBuilder();
		// For a board whose active Hint4 child has Page2 active, this gives ":Hint4:Page2",
		// because hint and answer children are described recursively.
		foreach (Transform c in board) {
			if (!c.gameObject.activeSelf) continue;
			if (c.gameObject.name.StartsWith("Page")) sb.Append(":").Append(c.gameObject.name);
			if (c.GetComponent<HintBase>() != null || c.GetComponent<AnswerBase>() != null) sb.Append(":").Append(Clean(c.gameObject.name)).Append(Detail(c));
			if (c.GetComponent<Slider>() is Slider slider) sb.Append(":").Append(c.gameObject.name).Append("=").Append(slider.value.ToString("0.##", CultureInfo.InvariantCulture));
		}
		return sb.ToString();
	}

	/// <summary>
	/// Up to three decimals, with trailing zeros dropped: 0.5f gives "0.5" and 1f gives "1".
	/// </summary>
	static string F(float f) { return f.ToString("0.###", CultureInfo.InvariantCulture); }

	static string Clean(string name) { return name.Replace("(Clone)", ""); }

	static string Vec(Vector3 v)
	{
		// Values under 0.005 in size print as 0, which avoids "-0": (0.001, 90.004, -0.001) gives
		// "0,90,0".
		return string.Join(",", new[] { v.x, v.y, v.z }.Select(f => (Math.Abs(f) < 0.005f ? 0f : f).ToString("0.##", CultureInfo.InvariantCulture)));
	}
}
