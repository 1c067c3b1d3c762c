/*
 * Button that opens a fixed store page on click; Start deactivates it on every platform other than
 * Android and the Windows and macOS editors.
 */
using UnityEngine;

public class BtnTryNewGame : MonoBehaviour
{
	public const string TRY_GAME_URL = "https://play.google.com/store/apps/details?id=com.example.offroaddriver";
	
	void Start()
	{
		if(Application.platform != RuntimePlatform.Android && Application.platform != RuntimePlatform.OSXEditor && Application.platform != RuntimePlatform.WindowsEditor)
		{
			gameObject.SetActive(false);
		}
	}
	
	void OnClick()
	{
		Application.OpenURL(TRY_GAME_URL);
	}
}
