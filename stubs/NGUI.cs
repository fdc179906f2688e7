// Stand-in for NGUI's widgets: a label's text and colour, a sprite's colour and fill, an input's label.
// NGUI's UICamera sends OnClick; here the host's `click` line does, and its `type` line fills an input's label.
using UnityEngine;

public class UILabel : MonoBehaviour {
	public string text = "";
	public Color color = Color.white;
}

public class UISprite : MonoBehaviour {
	public Color color = Color.white;
	/// <summary>
	/// Not clamped here, unlike NGUI, which clamps fillAmount to 0–1.
	/// </summary>
	public float fillAmount = 1;
}

public class UIInput : MonoBehaviour {
	public UILabel label;
}
