/// <summary>
/// The player's saved data: totals, bests, the last run's results, crash allowance and the last
/// level reached.
/// </summary>
public class GameData
{
	public int totalMoney;
	public int totalScore;
	public float totalDistance;
	public float bestSpeed;
	public float bestDistance;
	public float currentBestSpeed;
	public float currentDistance;
	public int playerCrashAllowance;
	/// <summary>
	/// The cost while no allowance is bought; DatabaseManager raises it with each one.
	/// </summary>
	public int CRASH_ALLOWANCE_COST = 100;
	/// <summary>
	/// A new player has level 1 open.
	/// </summary>
	public int playerLastAcheivedLevel = 1;
}
