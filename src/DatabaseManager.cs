using UnityEngine;
using System.IO;
using System.Xml.Serialization;

/// <summary>
/// Keeps the player's data in a file under the persistent data path.
/// </summary>
public class DatabaseManager
{
	public const string SAVE_FILE_NAME = "gameData.xml";
	
	private XmlSerializer serializer = new XmlSerializer(typeof(GameData));
	
	private static DatabaseManager mInstance = null;
	
	public static DatabaseManager Instance
	{
		get
		{
			if(mInstance == null)
			{
				mInstance = new DatabaseManager();
			}
			
			return mInstance;
		}
	}
	
	string getSavePath()
	{
		return Path.Combine(Application.persistentDataPath,SAVE_FILE_NAME);
	}
	
	/// <summary>
	/// With no save yet, a new player's data.
	/// </summary>
	public GameData loadGame()
	{
		if(!File.Exists(getSavePath()))
		{
			return new GameData();
		}
		using(FileStream stream = File.OpenRead(getSavePath()))
		{
			return (GameData)serializer.Deserialize(stream);
		}
	}
	
	public void saveGame()
	{
		Directory.CreateDirectory(Application.persistentDataPath);
		using(FileStream stream = File.Create(getSavePath()))
		{
			serializer.Serialize(stream,GameDataManager.Instance.gameData);
		}
	}
	
	/// <summary>
	/// Each allowance the player holds makes the next one cost 100 more.
	/// </summary>
	public void updateCrashAllowanceCost()
	{
		GameData gameData = GameDataManager.Instance.gameData;
		gameData.CRASH_ALLOWANCE_COST = 100 * (gameData.playerCrashAllowance + 1);
	}
}
