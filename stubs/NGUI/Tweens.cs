// Stand-in for NGUI's tweens (UITweener, TweenPosition, TweenScale, TweenAlpha): once played, each
// frame moves deltaTime/duration of the way to `to` (or back to `from`) and applies the value.
using UnityEngine;

public abstract class UITweener : MonoBehaviour {
	public float duration = 1f;
	float factor;
	int direction;

	public void PlayForward () {
		direction = 1;
	}

	public void PlayReverse () {
		direction = -1;
	}

	protected void Update () {
		if (direction == 0) return;
		factor = System.Math.Clamp(factor + direction * Time.deltaTime / duration, 0f, 1f);
		Apply(factor);
		if (factor == 0f || factor == 1f) direction = 0;
	}

	protected abstract void Apply (float factor);
}

public class TweenPosition : UITweener {
	public Vector3 from, to;

	protected override void Apply (float factor) {
		transform.position = Vector3.Lerp(from, to, factor);
	}
}

public class TweenScale : UITweener {
	public Vector3 from = new Vector3(1, 1, 1), to = new Vector3(1, 1, 1);

	protected override void Apply (float factor) {
		transform.localScale = Vector3.Lerp(from, to, factor);
	}
}

/// <summary>
/// Fades the UISprite or the UIPanel on its object.
/// </summary>
public class TweenAlpha : UITweener {
	public float from = 1f, to = 1f;

	protected override void Apply (float factor) {
		float alpha = from + (to - from) * factor;
		UISprite sprite = GetComponent<UISprite>();
		if (sprite) sprite.alpha = alpha;
		else GetComponent<UIPanel>().alpha = alpha;
	}
}
