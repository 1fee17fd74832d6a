// Stand-in for NGUI's widgets and event listener (UILabel, UIPanel, UIEventListener, NGUITools).
using UnityEngine;

public class UILabel : MonoBehaviour
{
	public string text = "";
	public Color color = new Color(1, 1, 1, 1);
}

public class UIPanel : MonoBehaviour
{
	public float alpha = 1f;
}

// Turns the OnClick and OnPress messages that reach a button into calls of its delegates.
public class UIEventListener : MonoBehaviour
{
	public delegate void VoidDelegate(GameObject go);
	public delegate void BoolDelegate(GameObject go, bool state);

	public VoidDelegate onClick;
	public BoolDelegate onPress;

	void OnClick() { if (onClick != null) onClick(gameObject); }
	void OnPress(bool isPressed) { if (onPress != null) onPress(gameObject, isPressed); }

	public static UIEventListener Get(GameObject go)
	{
		UIEventListener listener = go.GetComponent<UIEventListener>();
		return listener != null ? listener : go.AddComponent<UIEventListener>();
	}
}

public static class NGUITools
{
	// Both ends are included.
	public static int RandomRange(int min, int max) { return Random.Range(min, max + 1); }
}
