// A plain stand-in for the Unity engine (UnityEngine), which can't be had on this machine: only the
// members the game's scripts call, written from those calls, plus the frame loop (Engine) that the
// host in example/ drives. It draws nothing; sounds and links are printed on standard output.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using UnityEngine.SocialPlatforms;

namespace UnityEngine
{
	public class Object
	{
		string objectName;
		internal bool destroyed;
		public virtual string name { get { return objectName; } set { objectName = value; } }

		// Unity's "fake null": a destroyed object equals null.
		public static bool operator ==(Object a, Object b)
		{
			bool aNull = (object)a == null || a.destroyed, bNull = (object)b == null || b.destroyed;
			return aNull || bNull ? aNull && bNull : ReferenceEquals(a, b);
		}
		public static bool operator !=(Object a, Object b) { return !(a == b); }
		public override bool Equals(object other) { return base.Equals(other); }
		public override int GetHashCode() { return base.GetHashCode(); }

		/// <summary>
		/// Only GameObjects can be cloned here: a component passed in fails the cast, while Unity
		/// clones its GameObject and returns the copied component.
		/// </summary>
		public static Object Instantiate(Object original) { return Engine.Clone((GameObject)original, null, null); }
		public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
		{
			return Engine.Clone((GameObject)original, position, rotation);
		}
		/// <summary>Takes effect at the end of the frame, children with the parent.</summary>
		public static void Destroy(Object obj)
		{
			// Anything but a GameObject is ignored here, while Unity's Destroy on a component
			// removes only that component.
			if (obj is GameObject g && !g.destroyed) Engine.doomed.Add(g);
		}
		public static T FindObjectOfType<T>() where T : Object { return FindObjectsOfType<T>().FirstOrDefault(); }
		public static T[] FindObjectsOfType<T>() where T : Object { return Engine.Components().OfType<T>().ToArray(); }
		public static Object[] FindObjectsOfType(Type type)
		{
			var found = Engine.Components().Where(type.IsInstanceOfType).ToArray();
			var result = Array.CreateInstance(type, found.Length);
			Array.Copy(found, result, found.Length);
			return (Object[])result;
		}
	}

	public sealed class GameObject : Object
	{
		internal readonly List<Component> components = new List<Component>();
		internal bool sceneRoot;
		public string tag = "Untagged";
		public Transform transform { get; }
		public bool activeSelf { get; internal set; } = true;
		public bool activeInHierarchy
		{
			get { return activeSelf && (transform.parent != null ? transform.parent.gameObject.activeInHierarchy : sceneRoot); }
		}
		internal bool InScene { get { return transform.parent != null ? transform.parent.gameObject.InScene : sceneRoot; } }

		/// <summary>A new object stands outside the scene (as a prefab) until Engine.Load takes it.</summary>
		public GameObject(string name)
		{
			this.name = name;
			transform = new Transform();
			Attach(transform);
		}
		internal void Attach(Component component)
		{
			component.gameObject = this;
			components.Add(component);
		}
		public void SetActive(bool value)
		{
			activeSelf = value;
			// No OnEnable or OnDisable is sent here or anywhere in this stub, while Unity sends
			// them as objects and behaviours become active or inactive.
			Engine.Awaken(this);
		}
		public T AddComponent<T>() where T : Component, new()
		{
			var component = new T();
			Attach(component);
			Engine.Awaken(this);
			return component;
		}
		public T GetComponent<T>() { return components.OfType<T>().FirstOrDefault(); }
		public T[] GetComponents<T>() { return components.OfType<T>().ToArray(); }
		/// <summary>
		/// The name is compared whole, while Unity reads a name containing '/' as a path through
		/// the hierarchy.
		/// </summary>
		public static GameObject Find(string name) { return Engine.Objects().FirstOrDefault(g => g.name == name); }
		public static GameObject FindWithTag(string tag) { return FindGameObjectWithTag(tag); }
		/// <summary>
		/// An undefined tag gives null here, unlike Unity, which throws.
		/// </summary>
		public static GameObject FindGameObjectWithTag(string tag) { return Engine.Objects().FirstOrDefault(g => g.tag == tag); }
		public static GameObject[] FindGameObjectsWithTag(string tag) { return Engine.Objects().Where(g => g.tag == tag).ToArray(); }
	}

