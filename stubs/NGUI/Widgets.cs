// Stand-in for NGUI's widgets (UISprite, UIPanel, UIButton, UICursor): the state the scripts set;
// nothing is drawn.
using System;
using UnityEngine;

public class UISprite : MonoBehaviour {
	float fill = 1f;
	public string spriteName;
	public float alpha = 1f;

	public float fillAmount {
		get { return fill; }
		set { fill = Math.Clamp(value, 0f, 1f); }
	}
}

public class UIPanel : MonoBehaviour {
	float mAlpha = 1f;

	public float alpha {
		get { return mAlpha; }
		set { mAlpha = Math.Clamp(value, 0f, 1f); }
	}
}

/// <summary>
/// As NGUI's, a disabled button turns off its object's collider, so touches no longer reach it.
/// </summary>
public class UIButton : MonoBehaviour {
	bool mEnabled = true;

	public bool isEnabled {
		get { return mEnabled; }
		set {
			mEnabled = value;
			Collider c = GetComponent<Collider>();
			if (c) c.enabled = value;
		}
	}
}

public class UICursor : MonoBehaviour {
}
