// Replacement for the NGUI widgets the game calls: they hold what is set and report it (no drawing).
using UnityEngine;

public class UIWidget : MonoBehaviour
{
	public Color color = Color.white;
	public int depth;
	public float alpha { get { return color.a; } set { color.a = value; } }
}

public class UILabel : UIWidget
{
	public string text = "";
}

public class UISprite : UIWidget
{
	public string spriteName = "";
	public float fillAmount = 1;
}

public class UITexture : UIWidget
{
	public Texture mainTexture;
}

public class UIPanel : MonoBehaviour
{
	public float alpha = 1;
	public int depth;
	public Vector2 clipOffset;
}

public class UIInput : MonoBehaviour
{
	public string value = "";
	public string text { get { return value; } set { this.value = value; } }
}

public class UIScrollBar : MonoBehaviour
{
	public float scrollValue;
}
