// Stand-in for NGUI, the game's interface library: the widgets' state only. Nothing is drawn; the
// touches that NGUI's input sends to a button on screen (OnClick, OnPress) come from the example host.
using UnityEngine;

public class UIWidget : MonoBehaviour
{
	public float alpha = 1;
}

public class UILabel : UIWidget
{
	public string text = "";
}

public class UISprite : UIWidget
{
}

public class UIButton : MonoBehaviour
{
}

public static class NGUITools
{
	public static void SetActiveSelf(GameObject go,bool state)
	{
		go.SetActive(state);
	}
}
