// Stand-in for the HOTween tweening library: HOTween.To moves a Transform's position, or its
// rotation by Euler angles, on the Engine's frames.
using System.Collections;
using UnityEngine;
using Holoville.HOTween.Core;

namespace Holoville.HOTween.Core
{
	public class TweenDelegate
	{
		public delegate void TweenCallback();
	}
}

namespace Holoville.HOTween
{
	public enum EaseType { Linear, EaseOutQuart, EaseInOutBounce }

	public class TweenParms
	{
		internal string property;
		internal Vector3 value;
		internal bool relative;
		internal EaseType ease;
		internal TweenDelegate.TweenCallback complete;

		public TweenParms Prop(string name, Vector3 value, bool isRelative)
		{
			property = name;
			this.value = value;
			relative = isRelative;
			return this;
		}

		public TweenParms Ease(EaseType easeType) { ease = easeType; return this; }

		public TweenParms OnComplete(TweenDelegate.TweenCallback callback) { complete = callback; return this; }
	}

	public static class HOTween
	{
		public static void To(Transform target, float duration, TweenParms parms)
		{
			Engine.Run(null, Tween(target, duration, parms));
		}

		static IEnumerator Tween(Transform target, float duration, TweenParms parms)
		{
			bool rotation = parms.property == "rotation";
			Vector3 from = rotation ? target.rotation.eulerAngles : target.position;
			Vector3 to = parms.relative ? from + parms.value : parms.value;
			float start = Engine.time;
			for (float t = 0; ; t = (Engine.time - start) / duration)
			{
				Vector3 now = from + (to - from) * Eased(parms.ease, t < 1 ? t : 1);
				if (rotation) target.rotation.eulerAngles = now;
				else target.position = now;
				if (t >= 1) break;
				yield return null;
			}
			if (parms.complete != null) parms.complete();
		}

		static float Eased(EaseType ease, float t)
		{
			if (ease == EaseType.EaseOutQuart) return 1 - (1 - t) * (1 - t) * (1 - t) * (1 - t);
			if (ease == EaseType.EaseInOutBounce) return t < 0.5f ? (1 - BounceOut(1 - 2 * t)) / 2 : (1 + BounceOut(2 * t - 1)) / 2;
			return t;
		}

		static float BounceOut(float t)
		{
			if (t < 1 / 2.75f) return 7.5625f * t * t;
			if (t < 2 / 2.75f) { t -= 1.5f / 2.75f; return 7.5625f * t * t + 0.75f; }
			if (t < 2.5f / 2.75f) { t -= 2.25f / 2.75f; return 7.5625f * t * t + 0.9375f; }
			t -= 2.625f / 2.75f;
			return 7.5625f * t * t + 0.984375f;
		}
	}
}