	public class Component : Object
	{
		internal bool awoken, started;
		public GameObject gameObject { get; internal set; }
		public Transform transform { get { return gameObject.transform; } }
		public override string name { get { return gameObject.name; } set { gameObject.name = value; } }
		public T GetComponent<T>() { return gameObject.GetComponent<T>(); }
		public T[] GetComponents<T>() { return gameObject.GetComponents<T>(); }
		/// <summary>What `show` lists for this component.</summary>
		internal virtual string Describe() { return ""; }
		internal static string Number(float value) { return value.ToString("0.###", CultureInfo.InvariantCulture); }
	}

	public class Behaviour : Component
	{
		/// <summary>
		/// A plain field here, so switching it sends nothing, while in Unity enabling or disabling
		/// sends OnEnable or OnDisable.
		/// </summary>
		public bool enabled = true;
	}

	public class MonoBehaviour : Behaviour
	{
		/// <summary>Runs to the first yield at once, then on each frame; it ends with its object.</summary>
		public Coroutine StartCoroutine(IEnumerator routine)
		{
			Engine.StartCoroutine(this, routine);
			// Always returns null, while Unity returns a Coroutine. It also runs to its first
			// yield on an inactive object, where Unity logs an error and starts nothing.
			return null;
		}
	}

	public sealed class Coroutine { }

	public class WaitForSeconds
	{
		internal readonly float seconds;
		public WaitForSeconds(float seconds) { this.seconds = seconds; }
	}

	public class Transform : Component
	{
		Transform parentTransform;
		internal readonly List<Transform> children = new List<Transform>();
		/// <summary>
		/// A plain field, not tied to the parent: moving a parent leaves its children where they
		/// are, while in Unity position is in world space and children follow.
		/// </summary>
		public Vector3 position;
		public Quaternion rotation = Quaternion.identity;
		public Vector3 localScale = new Vector3(1, 1, 1);
		public Vector3 lossyScale { get { return parent == null ? localScale : Vector3.Scale(localScale, parent.lossyScale); } }
		public int childCount { get { return children.Count; } }
		public Transform GetChild(int index) { return children[index]; }
		public void Translate(Vector3 translation) { position += translation; }
		public Transform parent
		{
			get { return parentTransform; }
			set
			{
				bool inScene = gameObject.InScene;
				if (parentTransform != null) parentTransform.children.Remove(this);
				else Engine.roots.Remove(gameObject);
				parentTransform = value;
				gameObject.sceneRoot = value == null && inScene;
				if (value != null) value.children.Add(this);
				else if (inScene) Engine.roots.Add(gameObject);
				Engine.Awaken(gameObject);
			}
		}
	}

	public class Camera : Behaviour
	{
		static Camera cached;
		/// <summary>The active Camera tagged MainCamera.</summary>
		public static Camera main
		{
			get
			{
				if (cached == null || !cached.gameObject.activeInHierarchy || cached.gameObject.tag != "MainCamera")
					cached = GameObject.FindGameObjectWithTag("MainCamera")?.GetComponent<Camera>();
				return cached;
			}
		}
	}

	public class Sprite : Object { }
	public class AudioClip : Object { }
	public class AnimationClip : Object
	{
		public float length;
	}

	public class Renderer : Component
	{
		public int sortingOrder;
	}
	public class MeshRenderer : Renderer { }
	public class SpriteRenderer : Renderer
	{
		public Sprite sprite;
		public Color color = new Color(1, 1, 1, 1);
		internal override string Describe()
		{
			return (sprite != null ? " sprite=\"" + sprite.name + "\"" : "") + (color.a < 1 ? " alpha=" + Number(color.a) : "");
		}
	}
	public class TextMesh : Component
	{
		public string text = "";
		internal override string Describe() { return " text=\"" + text + "\""; }
	}
	public class Collider2D : Behaviour { }
	public class BoxCollider2D : Collider2D { }

