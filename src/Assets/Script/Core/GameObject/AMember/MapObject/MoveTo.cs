/*
 * Three self-removing components animate a transform. MoveTo lerps the position, RotationBy spins
 * by a relative z angle (optionally forever), and RotationTo turns to an absolute z angle the
 * shorter way round. Each one is added by its static factory, advances by Time.deltaTime in Update
 * and destroys itself when done, and only then runs its finish callback. Several MoveTo components
 * can stack on one object, and StopAllMove and IsMoving look at all of them.
 */
using UnityEngine;

/// <summary>
/// 在 time 秒内把物体从 from 移到 to, 结束时调用 MoveFinished 回调; 移动的是地图对象时, 站在它上面的对象随它一起移动 (MoveUpObj)
/// </summary>
public class MoveTo : MonoBehaviour
{
	float m_Time;
	float m_TimeCount;
	Vector3 m_From;
	Vector3 m_To;
	bool m_Moving;
	BaseMapObject m_Obj;
	CallBack_0 m_MoveFinished;

	public static MoveTo Move(Component obj, float time, Vector3 from, Vector3 to)
	{
		MoveTo mt = obj.gameObject.AddComponent<MoveTo>();
		mt.m_Time = time;
		mt.m_From = from;
		mt.m_To = to;
		mt.m_Moving = true;
		// This is null when the component is not a BaseMapObject, and then nothing standing on it
		// is carried along.
		mt.m_Obj = obj as BaseMapObject;
		return mt;
	}

	public void SetMoveFinishedDelegate(CallBack_0 callback)
	{
		m_MoveFinished = callback;
	}

	void Update()
	{
		if (!m_Moving)
		{
			return;
		}
		m_TimeCount += Time.deltaTime;
		// When time is zero or negative, the first Update jumps straight to m_To.
		if (m_TimeCount < m_Time)
		{
			transform.position = Vector3.Lerp(m_From, m_To, m_TimeCount / m_Time);
			if (m_Obj != null) m_Obj.MoveUpObj();
			return;
		}
		transform.position = m_To;
		if (m_Obj != null) m_Obj.MoveUpObj();
		// Stop runs before the callback, so a callback that starts a new move already sees this
		// one as not moving.
		Stop();
		if (m_MoveFinished != null)
		{
			m_MoveFinished();
		}
	}

	void Stop()
	{
		m_Moving = false;
		// Stopping this way, including through StopAllMove, never fires the finish callback.
		Destroy(this);
	}

	public static void StopAllMove(Transform t)
	{
		foreach (MoveTo mt in t.GetComponents<MoveTo>())
		{
			if (mt.m_Moving)
			{
				mt.Stop();
			}
		}
	}

	public static bool IsMoving(Transform t)
	{
		foreach (MoveTo mt in t.GetComponents<MoveTo>())
		{
			if (mt.m_Moving)
			{
				return true;
			}
		}
		return false;
	}
}

/// <summary>
/// 在 time 秒内绕 z 轴转过 angle 度, loop 时一直转
/// </summary>
public class RotationBy : MonoBehaviour
{
	float m_Time;
	float m_TimeCount;
	float m_Angle;
	float m_Start;
	bool m_Loop;

	public static RotationBy AddRotation(Transform t, float time, float angle, bool loop)
	{
		RotationBy rb = t.gameObject.AddComponent<RotationBy>();
		rb.m_Time = time;
		rb.m_Angle = angle;
		rb.m_Loop = loop;
		rb.m_Start = t.localEulerAngles.z;
		return rb;
	}

	void Update()
	{
		m_TimeCount += Time.deltaTime;
		if (m_TimeCount >= m_Time && !m_Loop)
		{
			transform.localEulerAngles = new Vector3(0, 0, m_Start + m_Angle);
			Destroy(this);
			return;
		}
		// With time 2, angle 90 and loop, at 3 s the factor is 3%2/2 = 0.5, giving start+45; each
		// cycle snaps back to start. With time 0, the factor is 1.
		transform.localEulerAngles = new Vector3(0, 0, m_Start + m_Angle * (m_Time > 0 ? m_TimeCount % m_Time / m_Time : 1));
	}

	public static void StopAllMove(Transform t)
	{
		foreach (RotationBy rb in t.GetComponents<RotationBy>())
		{
			Destroy(rb);
		}
	}
}

/// <summary>
/// 在 time 秒内绕 z 轴转到 angle 度, 结束时调用回调
/// </summary>
public class RotationTo : MonoBehaviour
{
	float m_Time;
	float m_TimeCount;
	float m_From;
	float m_Delta;
	CallBack_0 m_MoveFinished;

	public static RotationTo AddRotation(Transform t, float time, float angle)
	{
		// Earlier rotations are removed without firing their callbacks.
		foreach (RotationTo old in t.GetComponents<RotationTo>())
		{
			old.m_MoveFinished = null;
			Destroy(old);
		}
		RotationTo rt = t.gameObject.AddComponent<RotationTo>();
		rt.m_Time = time;
		rt.m_From = t.localEulerAngles.z;
		// From 350 to 10: (10-350)%360 = -340, +540 = 200, %360 = 200, -180 = 20, so it turns +20
		// instead of -340.
		rt.m_Delta = ((angle - rt.m_From) % 360 + 540) % 360 - 180;
		return rt;
	}

	public void SetMoveFinishedDelegate(CallBack_0 callback)
	{
		m_MoveFinished = callback;
	}

	void Update()
	{
		m_TimeCount += Time.deltaTime;
		float t = m_Time > 0 ? Mathf.Clamp01(m_TimeCount / m_Time) : 1;
		transform.localEulerAngles = new Vector3(0, 0, m_From + m_Delta * t);
		if (t < 1)
		{
			return;
		}
		Destroy(this);
		// The callback is cleared before it is called, so it fires at most once.
		CallBack_0 cb = m_MoveFinished;
		m_MoveFinished = null;
		if (cb != null)
		{
			cb();
		}
	}
}
