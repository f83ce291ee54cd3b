// Small working replacement of the NGUI UI kit: UILabel, UISprite, UIButton, UICamera.lastHit
// (set by whoever turns a touch into a hit) and the tweens TweenScale and TweenPosition, which
// move for real.
using UnityEngine;

public class UILabel : MonoBehaviour
{
	public string text;
}

public class UISprite : MonoBehaviour
{
	public Color32 color;
	public string spriteName;
}

public class UIButton : MonoBehaviour
{
	public string normalSprite;
}

public class UICamera : MonoBehaviour
{
	public static RaycastHit lastHit;
}

/// <summary>
/// Once enabled, a tween waits delay, moves tweenFactor from where it stands to 1 over duration,
/// samples from..to at each step, and disables itself at 1.
/// </summary>
public abstract class UITweener : MonoBehaviour
{
	public Vector3 from, to;
	public float duration = 1, delay, tweenFactor;
	float startTime;

	protected void OnEnable ()
	{
		startTime = Time.time + delay;
	}

	protected void Update ()
	{
		if (Time.time < startTime)
			return;
		tweenFactor = Mathf.Clamp01 (tweenFactor + Time.deltaTime / duration);
		Sample (from * (1 - tweenFactor) + to * tweenFactor);
		if (tweenFactor >= 1)
			enabled = false;
	}

	protected abstract void Sample (Vector3 value);
}

public class TweenScale : UITweener
{
	protected override void Sample (Vector3 value) => transform.localScale = value;
}

public class TweenPosition : UITweener
{
	protected override void Sample (Vector3 value) => transform.localPosition = value;
}
