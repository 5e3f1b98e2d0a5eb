// Stand-in for NGUI's widgets: the label text, the texture and its alpha, and the button colour
// that the game's scripts set. Nothing is drawn.
using UnityEngine;

public class UILabel : MonoBehaviour {
	public string text;
}

public class UITexture : MonoBehaviour {
	public Texture2D mainTexture;
	public float alpha = 1;
}

public class UIButton : MonoBehaviour {
	public Color defaultColor = Color.white;
}
