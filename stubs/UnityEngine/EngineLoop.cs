// Stand-in for the Unity player loop, the host's part of the engine: a simulated clock advanced
// frame by frame. Each Frame runs the pending Start calls, Update, coroutine steps and due
// Invoke/InvokeRepeating calls, then the Tickers (DOTween steps there), then the deferred
// Destroy calls, then a pending scene load. The example and the tests drive it; Reset puts the
// whole engine back to its first state between runs.
using System;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	public static class EngineLoop
	{
		/// <summary>Simulated seconds per frame, before Time.timeScale.</summary>
		public static float FrameTime = 0.02f;

		/// <summary>Each frame after Update, coroutines and invokes.</summary>
		public static event Action Tickers;

		/// <summary>Raised at the end of Reset; other stand-ins clear their static state here.</summary>
		public static event Action Resetting;

		/// <summary>Raised after SceneManager.LoadScene cleared the objects, with the scene's name.</summary>
		public static event Action<string> SceneLoaded;

		/// <summary>Exceptions caught from engine-invoked callbacks, oldest first.</summary>
		public static readonly List<Exception> Exceptions = new List<Exception>();

		// Every live GameObject (scene and asset) in creation order, every MonoBehaviour added to
		// a GameObject, running coroutines, scheduled invokes and the deferred Destroy calls.
		internal static readonly List<GameObject> s_Objects = new List<GameObject>();
		internal static readonly List<MonoBehaviour> s_Behaviours = new List<MonoBehaviour>();
		internal static readonly List<Coroutine> s_Coroutines = new List<Coroutine>();
		internal static readonly List<InvokeEntry> s_Invokes = new List<InvokeEntry>();
		static readonly List<Object> s_PendingDestroy = new List<Object>();

		internal static string s_SceneName = "";
		static string s_PendingScene;
		// Above 0 while a scene is being built: Awake/OnEnable wait until the whole scene exists.
		internal static int s_Loading;
		internal static long s_FrameCount;

		// Due times are compared with this slack, so 0.1 s of 0.02 s frames is 5 frames, not 6.
		internal const double TimeEpsilon = 1e-5;

		/// <summary>Runs one frame.</summary>
		public static void Frame()
		{
			Time.Advance(FrameTime);
			s_FrameCount++;

			foreach (MonoBehaviour b in s_Behaviours.ToArray())
			{
				if (b.m_CallbacksEnabled && !b.m_Started && !b.m_Destroyed)
				{
					b.m_Started = true;
					CallStart(b);
				}
			}

			foreach (MonoBehaviour b in s_Behaviours.ToArray())
			{
				if (b.m_CallbacksEnabled && b.m_Started && !b.m_Destroyed)
					Call(b, "Update");
			}

			foreach (Coroutine c in s_Coroutines.ToArray())
			{
				if (!c.m_Done && c.m_LastFrame != s_FrameCount && c.Ready())
					c.Step();
			}
			s_Coroutines.RemoveAll(c => c.m_Done);

			foreach (InvokeEntry e in s_Invokes.ToArray())
				e.Run();
			s_Invokes.RemoveAll(e => e.m_Done);

			if (Tickers != null)
			{
				foreach (Action ticker in Tickers.GetInvocationList())
				{
					try
					{
						ticker();
					}
					catch (Exception e)
					{
						Report(e);
					}
				}
			}

			FlushDestroy();

			if (s_PendingScene != null)
			{
				string scene = s_PendingScene;
				s_PendingScene = null;
				DestroyAllSceneObjects();
				s_SceneName = scene;
				s_Loading++;
				try
				{
					SceneLoaded?.Invoke(scene);
				}
				catch (Exception e)
				{
					Report(e);
				}
				finally
				{
					EndLoading();
				}
			}
		}

		/// <summary>
		/// The host's scene load, done at once: destroys the scene's objects, makes name the active
		/// scene, runs build (which creates the scene's objects and components), and only then runs
		/// Awake/OnEnable on every active object of the new scene, as a Unity scene load does. Start
		/// and Update follow in the next Frame. SceneLoaded is not raised (it is for the game's own
		/// SceneManager.LoadScene); a handler of SceneLoaded may call this to build the scene.
		/// </summary>
		public static void LoadScene(string name, Action build)
		{
			s_PendingScene = null;
			DestroyAllSceneObjects();
			s_SceneName = name;
			s_Loading++;
			try
			{
				build?.Invoke();
			}
			finally
			{
				EndLoading();
			}
		}

		static void EndLoading()
		{
			if (--s_Loading > 0) return;
			foreach (GameObject go in s_Objects.ToArray())
				if (go.m_Parent == null && !go.m_IsAsset && !go.m_Destroyed)
					Refresh(go);
		}

		/// <summary>Runs frames until that much unscaled simulated time has passed.</summary>
		public static void Run(float seconds)
		{
			double end = Time.s_UnscaledTime + seconds - 1e-6;
			while (Time.s_UnscaledTime < end)
				Frame();
		}

		/// <summary>
		/// Destroys every object, empties Resources' registrations, sets the clock to 0 and
		/// timeScale to 1, forgets the scene name and the caught exceptions, then raises Resetting
		/// (the stand-ins that keep state clear themselves there).
		/// </summary>
		public static void Reset()
		{
			s_PendingScene = null;
			s_Loading = 0;
			s_PendingDestroy.Clear();
			foreach (GameObject go in s_Objects.ToArray())
				if (go.m_Parent == null)
					DestroyNow(go);
			s_Objects.Clear();
			s_Behaviours.Clear();
			s_Coroutines.Clear();
			s_Invokes.Clear();
			Resources.Clear();
			Time.Clear();
			s_FrameCount = 0;
			s_SceneName = "";
			Exceptions.Clear();
			Resetting?.Invoke();
		}

		internal static void LoadScene(string name)
		{
			s_PendingScene = name;
		}

		internal static void Report(Exception e)
		{
			while (e is TargetInvocationException && e.InnerException != null)
				e = e.InnerException;
			Debug.LogException(e);
			Exceptions.Add(e);
		}

		// ---- message calls -------------------------------------------------------------------

		static readonly Dictionary<(Type, string), MethodInfo> s_NoArgMethods = new Dictionary<(Type, string), MethodInfo>();

		internal const BindingFlags AnyInstance = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly;

		/// <summary>The parameterless instance method of that name, most derived first, or null.</summary>
		internal static MethodInfo FindNoArg(Type type, string name)
		{
			if (s_NoArgMethods.TryGetValue((type, name), out MethodInfo m))
				return m;
			for (Type t = type; t != null && t != typeof(MonoBehaviour); t = t.BaseType)
			{
				foreach (MethodInfo candidate in t.GetMethods(AnyInstance))
				{
					if (candidate.Name == name && candidate.GetParameters().Length == 0 && !candidate.IsGenericMethodDefinition)
					{
						m = candidate;
						break;
					}
				}
				if (m != null) break;
			}
			s_NoArgMethods[(type, name)] = m;
			return m;
		}

		static readonly Dictionary<(Type, string), List<MethodInfo>> s_Methods = new Dictionary<(Type, string), List<MethodInfo>>();

		/// <summary>Every instance method of that name on the script's type and its bases, most derived first.</summary>
		internal static List<MethodInfo> FindAll(Type type, string name)
		{
			if (s_Methods.TryGetValue((type, name), out List<MethodInfo> list))
				return list;
			list = new List<MethodInfo>();
			for (Type t = type; t != null && t != typeof(MonoBehaviour); t = t.BaseType)
				foreach (MethodInfo candidate in t.GetMethods(AnyInstance))
					if (candidate.Name == name && !candidate.IsGenericMethodDefinition)
						list.Add(candidate);
			s_Methods[(type, name)] = list;
			return list;
		}

		/// <summary>Calls a parameterless callback if the behaviour has it; exceptions are reported.</summary>
		internal static object Call(MonoBehaviour b, string name)
		{
			MethodInfo m = FindNoArg(b.GetType(), name);
			if (m == null) return null;
			return Invoke(m, b, null);
		}

		internal static object Invoke(MethodInfo m, object target, object[] args)
		{
			try
			{
				return m.Invoke(target, args);
			}
			catch (Exception e)
			{
				Report(e);
				return null;
			}
		}

		static void CallStart(MonoBehaviour b)
		{
			MethodInfo m = FindNoArg(b.GetType(), "Start");
			if (m == null) return;
			object result = Invoke(m, b, null);
			if (result is System.Collections.IEnumerator routine)
				b.Run(routine, null);
		}

		// ---- activation ----------------------------------------------------------------------

		/// <summary>
		/// Brings the callbacks of every MonoBehaviour in the tree in line with its object's active
		/// state: Awake the first time it is active, OnEnable/OnDisable as active-and-enabled
		/// changes, and its coroutines stop when the object goes inactive.
		/// </summary>
		internal static void Refresh(GameObject go)
		{
			if (go.m_Destroyed) return;
			foreach (Component c in go.m_Components.ToArray())
				if (c is MonoBehaviour b)
					b.Sync();
			foreach (Transform child in go.m_Transform.m_Children.ToArray())
				Refresh(child.m_GameObject);
		}

		// ---- destruction ---------------------------------------------------------------------

		internal static void QueueDestroy(Object obj)
		{
			if (!s_PendingDestroy.Contains(obj))
				s_PendingDestroy.Add(obj);
		}

		static void FlushDestroy()
		{
			while (s_PendingDestroy.Count > 0)
			{
				Object obj = s_PendingDestroy[0];
				s_PendingDestroy.RemoveAt(0);
				if (obj.m_Destroyed) continue;
				if (obj is GameObject go) DestroyNow(go);
				else if (obj is Component c) DestroyNow(c);
			}
		}

		static void DestroyAllSceneObjects()
		{
			foreach (GameObject go in s_Objects.ToArray())
				if (go.m_Parent == null && !go.m_IsAsset && !go.m_Destroyed)
					DestroyNow(go);
		}

		/// <summary>OnDisable, then OnDestroy for the whole tree; then every object in it reads as null.</summary>
		internal static void DestroyNow(GameObject go)
		{
			List<GameObject> tree = new List<GameObject>();
			Collect(go, tree);
			foreach (GameObject g in tree)
				foreach (Component c in g.m_Components.ToArray())
					if (c is MonoBehaviour b && b.m_CallbacksEnabled)
					{
						b.m_CallbacksEnabled = false;
						Call(b, "OnDisable");
					}
			foreach (GameObject g in tree)
				foreach (Component c in g.m_Components.ToArray())
					if (c is MonoBehaviour b && b.m_Awoken)
						Call(b, "OnDestroy");
			if (go.m_Parent != null)
				go.m_Parent.m_Children.Remove(go.m_Transform);
			foreach (GameObject g in tree)
			{
				foreach (Component c in g.m_Components)
				{
					c.m_Destroyed = true;
					if (c is MonoBehaviour b) Forget(b);
				}
				g.m_Destroyed = true;
				s_Objects.Remove(g);
			}
		}

		internal static void DestroyNow(Component c)
		{
			GameObject go = c.m_GameObject;
			if (c is Transform)
			{
				Debug.LogError("Can't destroy Transform component of '" + go.name + "'. If you want to destroy the game object, please call 'Destroy' on the game object instead.");
				return;
			}
			if (c is MonoBehaviour b)
			{
				if (b.m_CallbacksEnabled)
				{
					b.m_CallbacksEnabled = false;
					Call(b, "OnDisable");
				}
				if (b.m_Awoken)
					Call(b, "OnDestroy");
				Forget(b);
			}
			if (go != null)
				go.m_Components.Remove(c);
			c.m_Destroyed = true;
		}

		static void Forget(MonoBehaviour b)
		{
			s_Behaviours.Remove(b);
			foreach (Coroutine co in s_Coroutines)
				if (co.m_Owner == b) co.m_Done = true;
			foreach (InvokeEntry e in s_Invokes)
				if (e.m_Owner == b) e.m_Done = true;
		}

		static void Collect(GameObject go, List<GameObject> into)
		{
			into.Add(go);
			foreach (Transform child in go.m_Transform.m_Children)
				Collect(child.m_GameObject, into);
		}
	}
}
