using UnityEngine;

/// <summary>
/// Persistent singleton that holds the player's data, read from the save when first used.
/// </summary>
public class GameDataManager : MonoBehaviour
{
	public GameData gameData;
	
	private static GameDataManager mInstance = null;
	
	public static GameDataManager Instance
	{
		get
		{
			if(mInstance == null)
			{
				mInstance = FindObjectOfType(typeof(GameDataManager)) as GameDataManager;
				
				if(mInstance == null)
				{
					GameObject go = new GameObject("GameDataManager");
					DontDestroyOnLoad(go);
					mInstance = go.AddComponent<GameDataManager>();
				}
			}
			
			return mInstance;
		}
	}
	
	void Awake()
	{
		gameData = DatabaseManager.Instance.loadGame();
	}
}
