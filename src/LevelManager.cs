using UnityEngine;

/// <summary>
/// Switches the scene's levels; in level mode only the level played is active.
/// </summary>
public class LevelManager : MonoBehaviour
{
	public Level[] levels;
	/// <summary>
	/// Seconds on a level's countdown.
	/// </summary>
	public float levelTime = 90;
	public int currentLevel = 1;
	public bool isPlayingLevelMode = false;
	
	/// <summary>
	/// Levels count from 1; the level is put back as it began, and its countdown and cargo count
	/// start.
	/// </summary>
	public void startLevel(int levelNumber)
	{
		currentLevel = levelNumber;
		isPlayingLevelMode = true;
		Managers.Instance.timeManager.startCountDown(levelTime);
		for(int i = 0; i < levels.Length; i++)
		{
			bool isCurrent = i + 1 == levelNumber;
			levels[i].gameObject.SetActive(isCurrent);
			if(isCurrent)
			{
				levels[i].resetLevelObjects();
				Managers.Instance.cargoDetector.setLevel(levels[i]);
			}
		}
	}
	
	/// <summary>
	/// Turning the levels off ends level mode.
	/// </summary>
	public void setActiveAllLevels(bool active)
	{
		foreach(Level level in levels)
		{
			level.gameObject.SetActive(active);
		}
		if(!active)
		{
			isPlayingLevelMode = false;
		}
	}
}
