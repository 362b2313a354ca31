// Stand-in for the HOTween tween plug-in, which no registry serves: only what the game calls.
// A tween moves one Vector3 property in a straight line over its duration, on the engine
// stand-in's frames, then calls its OnComplete callback.
using System.Collections.Generic;
using System.Reflection;
using UnityEngine;

namespace Holoville.HOTween {

	public static class TweenDelegate {
		public delegate void TweenCallback();
	}

	public class TweenParms {
		internal string property;
		internal Vector3 end;
		internal TweenDelegate.TweenCallback done;

		public TweenParms Prop(string propertyName, Vector3 endValue) {
			property = propertyName;
			end = endValue;
			return this;
		}

		public TweenParms OnComplete(TweenDelegate.TweenCallback callback) {
			done = callback;
			return this;
		}
	}

	public class HOTween : MonoBehaviour {
		static HOTween runner;
		List<(object target, PropertyInfo p, Vector3 from, float duration, float elapsed, TweenParms parms)> tweens = new List<(object, PropertyInfo, Vector3, float, float, TweenParms)>();

		public static void To(object target, float duration, TweenParms parms) {
			if (runner == null) runner = new GameObject("HOTween").AddComponent<HOTween>();
			PropertyInfo p = target.GetType().GetProperty(parms.property);
			runner.tweens.Add((target, p, (Vector3)p.GetValue(target), duration, 0, parms));
		}

		void Update() {
			for (int i = tweens.Count - 1; i >= 0; i--) {
				var t = tweens[i];
				t.elapsed += Time.deltaTime;
				float k = t.elapsed >= t.duration ? 1 : t.elapsed / t.duration;
				t.p.SetValue(t.target, t.from + (t.parms.end - t.from) * k);
				tweens[i] = t;
				if (k < 1) continue;
				tweens.RemoveAt(i);
				t.parms.done?.Invoke();
			}
		}
	}
}
