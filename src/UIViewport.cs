using UnityEngine;

/// <summary>
/// Viewport camera allows you to draw something into a render texture and display it at the specified location.
/// </summary>

[RequireComponent(typeof(Camera))]
[ExecuteInEditMode]
[AddComponentMenu("NGUI/UI/Viewport Camera")]
public class UIViewport : MonoBehaviour
{
	/// <summary>
	/// Source camera, usually the main one.
	/// </summary>

	public Camera sourceCamera;

	/// <summary>
	/// Top-left point.
	/// </summary>

	public Transform topLeft;

	/// <summary>
	/// Bottom-right point.
	/// </summary>

	public Transform bottomRight;

	public float fullSize = 1f;

	Camera mCam;

	void Start ()
	{
		mCam = GetComponent<Camera>();
		if (sourceCamera == null) sourceCamera = Camera.main;
	}

	void LateUpdate ()
	{
		if (topLeft != null && bottomRight != null)
		{
			if (topLeft.gameObject.activeInHierarchy)
			{
				Vector3 v0 = sourceCamera.WorldToScreenPoint(topLeft.position);
				Vector3 v1 = sourceCamera.WorldToScreenPoint(bottomRight.position);

				// Screen y grows upward, so bottomRight gives the rect's bottom edge. On a
				// 1000-pixel-high screen, corners at y 800 and 300 give y 0.3 and height 0.5.
				Rect rect = new Rect(v0.x / Screen.width, v1.y / Screen.height,
									 (v1.x - v0.x) / Screen.width, (v0.y - v1.y) / Screen.height);

				// With fullSize 1, a half-screen-high rect gives orthographic size 0.5.
				float orthoSize = fullSize * rect.height;

				if (rect != mCam.rect) mCam.rect = rect;
				if (mCam.orthographicSize != orthoSize) mCam.orthographicSize = orthoSize;
				mCam.enabled = true;
			}
			else
			{
				mCam.enabled = false;
			}
		}
	}
}
