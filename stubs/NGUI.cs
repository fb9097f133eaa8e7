// A small working replacement of the called members of the NGUI UI kit, which can't be had here.
// Nothing draws frames, so each tween sets its end value at once.
using UnityEngine;

public class UIWidget : MonoBehaviour {
	public int width;
	public int height;
	public float alpha = 1f;

	public Vector2 localSize { get { return new Vector2(width, height); } }
}

public class UILabel : UIWidget {
	public string text;
	public Color color;
	public UIFont bitmapFont;
}

public class UISprite : UIWidget {
	public string spriteName;

	// There is no atlas to take the sprite's size from.
	public void MakePixelPerfect() {
	}
}

public class UIFont : MonoBehaviour {
}

public class UIButton : MonoBehaviour {
}

/// <summary>
/// Only a marker here: LanguageControl collects these to set the font of their labels.
/// </summary>
public class UILocalize : MonoBehaviour {
}

public static class Localization {
	public static string language;
}

public class UIEventListener : MonoBehaviour {
	public delegate void VoidDelegate(GameObject go);
	public VoidDelegate onClick;

	void OnClick() {
		if (onClick != null) onClick(gameObject);
	}

	public static UIEventListener Get(GameObject go) {
		return go.GetComponent<UIEventListener>() ?? go.AddComponent<UIEventListener>();
	}
}

public class TweenPosition : MonoBehaviour {
	public Vector3 from;
	public Vector3 to;

	public static void Begin(GameObject go, float duration, Vector3 pos) {
		TweenPosition tween = go.GetComponent<TweenPosition>() ?? go.AddComponent<TweenPosition>();
		tween.from = go.transform.localPosition;
		tween.to = pos;
		go.transform.localPosition = pos;
	}

	public void PlayReverse() {
		transform.localPosition = from;
	}
}

public class TweenAlpha : MonoBehaviour {
	public float from;
	public float to;

	public static void Begin(GameObject go, float duration, float alpha) {
		TweenAlpha tween = go.GetComponent<TweenAlpha>() ?? go.AddComponent<TweenAlpha>();
		tween.from = go.GetComponent<UIWidget>().alpha;
		tween.to = alpha;
		go.GetComponent<UIWidget>().alpha = alpha;
	}

	public void PlayReverse() {
		GetComponent<UIWidget>().alpha = from;
	}
}

public static class TweenWidth {
	public static void Begin(UIWidget widget, float duration, int width) {
		widget.width = width;
	}
}

public static class TweenHeight {
	public static void Begin(UIWidget widget, float duration, int height) {
		widget.height = height;
	}
}
