// Stand-in for the LeanTween tweening library, not its code: a small working replacement for the
// moves the game makes. Each tween is a script on the object it moves, so it ends with the object.
using System;
using UnityEngine;

public enum LeanTweenType
{
	linear,
	easeOutBounce
}

public static class LeanTween
{
	public static LTDescr move (GameObject gameObject, Vector3 to, float time)
	{
		return LTDescr.Add (gameObject, to, time, true, true, true);
	}

	public static LTDescr moveX (GameObject gameObject, float to, float time)
	{
		return LTDescr.Add (gameObject, new Vector3 (to, 0, 0), time, true, false, false);
	}

	public static LTDescr moveY (GameObject gameObject, float to, float time)
	{
		return LTDescr.Add (gameObject, new Vector3 (0, to, 0), time, false, true, false);
	}
}

/// <summary>
/// A tween starts from where its object is when its delay ends, moves it each frame by
/// Time.deltaTime, ends exactly on its target and then calls its completion.
/// </summary>
public class LTDescr : MonoBehaviour
{
	Vector3 from, to;
	bool moveX, moveY, moveZ, begun;
	float time, delay, passed;
	LeanTweenType ease;
	Action<object> onComplete;

	internal static LTDescr Add (GameObject gameObject, Vector3 to, float time, bool moveX, bool moveY, bool moveZ)
	{
		LTDescr tween = gameObject.AddComponent<LTDescr> ();
		tween.to = to;
		tween.time = time;
		tween.moveX = moveX;
		tween.moveY = moveY;
		tween.moveZ = moveZ;
		return tween;
	}

	public LTDescr setOnComplete (Action onComplete)
	{
		return setOnComplete (param => onComplete ());
	}

	public LTDescr setOnComplete (Action<object> onComplete)
	{
		this.onComplete = onComplete;
		return this;
	}

	public LTDescr setDelay (float delay)
	{
		this.delay = delay;
		return this;
	}

	public LTDescr setEase (LeanTweenType easeType)
	{
		ease = easeType;
		return this;
	}

	/// <summary>
	/// Cancels the tween where it is, without its completion.
	/// </summary>
	public void reset ()
	{
		Destroy (this);
	}

	void Update ()
	{
		passed += Time.deltaTime;
		if (passed <= delay)
			return;
		if (!begun) {
			from = transform.position;
			begun = true;
		}
		float t = Math.Min ((passed - delay) / time, 1);
		float eased = ease == LeanTweenType.easeOutBounce ? Bounce (t) : t;
		Vector3 now = transform.position;
		transform.position = new Vector3 (Step (moveX, from.x, to.x, now.x, t, eased), Step (moveY, from.y, to.y, now.y, t, eased), Step (moveZ, from.z, to.z, now.z, t, eased));
		if (t < 1)
			return;
		Destroy (this);
		if (onComplete != null)
			onComplete (null);
	}

	static float Step (bool moves, float from, float to, float now, float t, float eased)
	{
		if (!moves)
			return now;
		return t < 1 ? from + (to - from) * eased : to;
	}

	static float Bounce (float t)
	{
		if (t < 1 / 2.75f)
			return 7.5625f * t * t;
		if (t < 2 / 2.75f)
			return 7.5625f * (t -= 1.5f / 2.75f) * t + 0.75f;
		if (t < 2.5f / 2.75f)
			return 7.5625f * (t -= 2.25f / 2.75f) * t + 0.9375f;
		return 7.5625f * (t -= 2.625f / 2.75f) * t + 0.984375f;
	}
}
