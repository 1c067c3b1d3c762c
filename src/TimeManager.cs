using UnityEngine;

/// <summary>
/// The run's clock: seconds run and, in a level, seconds left; a level whose time runs out is lost.
/// </summary>
public class TimeManager : MonoBehaviour
{
	public float timer;
	public float countDown;
	private float countDownStart;
	
	public void startCountDown(float seconds)
	{
		countDownStart = seconds;
		countDown = seconds;
	}
	
	public void resetTime()
	{
		timer = 0;
		countDown = countDownStart;
	}
	
	void Update()
	{
		if(GameStateManager.Instance.gameState != GameStateManager.GameStates.RUNNING)
		{
			return;
		}
		timer += Time.deltaTime;
		if(Managers.Instance.levelManager.isPlayingLevelMode)
		{
			countDown = Mathf.Max(countDown - Time.deltaTime,0);
			if(countDown == 0)
			{
				Managers.Instance.gameEndManager.levelEnded(false);
			}
		}
	}
	
	/// <summary>
	/// Whole minutes and two-digit seconds, e.g. 75 gives "1:15".
	/// </summary>
	public static string getGameTime(float seconds)
	{
		int wholeSeconds = (int)seconds;
		return wholeSeconds / 60 + ":" + (wholeSeconds % 60).ToString("00");
	}
}
