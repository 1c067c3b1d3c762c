using UnityEngine;

/// <summary>
/// Links out of the game.
/// </summary>
public class App
{
	public const string APP_STORE_URL = "https://play.google.com/store/apps/details?id=com.example.drivinggame";
	
	public static void openAppStore()
	{
		Application.OpenURL(APP_STORE_URL);
	}
}
