using UnityEngine;

/// <summary>
/// Scene singleton that hands on the game's managers, set in the inspector.
/// </summary>
public class Managers : MonoBehaviour
{
	public LevelManager levelManager;
	public GameStartManager gameStartManager;
	public GameEndManager gameEndManager;
	public GpsManager gpsManager;
	public CarControlInput carControlInput;
	public Camera camera;
	public PlayerManager playerManager;
	public TimeManager timeManager;
	public CargoDetector cargoDetector;
	public StageManager stageManager;
	
	private static Managers mInstance = null;
	
	public static Managers Instance
	{
		get
		{
			if(mInstance == null)
			{
				mInstance = FindObjectOfType(typeof(Managers)) as Managers;
			}
			
			return mInstance;
		}
	}
}
