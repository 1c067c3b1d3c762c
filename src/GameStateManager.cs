using UnityEngine;

/// <summary>
/// Persistent singleton that holds whether the game is on a menu, running or paused; the run's
/// clock and the car move only while it runs.
/// </summary>
public class GameStateManager : MonoBehaviour
{
	public enum GameStates {HOME,RUNNING,PAUSED}
	public GameStates gameState = GameStates.HOME;
	
	private static GameStateManager mInstance = null;
	
	public static GameStateManager Instance
	{
		get
		{
			if(mInstance == null)
			{
				mInstance = FindObjectOfType(typeof(GameStateManager)) as GameStateManager;
				
				if(mInstance == null)
				{
					GameObject go = new GameObject("GameStateManager");
					DontDestroyOnLoad(go);
					mInstance = go.AddComponent<GameStateManager>();
				}
			}
			
			return mInstance;
		}
	}
	
	public void setGameState(GameStates state)
	{
		gameState = state;
	}
}