	public class AudioSource : Behaviour
	{
		public float volume = 1;
		public AudioClip clip;
		public bool isPlaying { get; private set; }
		/// <summary>
		/// isPlaying stays true until Pause, since no clip ever ends here, and Play prints nothing;
		/// only PlayOneShot prints.
		/// </summary>
		public void Play() { isPlaying = true; }
		public void Pause() { isPlaying = false; }
		/// <summary>Prints `sound &lt;clip&gt;` where it can be heard.</summary>
		public void PlayOneShot(AudioClip clip)
		{
			if (volume > 0 && clip != null) Console.WriteLine("sound " + clip.name);
		}
		internal override string Describe() { return " volume=" + Number(volume); }
	}

	public class Animation : Behaviour
	{
		readonly Dictionary<string, AnimationClip> clips = new Dictionary<string, AnimationClip>();
		public AnimationClip clip;
		public bool isPlaying { get; private set; }
		public void AddClip(AnimationClip clip, string newName) { clips[newName] = clip; }
		public AnimationClip GetClip(string name) { return clips.TryGetValue(name, out var found) ? found : null; }
		/// <summary>
		/// Nothing is animated, and isPlaying stays true until Stop because clips never end here;
		/// Rewind does nothing.
		/// </summary>
		public bool Play() { return isPlaying = clip != null; }
		public bool Play(string animation) { return isPlaying = clips.ContainsKey(animation); }
		public void Stop() { isPlaying = false; }
		public void Rewind() { }
	}

