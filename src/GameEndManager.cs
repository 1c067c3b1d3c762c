using UnityEngine;

/// <summary>
/// Ends runs: a run's results go into the saved totals once, however it ends; a level ends on the
/// win or the game-over screen.
/// </summary>
public class GameEndManager : MonoBehaviour
{
	public enum GameMode {FREE_MODE,LEVEL_MODE}
	public GameMode gameMode = GameMode.FREE_MODE;
	/// <summary>
	/// True from the moment a run's results are added until the next run starts.
	/// </summary>
	public bool isRunCounted = true;
	
	public void gameEndedByUser()
	{
		if(isRunCounted)
		{
			return;
		}
		isRunCounted = true;
		
		GameData gameData = GameDataManager.Instance.gameData;
		PlayerManager player = Managers.Instance.playerManager;
		gameData.currentDistance = player.distance;
		gameData.currentBestSpeed = player.bestSpeed;
		gameData.totalDistance += player.distance;
		gameData.bestSpeed = Mathf.Max(gameData.bestSpeed,player.bestSpeed);
		gameData.bestDistance = Mathf.Max(gameData.bestDistance,player.distance);
		
		// The score is the whole metres driven; a tenth of it is paid as money.
		int score = (int)(player.distance * 1000);
		gameData.totalScore += score;
		gameData.totalMoney += score / 10;
		DatabaseManager.Instance.saveGame();
	}
	
	/// <summary>
	/// A won level opens the next one, up to the last level.
	/// </summary>
	public void levelEnded(bool isWon)
	{
		if(isWon)
		{
			GameData gameData = GameDataManager.Instance.gameData;
			LevelManager levelManager = Managers.Instance.levelManager;
			int nextLevel = Mathf.Min(levelManager.currentLevel + 1,levelManager.levels.Length);
			gameData.playerLastAcheivedLevel = Mathf.Max(gameData.playerLastAcheivedLevel,nextLevel);
		}
		gameEndedByUser();
		GameStateManager.Instance.setGameState(GameStateManager.GameStates.HOME);
		UIManager.Instance.setUI(isWon ? UIManager.UIType.MAIN_MENU_GAME_WIN : UIManager.UIType.MAIN_MENU_GAME_OVER,true);
	}
}
