// Stand-in for the Unity engine's player loop: scene loading, life cycle (Awake, OnEnable, Start, Update, OnDisable,
// OnDestroy), SendMessage, coroutines, deferred Destroy, Instantiate, and the frame loop that the host drives.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public static class Engine
	{
		public const float FrameTime = 1f / 30f;
		public static TextWriter Out = Console.Out;
		public static event Action<float> Tick;
		public static event Action Cleared;

		internal static List<GameObject> s_Objects = new List<GameObject>();
		static List<Object> s_DestroyQueue = new List<Object>();
		static List<Routine> s_Routines = new List<Routine>();
		static int s_Suspend;
		internal static long s_Frame;
		internal static double s_Time;

		class Routine
		{
			public MonoBehaviour owner;
			public IEnumerator body;
			public long resumeFrame;
			public double waitUntil;
			public bool endOfFrame, done;
		}

		public static void Print(string line) { Out.WriteLine(line); Out.Flush(); }

		// シーン読み込み: 組み立て中は Awake などを呼ばず、EndScene でまとめて呼ぶ
		public static void BeginScene() { s_Suspend++; }
		public static void EndScene()
		{
			s_Suspend--;
			foreach (GameObject g in s_Objects.ToArray())
				if (g.transform.parent == null) Refresh(g);
		}

		// プレハブ（アセット）: シーンに属さず、Instantiate で複製されるだけ
		public static GameObject MakeAsset(GameObject go) { go.m_IsAsset = true; return go; }

		public static void Run(float seconds)
		{
			int n = Math.Max(1, (int)Math.Ceiling(seconds / FrameTime - 1e-4));
			for (int i = 0; i < n; i++) Frame();
		}

		public static void Frame()
		{
			// フレームの合間（ホストのタップ）に頼まれた Destroy は、そのタップのフレームの終わりの分
			FlushDestroyQueue();
			s_Frame++;
			s_Time = s_Frame * (double)FrameTime;
			// Every frame advances time by the fixed FrameTime, so Time.time is the frame count
			// times 1/30 (frame 3 gives 0.1); in Unity deltaTime follows the real length of each
			// frame.
			Time.deltaTime = FrameTime;
			Time.time = (float)s_Time;
			var behaviours = s_Objects.ToArray().SelectMany(g => g.m_Components.OfType<MonoBehaviour>()).ToArray();
			foreach (MonoBehaviour b in behaviours)
				if (!b.m_Started && b.m_OnEnableCalled && !b.m_Destroyed) { b.m_Started = true; Call(b, "Start"); }
			// Only Start and Update are called by the frame loop; Unity also calls FixedUpdate and
			// LateUpdate, which no behaviour receives here.
			foreach (MonoBehaviour b in behaviours)
				if (b.m_Started && b.m_OnEnableCalled && !b.m_Destroyed) Call(b, "Update");
			foreach (Routine r in s_Routines.ToArray())
				if (!r.endOfFrame && r.resumeFrame <= s_Frame && r.waitUntil <= s_Time + 1e-6) Step(r);
			Tick?.Invoke(FrameTime);
			foreach (Routine r in s_Routines.ToArray())
				if (r.endOfFrame) { r.endOfFrame = false; Step(r); }
			s_Routines.RemoveAll(r => r.done);
			FlushDestroyQueue();
		}

		static void FlushDestroyQueue()
		{
			var queue = s_DestroyQueue.ToArray();
			s_DestroyQueue.Clear();
			foreach (Object o in queue) DestroyNow(o);
		}

		public static void Reset()
		{
			foreach (GameObject g in s_Objects) { g.m_Destroyed = true; foreach (Component c in g.m_Components) c.m_Destroyed = true; }
			s_Objects.Clear();
			s_DestroyQueue.Clear();
			s_Routines.Clear();
			s_Suspend = 0;
			s_Frame = 0;
			s_Time = 0;
			Resources.Clear();
			PlayerPrefs.Load();
			Cleared?.Invoke();
		}

		public static void LogException(Exception e)
		{
			if (e is TargetInvocationException && e.InnerException != null) e = e.InnerException;
			string at = (e.StackTrace ?? "").Split('\n').FirstOrDefault()?.Trim();
			Print("Exception: " + e.GetType().Name + ": " + e.Message + " " + at);
		}

		// 活性状態が変わった階層に Awake / OnEnable / OnDisable を配る
		internal static void Refresh(GameObject go)
		{
			if (s_Suspend > 0 || go.m_Destroyed) return;
			bool active = go.activeInHierarchy;
			foreach (Component c in go.m_Components.ToArray()) {
				if (c is ParticleSystem p) p.m_Born = !active ? -1f : p.m_Born < 0 ? Time.time : p.m_Born;
				if (!(c is MonoBehaviour b) || b.m_Destroyed) continue;
				if (active && !b.m_Awoken) { b.m_Awoken = true; Call(b, "Awake"); }
				active = go.activeInHierarchy;
				if (active && b.enabled && !b.m_OnEnableCalled) { b.m_OnEnableCalled = true; Call(b, "OnEnable"); }
				else if ((!active || !b.enabled) && b.m_OnEnableCalled) { b.m_OnEnableCalled = false; Call(b, "OnDisable"); }
				if (!active) StopCoroutines(b);
			}
			foreach (Transform t in go.transform.m_Children.ToArray()) Refresh(t.gameObject);
		}

		static void StopCoroutines(MonoBehaviour b)
		{
			foreach (Routine r in s_Routines) if (r.owner == (object)b) r.done = true;
		}

		static Dictionary<(Type, string), MethodInfo[]> s_Methods = new Dictionary<(Type, string), MethodInfo[]>();

		// 派生側から基底へ、private も含めて探す（MonoBehaviour 自身のメソッドは対象外）
		static MethodInfo[] Methods(Type type, string name)
		{
			if (s_Methods.TryGetValue((type, name), out var found)) return found;
			found = new MethodInfo[0];
			for (Type t = type; t != null && t != typeof(MonoBehaviour) && t != typeof(object); t = t.BaseType) {
				var ms = t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)
					.Where(m => m.Name == name && m.GetParameters().Length <= 1).ToArray();
				if (ms.Length > 0) { found = ms; break; }
			}
			s_Methods[(type, name)] = found;
			return found;
		}

		public static MethodInfo FindMethod(Type type, string name) { return Methods(type, name).FirstOrDefault(); }

		static object Call(MonoBehaviour b, string name)
		{
			MethodInfo m = Methods(b.GetType(), name).FirstOrDefault(x => x.GetParameters().Length == 0);
			return m == null ? null : Invoke(b, m, null);
		}

		static object Invoke(MonoBehaviour b, MethodInfo m, object[] args)
		{
			try {
				object r = m.Invoke(b, args);
				if (r is IEnumerator e) StartCoroutine(b, e);
				return r;
			} catch (Exception e) {
				LogException(e);
				return null;
			}
		}

		internal static void Send(GameObject go, string name, object value, bool hasValue, SendMessageOptions options)
		{
			bool received = false;
			if (go.activeInHierarchy) {
				foreach (MonoBehaviour b in go.m_Components.OfType<MonoBehaviour>().ToArray()) {
					var ms = Methods(b.GetType(), name);
					MethodInfo m = (hasValue ? ms.FirstOrDefault(x => x.GetParameters().Length == 1) : null)
						?? ms.FirstOrDefault(x => x.GetParameters().Length == 0) ?? ms.FirstOrDefault();
					if (m == null) continue;
					received = true;
					var ps = m.GetParameters();
					object[] args = null;
					if (ps.Length == 1) {
						Type pt = ps[0].ParameterType;
						object v = value;
						if (v == null && pt.IsValueType) v = Activator.CreateInstance(pt);
						else if (v != null && !pt.IsInstanceOfType(v) && v is IConvertible) v = Convert.ChangeType(v, pt);
						args = new object[] { v };
					}
					Invoke(b, m, args);
				}
			}
			if (!received && options == SendMessageOptions.RequireReceiver)
				Debug.LogError("SendMessage " + name + " has no receiver!");
		}

		internal static Coroutine StartCoroutine(MonoBehaviour owner, IEnumerator body)
		{
			if (!owner.gameObject.activeInHierarchy) {
				Debug.LogError("Coroutine couldn't be started because the game object '" + owner.gameObject.name + "' is inactive!");
				return null;
			}
			Routine r = new Routine { owner = owner, body = body };
			s_Routines.Add(r);
			Step(r);
			return new Coroutine();
		}

		static void Step(Routine r)
		{
			if (r.done) return;
			if (r.owner == null || !r.owner.gameObject.activeInHierarchy) { r.done = true; return; }
			try {
				if (!r.body.MoveNext()) { r.done = true; return; }
			} catch (Exception e) {
				LogException(e);
				r.done = true;
				return;
			}
			object y = r.body.Current;
			r.resumeFrame = s_Frame + 1;
			r.waitUntil = 0;
			// Any other yielded value, including null, a Coroutine or a nested IEnumerator,
			// resumes the routine in the next frame; Unity instead waits for a yielded coroutine
			// to finish.
			if (y is WaitForSeconds w) { r.waitUntil = s_Time + w.m_Seconds; r.resumeFrame = s_Frame + 1; }
			else if (y is WaitForEndOfFrame) r.endOfFrame = true;
		}

		internal static void DestroyLater(Object obj)
		{
			if ((object)obj != null && !s_DestroyQueue.Contains(obj)) s_DestroyQueue.Add(obj);
		}

		static void DestroyNow(Object obj)
		{
			if (obj.m_Destroyed) return;
			if (obj is GameObject go) {
				if (go.transform.m_Parent != null) go.transform.m_Parent.m_Children.Remove(go.transform);
				go.transform.m_Parent = null;
				DestroyTree(go);
			} else if (obj is Component c && !(c is Transform)) {
				if (c is MonoBehaviour b) Finish(b);
				c.gameObject.m_Components.Remove(c);
				c.m_Destroyed = true;
			}
		}

		static void DestroyTree(GameObject go)
		{
			foreach (Transform t in go.transform.m_Children.ToArray()) DestroyTree(t.gameObject);
			foreach (Component c in go.m_Components.ToArray()) {
				if (c is MonoBehaviour b) Finish(b);
				c.m_Destroyed = true;
			}
			go.m_Destroyed = true;
			s_Objects.Remove(go);
		}

		static void Finish(MonoBehaviour b)
		{
			StopCoroutines(b);
			if (b.m_OnEnableCalled) { b.m_OnEnableCalled = false; Call(b, "OnDisable"); }
			if (b.m_Awoken) Call(b, "OnDestroy");
		}

		// Instantiate: 階層とコンポーネントを複製し、プレハブ内への参照は複製先に付け替える
		internal static Object Clone(Object original, Transform parent, Tuple<Vector3, Quaternion> pose)
		{
			if (original is Component oc) {
				GameObject g = (GameObject)Clone(oc.gameObject, parent, pose);
				return g.m_Components[oc.gameObject.m_Components.IndexOf(oc)];
			}
			// Anything that is neither a GameObject nor a Component comes back as the same
			// instance, while Unity's Instantiate returns a new copy of, for example, a
			// ScriptableObject or a Material.
			if (!(original is GameObject src)) return original;
			var map = new Dictionary<object, object>(ReferenceEqualityComparer.Instance);
			s_Suspend++;
			GameObject copy = CopyTree(src, map);
			foreach (var pair in map.ToArray())
				if (pair.Key is Component sc && !(sc is Transform)) {
					CopyFields(sc, (Component)pair.Value, map);
					if (sc is MonoBehaviour sb) ((MonoBehaviour)pair.Value).enabled = sb.enabled;
				}
			copy.name = src.name + "(Clone)";
			if (parent != null) copy.transform.SetParent(parent, false);
			if (pose != null) { copy.transform.localPosition = pose.Item1; copy.transform.localRotation = pose.Item2; }
			s_Suspend--;
			Refresh(copy);
			return copy;
		}

		static GameObject CopyTree(GameObject src, Dictionary<object, object> map)
		{
			GameObject dst = new GameObject(src.name);
			dst.tag = src.tag;
			dst.m_ActiveSelf = src.m_ActiveSelf;
			map[src] = dst;
			if (src.transform is RectTransform srt) dst.AddComponent<RectTransform>().sizeDelta = srt.sizeDelta;
			Transform st = src.transform, dt = dst.transform;
			dt.localPosition = st.localPosition; dt.localRotation = st.localRotation; dt.localScale = st.localScale;
			map[st] = dt;
			foreach (Component c in src.m_Components) {
				if (c is Transform) continue;
				Component n = (Component)Activator.CreateInstance(c.GetType());
				dst.AttachClone(n);
				map[c] = n;
			}
			foreach (Transform child in st.m_Children) {
				if (child.m_Destroyed) continue;
				CopyTree(child.gameObject, map).transform.SetParent(dt, false);
			}
			return dst;
		}

		static readonly Assembly s_Self = typeof(Engine).Assembly;

		static void CopyFields(object src, object dst, Dictionary<object, object> map)
		{
			for (Type t = src.GetType(); t != null && t != typeof(MonoBehaviour) && t != typeof(Component) && t != typeof(Object) && t != typeof(object); t = t.BaseType) {
				foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)) {
					// エンジン側の部品は状態をすべて、ゲーム側はシリアライズされるフィールドだけ写す
					bool copy = !f.IsDefined(typeof(NonSerializedAttribute)) && (t.Assembly == s_Self
						|| (f.IsPublic || f.IsDefined(typeof(SerializeField))) && !f.IsInitOnly && Serializable(f.FieldType));
					if (copy) f.SetValue(dst, CopyValue(f.GetValue(src), map));
				}
			}
		}

		static bool Serializable(Type t)
		{
			if (t.IsArray) return Serializable(t.GetElementType());
			if (t.IsGenericType && t.GetGenericTypeDefinition() == typeof(List<>)) return Serializable(t.GetGenericArguments()[0]);
			return t.IsPrimitive || t.IsEnum || t == typeof(string) || typeof(Object).IsAssignableFrom(t)
				|| (t.Assembly == s_Self && t.IsValueType) || t.IsDefined(typeof(SerializableAttribute), false);
		}

		static object CopyValue(object v, Dictionary<object, object> map)
		{
			if (v == null || v is string || v.GetType().IsValueType && !(v is IEnumerable)) return v;
			if (v is Object o) return map.TryGetValue(o, out var m) ? m : o;
			if (v is Array a) {
				Array n = Array.CreateInstance(a.GetType().GetElementType(), a.Length);
				for (int i = 0; i < a.Length; i++) n.SetValue(CopyValue(a.GetValue(i), map), i);
				return n;
			}
			if (v is IList list && v.GetType().IsGenericType) {
				IList n = (IList)Activator.CreateInstance(v.GetType());
				foreach (object e in list) n.Add(CopyValue(e, map));
				return n;
			}
			if (v.GetType().IsDefined(typeof(SerializableAttribute), false) && v.GetType().Assembly != typeof(object).Assembly) {
				object n = System.Runtime.CompilerServices.RuntimeHelpers.GetUninitializedObject(v.GetType());
				foreach (FieldInfo f in v.GetType().GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic))
					f.SetValue(n, CopyValue(f.GetValue(v), map));
				return n;
			}
			return v;
		}
	}

	public static class Time
	{
		public static float deltaTime { get; internal set; }
		public static float time { get; internal set; }
	}

	public class WaitForSeconds
	{
		internal float m_Seconds;
		public WaitForSeconds(float seconds) { m_Seconds = seconds; }
	}

	public class WaitForEndOfFrame { }

	[AttributeUsage(AttributeTargets.Field)]
	public class SerializeField : Attribute { }

	[AttributeUsage(AttributeTargets.Field)]
	public class HeaderAttribute : Attribute
	{
		public HeaderAttribute(string header) { }
	}
}
