using UnityEngine;

/// <summary>
/// Attaching this script to a camera will make it occupy only the specified subsection of the screen.
/// </summary>

[RequireComponent(typeof(Camera))]
[AddComponentMenu("NGUI/UI/Viewport Camera")]
[ExecuteInEditMode]
public class UIViewport : MonoBehaviour
{
	/// <summary>
	/// Camera used to calculate the viewport in screen coordinates.
	/// </summary>

	public Camera sourceCamera;

	/// <summary>
	/// Transform used to calculate the upper left corner of the viewport. Required.
	/// </summary>

	public Transform topLeft;

	/// <summary>
	/// Transform used to calculate the lower right corner of the viewport. Required.
	/// </summary>

	public Transform bottomRight;

	Camera mCam;

	/// <summary>
	/// Allows the camera to be sized as if its height was something other than the default you see in the editor.
	/// Useful if you want to use the camera to position world widgets that don't scale with resolution.
	/// </summary>

	public float fullSize = 1f;

	void Start ()
	{
		mCam = camera;
		if (sourceCamera == null)
			sourceCamera = Camera.main;
	}

	void LateUpdate ()
	{
		if (topLeft != null && bottomRight != null)
		{
			Vector3 tl = sourceCamera.WorldToScreenPoint(topLeft.position);
			Vector3 br = sourceCamera.WorldToScreenPoint(bottomRight.position);

			// Rect is in normalized viewport units (0..1) with the origin at the bottom left, so x
			// comes from the top-left corner and y from the bottom-right one. For example, tl
			// (100,500) and br (300,200) on a 400x600 screen give (0.25, 0.333, 0.5, 0.5).
			Rect rect = new Rect(tl.x / Screen.width, br.y / Screen.height,
				(br.x - tl.x) / Screen.width, (tl.y - br.y) / Screen.height);

			// Scaling by the height fraction keeps world units per pixel the same as a full-height
			// camera of size fullSize.
			float size = fullSize * rect.height;

			// Values are assigned only when they change, so the camera is not rewritten every
			// frame.
			if (rect != mCam.rect) mCam.rect = rect;
			if (mCam.orthographicSize != size) mCam.orthographicSize = size;
		}
	}
}
