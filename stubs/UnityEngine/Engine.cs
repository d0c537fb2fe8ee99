//Stand-in for Unity's player loop: the host calls Engine.Frame once a frame.
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	public static class Engine
	{
		internal static List<GameObject> scene = new List<GameObject>();
		internal static List<MonoBehaviour> added = new List<MonoBehaviour>();//not yet awake
		static List<Routine> routines = new List<Routine>();
		static double now;

		class Routine
		{
			public MonoBehaviour owner;
			public IEnumerator steps;
			public double due;
		}

		//advances the time, wakes and starts what was added since the last frame, updates the scene, resumes the coroutines that are due
		public static void Frame(float seconds)
		{
			Time.deltaTime = seconds;
			now += seconds;
			List<MonoBehaviour> fresh = added;
			added = new List<MonoBehaviour>();
			foreach (MonoBehaviour script in fresh)
				Send(script, "Awake", null);
			foreach (MonoBehaviour script in fresh)
			{
				IEnumerator start = Send(script, "Start", null) as IEnumerator;
				if (start != null)
					Run(script, start);
			}
			foreach (GameObject g in scene.ToArray())
				foreach (Component component in g.components.ToArray())
					if (component is MonoBehaviour && !added.Contains((MonoBehaviour)component))
						Send((MonoBehaviour)component, "Update", null);
			foreach (Routine routine in routines.ToArray())
				if (routine.due <= now)
				{
					routines.Remove(routine);
					Run(routine.owner, routine.steps);
				}
		}

		//calls a message by name on a script in the scene; it may take the value
		internal static object Send(MonoBehaviour script, string message, object value)
		{
			// GetMethod finds only public methods, while Unity also calls private Awake, Start,
			// Update and messages.
			MethodInfo method = script.GetType().GetMethod(message);
			if (method == null || !scene.Contains(script.gameObject))
				return null;
			return method.Invoke(script, method.GetParameters().Length == 0 ? null : new object[] { value });
		}

		//runs a coroutine of a script in the scene to its next yield
		internal static void Run(MonoBehaviour owner, IEnumerator steps)
		{
			if (!scene.Contains(owner.gameObject) || !steps.MoveNext())
				return;
			WaitForSeconds wait = steps.Current as WaitForSeconds;
			routines.Add(new Routine { owner = owner, steps = steps, due = now + (wait == null ? 0 : wait.seconds) });
		}
	}
}
