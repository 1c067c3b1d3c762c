using UnityEngine;

/// <summary>
/// The stage shown on the home menu: the highest level open.
/// </summary>
public class StageManager : MonoBehaviour
{
	public int stage
	{
		get { return GameDataManager.Instance.gameData.playerLastAcheivedLevel; }
	}
}
