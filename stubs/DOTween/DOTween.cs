// Stand-in for DOTween: a tween reaches its end value at once.
using UnityEngine;

namespace DG.Tweening
{
	public delegate T DOGetter<out T>();
	public delegate void DOSetter<in T>(T pNewValue);

	public class Tweener { }

	public static class DOTween
	{
		public static Tweener To(DOGetter<Vector3> getter, DOSetter<Vector3> setter, Vector3 endValue, float duration)
		{
			// The duration is ignored and the end value is set at once, unlike DOTween, which
			// moves the value over that duration.
			setter(endValue);
			return new Tweener();
		}
	}
}