	[AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
	public sealed class RequireComponent : Attribute
	{
		/// <summary>
		/// The argument is ignored, so AddComponent adds no required components, as Unity does for
		/// this attribute.
		/// </summary>
		public RequireComponent(Type requiredComponent) { }
	}
	[AttributeUsage(AttributeTargets.Field)]
	public sealed class HideInInspector : Attribute { }

	public static class Time
	{
		/// <summary>Scales deltaTime; 0 pauses the game's time.</summary>
		public static float timeScale = 1;
		public static float deltaTime { get; internal set; }
	}

	public static class Input
	{
		internal static bool tapped;
		public static bool GetMouseButtonDown(int button) { return button == 0 && tapped; }
	}

	public static class Random
	{
		static System.Random generator = new System.Random();
		public static void InitState(int seed) { generator = new System.Random(seed); }
		/// <summary>Both ends included.</summary>
		public static float Range(float min, float max) { return min + (float)generator.NextDouble() * (max - min); }
		/// <summary>max excluded.</summary>
		public static int Range(int min, int max) { return max <= min ? min : generator.Next(min, max); }
	}

	public static class Mathf
	{
		public static float Abs(float f) { return Math.Abs(f); }
		public static float Cos(float f) { return MathF.Cos(f); }
		public static float Lerp(float a, float b, float t) { return a + (b - a) * Math.Clamp(t, 0f, 1f); }
	}

	public struct Vector2
	{
		public float x, y;
	}

	public struct Vector3
	{
		public float x, y, z;
		public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
		public static Vector3 left { get { return new Vector3(-1, 0, 0); } }
		public static Vector3 right { get { return new Vector3(1, 0, 0); } }
		public float magnitude { get { return MathF.Sqrt(x * x + y * y + z * z); } }
		public static Vector3 operator +(Vector3 a, Vector3 b) { return new Vector3(a.x + b.x, a.y + b.y, a.z + b.z); }
		public static Vector3 operator -(Vector3 a, Vector3 b) { return new Vector3(a.x - b.x, a.y - b.y, a.z - b.z); }
		public static Vector3 operator *(Vector3 a, float d) { return new Vector3(a.x * d, a.y * d, a.z * d); }
		public static bool operator ==(Vector3 a, Vector3 b) { return (a - b).magnitude < 1e-5f; }
		public static bool operator !=(Vector3 a, Vector3 b) { return !(a == b); }
		public override bool Equals(object other) { return other is Vector3 v && this == v; }
		public override int GetHashCode() { return HashCode.Combine(x, y, z); }
		public static Vector3 Scale(Vector3 a, Vector3 b) { return new Vector3(a.x * b.x, a.y * b.y, a.z * b.z); }
		public static float Distance(Vector3 a, Vector3 b) { return (a - b).magnitude; }
		public static Vector3 MoveTowards(Vector3 current, Vector3 target, float maxDistanceDelta)
		{
			var gap = target - current;
			float length = gap.magnitude;
			return length <= maxDistanceDelta || length == 0 ? target : current + gap * (maxDistanceDelta / length);
		}
	}

	public struct Quaternion
	{
		public float x, y, z, w;
		public static Quaternion identity { get { return new Quaternion { w = 1 }; } }
	}

	public struct Color
	{
		public float r, g, b, a;
		public Color(float r, float g, float b, float a) { this.r = r; this.g = g; this.b = b; this.a = a; }
	}

	public static class Debug
	{
		public static void Log(object message) { Console.Error.WriteLine(message); }
		public static void LogException(Exception exception) { Console.Error.WriteLine(exception); }
	}

	public enum NetworkReachability
	{
		NotReachable,
		ReachableViaCarrierDataNetwork,
		ReachableViaLocalAreaNetwork
	}

	public static class Application
	{
		/// <summary>
		/// Always reports a local network, where Unity gives the device's real state.
		/// </summary>
		public static NetworkReachability internetReachability { get { return NetworkReachability.ReachableViaLocalAreaNetwork; } }
		/// <summary>Prints `url &lt;address&gt;`.</summary>
		public static void OpenURL(string url) { Console.WriteLine("url " + url); }
	}

	/// <summary>Kept in a text file, a line `int|string TAB key TAB value` a key, written on every Set.</summary>
	public static class PlayerPrefs
	{
		static readonly Dictionary<string, object> values = new Dictionary<string, object>();
		static string path;

		/// <summary>Reads the file: PLAYERPREFS, else playerprefs.txt in the working folder.</summary>
		internal static void Reload()
		{
			path = Environment.GetEnvironmentVariable("PLAYERPREFS");
			if (string.IsNullOrEmpty(path)) path = "playerprefs.txt";
			values.Clear();
			if (!File.Exists(path)) return;
			foreach (var parts in File.ReadAllLines(path).Select(line => line.Split('\t', 3)).Where(parts => parts.Length == 3))
				values[parts[1]] = parts[0] == "int" ? int.Parse(parts[2], CultureInfo.InvariantCulture) : (object)parts[2];
		}
		static object Get(string key)
		{
			if (path == null) Reload();
			return values.TryGetValue(key, out var value) ? value : null;
		}
		public static int GetInt(string key) { return Get(key) is int value ? value : 0; }
		public static string GetString(string key) { return Get(key) as string ?? ""; }
		/// <summary>
		/// Rewrites the whole file at once, while Unity writes PlayerPrefs to disk on Save or on
		/// quit.
		/// </summary>
		public static void SetInt(string key, int value)
		{
			Get(key);
			values[key] = value;
			File.WriteAllLines(path, values.Select(pair => (pair.Value is int ? "int\t" : "string\t") + pair.Key + "\t" + pair.Value));
		}
	}

	public static class Social
	{
		public static ISocialPlatform Active { get; set; }
		/// <summary>
		/// Engine.Load sets Active to null, so these calls throw until something such as
		/// PlayGamesPlatform.Activate sets it. Unity's Social.Active has a default platform.
		/// </summary>
		public static ILocalUser localUser { get { return Active.localUser; } }
		public static void ReportProgress(string achievementID, double progress, Action<bool> callback)
		{
			Active.ReportProgress(achievementID, progress, callback);
		}
		public static void ReportScore(long score, string board, Action<bool> callback) { Active.ReportScore(score, board, callback); }
		public static void ShowAchievementsUI() { Active.ShowAchievementsUI(); }
		public static void ShowLeaderboardUI() { Active.ShowLeaderboardUI(); }
	}

	/// <summary>
	/// The engine's frame loop: loads a scene, steps frames of FrameTime game time, delivers taps
	/// and drags, and lists the scene for `show`. Lifecycle methods are called by name on the most
	/// derived type that declares them, as Unity does; an exception is logged and play goes on.
	/// </summary>
	public static class Engine
	{
		public const float FrameTime = 0.02f;
		internal static readonly List<GameObject> roots = new List<GameObject>();
		internal static readonly List<GameObject> doomed = new List<GameObject>();
		static readonly List<Routine> routines = new List<Routine>();
		static readonly Dictionary<(Type, string), MethodInfo> methods = new Dictionary<(Type, string), MethodInfo>();

		sealed class Routine
		{
			public MonoBehaviour owner;
			public IEnumerator body;
			public double wait;
		}

		/// <summary>
		/// Starts the program with these roots as its scene: the previous scene ends, PlayerPrefs
		/// are read again, time runs at scale 1, no social platform is active; then every object
		/// of the scene is awoken.
		/// </summary>
		public static void Load(params GameObject[] scene)
		{
			foreach (var g in roots.ToArray()) Kill(g);
			routines.Clear();
			doomed.Clear();
			Time.timeScale = 1;
			Social.Active = null;
			PlayerPrefs.Reload();
			foreach (var g in scene)
			{
				g.sceneRoot = true;
				roots.Add(g);
			}
			foreach (var g in scene) Awaken(g);
		}

		/// <summary>One frame: Start where due, Update, coroutines, Start again, then the destroys.</summary>
		public static void Step()
		{
			Time.deltaTime = FrameTime * Time.timeScale;
			var due = routines.ToArray();
			StartAll();
			foreach (var b in Behaviours()) if (b.started && Live(b)) Call(b, "Update");
			foreach (var r in due)
			{
				r.wait -= Time.deltaTime;
				if (!Live(r.owner, false)) routines.Remove(r);
				else if (r.wait <= 1e-5 && !Advance(r)) routines.Remove(r);
			}
			StartAll();
			foreach (var g in doomed.ToArray()) Kill(g);
			doomed.Clear();
			Input.tapped = false;
		}

		/// <summary>A touch: OnMouseDown to the named object (if a name is given), then a frame in which the mouse button is down.</summary>
		public static bool Tap(string name)
		{
			if (name != null && !Send(name, "OnMouseDown")) return false;
			Input.tapped = true;
			Step();
			return true;
		}

		/// <summary>OnMouseDrag to the named object, then a frame.</summary>
		public static bool Drag(string name)
		{
			if (!Send(name, "OnMouseDrag")) return false;
			Step();
			return true;
		}

		/// <summary>A line an active object, depth first, two spaces a level, and an empty line.</summary>
		public static string Show()
		{
			var text = new StringBuilder();
			foreach (var g in Objects())
			{
				int depth = 0;
				for (var t = g.transform.parent; t != null; t = t.parent) depth++;
				text.Append(' ', 2 * depth).Append(g.name);
				foreach (var c in g.components) text.Append(c.Describe());
				text.AppendLine();
			}
			return text.AppendLine().ToString();
		}

		static bool Send(string name, string message)
		{
			var target = Objects().FirstOrDefault(g => g.name == name && g.components.OfType<Collider2D>().Any(c => c.enabled));
			if (target == null) return false;
			foreach (var b in target.components.OfType<MonoBehaviour>().ToArray()) if (Live(b)) Call(b, message);
			return true;
		}

		internal static List<GameObject> Objects()
		{
			var list = new List<GameObject>();
			foreach (var g in roots.ToArray()) Collect(g, list);
			return list;
		}
		static void Collect(GameObject g, List<GameObject> list)
		{
			if (!g.activeSelf) return;
			list.Add(g);
			foreach (var t in g.transform.children.ToArray()) Collect(t.gameObject, list);
		}
		internal static IEnumerable<Component> Components() { return Objects().SelectMany(g => g.components.ToArray()); }
		static List<MonoBehaviour> Behaviours() { return Components().OfType<MonoBehaviour>().ToList(); }
		static bool Live(MonoBehaviour b, bool enabledToo = true)
		{
			return !b.destroyed && (b.enabled || !enabledToo) && b.gameObject.activeInHierarchy;
		}

		static void StartAll()
		{
			foreach (var b in Behaviours())
			{
				if (b.started || !Live(b)) continue;
				b.started = true;
				Call(b, "Start");
			}
		}

		/// <summary>Awake, once, for each behaviour of an object that is active in the scene.</summary>
		internal static void Awaken(GameObject g)
		{
			if (!g.activeInHierarchy) return;
			foreach (var b in g.components.OfType<MonoBehaviour>().ToArray())
			{
				if (b.awoken) continue;
				b.awoken = true;
				Call(b, "Awake");
			}
			foreach (var t in g.transform.children.ToArray()) Awaken(t.gameObject);
		}

		static void Call(MonoBehaviour b, string name)
		{
			var key = (b.GetType(), name);
			if (!methods.TryGetValue(key, out var method))
			{
				for (var t = b.GetType(); method == null && t != typeof(MonoBehaviour); t = t.BaseType)
					method = t.GetMethod(name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly, null, Type.EmptyTypes, null);
				methods[key] = method;
			}
			try
			{
				method?.Invoke(b, null);
			}
			catch (TargetInvocationException e)
			{
				Debug.LogException(e.InnerException);
			}
		}

		internal static void StartCoroutine(MonoBehaviour owner, IEnumerator body)
		{
			var routine = new Routine { owner = owner, body = body };
			if (Advance(routine)) routines.Add(routine);
		}
		static bool Advance(Routine routine)
		{
			try
			{
				if (!routine.body.MoveNext()) return false;
			}
			catch (Exception e)
			{
				Debug.LogException(e);
				return false;
			}
			routine.wait = routine.body.Current is WaitForSeconds w ? w.seconds : 0;
			return true;
		}

		static void Kill(GameObject g)
		{
			if (g.transform.parent != null) g.transform.parent.children.Remove(g.transform);
			else roots.Remove(g);
			Mark(g);
		}
		static void Mark(GameObject g)
		{
			g.destroyed = true;
			foreach (var c in g.components) c.destroyed = true;
			foreach (var t in g.transform.children) Mark(t.gameObject);
		}

		/// <summary>A deep copy in the scene: references inside the copied tree point at the copies.</summary>
		internal static GameObject Clone(GameObject original, Vector3? position, Quaternion? rotation)
		{
			var map = new Dictionary<object, object>(ReferenceEqualityComparer.Instance);
			var copy = CopyTree(original, map);
			foreach (var pair in map)
			{
				if (!(pair.Key is Component from) || from is Transform) continue;
				for (var t = from.GetType(); t != typeof(Component); t = t.BaseType)
					foreach (var f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
						f.SetValue(pair.Value, Remap(f.GetValue(from), map));
			}
			copy.name = original.name + "(Clone)";
			if (position.HasValue)
			{
				copy.transform.position = position.Value;
				copy.transform.rotation = rotation.Value;
			}
			copy.sceneRoot = true;
			roots.Add(copy);
			Awaken(copy);
			return copy;
		}
		static GameObject CopyTree(GameObject g, Dictionary<object, object> map)
		{
			var copy = new GameObject(g.name) { tag = g.tag, activeSelf = g.activeSelf };
			map[g] = copy;
			map[g.transform] = copy.transform;
			copy.transform.position = g.transform.position;
			copy.transform.rotation = g.transform.rotation;
			copy.transform.localScale = g.transform.localScale;
			foreach (var c in g.components.Where(c => !(c is Transform)))
			{
				var made = (Component)Activator.CreateInstance(c.GetType());
				copy.Attach(made);
				map[c] = made;
			}
			foreach (var t in g.transform.children) CopyTree(t.gameObject, map).transform.parent = copy.transform;
			return copy;
		}
		static object Remap(object value, Dictionary<object, object> map)
		{
			if (value != null && map.TryGetValue(value, out var copy)) return copy;
			if (!(value is Object[] array)) return value;
			var result = (Object[])array.Clone();
			for (int i = 0; i < result.Length; i++)
				if ((object)result[i] != null && map.TryGetValue(result[i], out var element)) result[i] = (Object)element;
			return result;
		}
	}
}

namespace UnityEngine.UI
{
	public class Text : Behaviour
	{
		public string text = "";
		internal override string Describe() { return " text=\"" + text + "\""; }
	}

	public class Image : Behaviour
	{
		public Sprite sprite;
		public float fillAmount = 1;
		internal override string Describe()
		{
			return (enabled && sprite != null ? " sprite=\"" + sprite.name + "\"" : "") + (fillAmount < 1 ? " fill=" + Number(fillAmount) : "");
		}
	}
}

namespace UnityEngine.SocialPlatforms
{
	public interface ILocalUser
	{
		bool authenticated { get; }
		void Authenticate(Action<bool> callback);
	}

	public interface ISocialPlatform
	{
		ILocalUser localUser { get; }
		void ReportProgress(string achievementID, double progress, Action<bool> callback);
		void ReportScore(long score, string board, Action<bool> callback);
		void ShowAchievementsUI();
		void ShowLeaderboardUI();
	}
}
