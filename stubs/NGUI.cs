// Stand-in for NGUI, the menu widget library: a label's text, a sprite's name and a button's state.
// Drawing and input belong to the example program, which plays Unity's part.
using UnityEngine;

public class UILabel : MonoBehaviour
{
	public string text = string.Empty;
}

public class UISprite : MonoBehaviour
{
	public string spriteName = string.Empty;
}

public class UIButton : MonoBehaviour
{
	/// <summary>
	/// The button whose click is being handled.
	/// </summary>
	public static UIButton current;

	public bool isEnabled = true;
}
