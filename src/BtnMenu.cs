/*
 * Menu button whose inspector-set type picks one action on click. Each action drives the shared
 * managers in a fixed sequence: end or restart the game, set up level or free mode, set the game
 * state, and finally show the matching UI through UIManager. Level mode is chosen in two steps:
 * START_LEVEL only records the mode and opens the level list, and a level button then starts play.
 */
using UnityEngine;

public class BtnMenu : MonoBehaviour 
{

	public enum Type{HOME,START,START_FREE,START_LEVEL,REPLAY,RESUME,PAUSE,RATE,NEXT};
	public Type type;
	
	void OnClick()
	{
		switch(type)
		{
			case Type.HOME:
				doHome();
				break;
			
			case Type.START:
				doStart();
				break;
			
			case Type.START_FREE:
				doStartFree();
				break;
			
			case Type.START_LEVEL:
				doStartLevel();
				break;
			
			case Type.REPLAY:
				doReplay();
				break;
			
			case Type.RESUME:
				doResume();
				break;
			
			case Type.PAUSE:
				doPause();
				break;
			case Type.RATE:
				doRate();
				break;
			case Type.NEXT:
				doNext();
				break;
			default:
				
				break;
		}
	}

	void doHome()
	{
		GameStateManager.Instance.setGameState(GameStateManager.GameStates.HOME);

		Managers.Instance.gameEndManager.gameEndedByUser();
		UIManager.Instance.setUI(UIManager.UIType.MAIN_MENU_HOME,true);
	}

	void doStart()
	{
		Managers.Instance.gameStartManager.restartGame();
		GameStateManager.Instance.setGameState(GameStateManager.GameStates.RUNNING);
		UIManager.Instance.setUI(UIManager.UIType.GAME_PLAY,true);
	}
	
	/// <summary>
	/// Free mode restarts the game, then switches off every level and the GPS arrow before play
	/// begins.
	/// </summary>
	void doStartFree()
	{
		Managers.Instance.gameEndManager.gameMode = GameEndManager.GameMode.FREE_MODE;
		
		
		
		Managers.Instance.gameStartManager.restartGame();
		Managers.Instance.levelManager.setActiveAllLevels(false);
		Managers.Instance.gpsManager.setActiveArrow(false);
		
		GameStateManager.Instance.setGameState(GameStateManager.GameStates.RUNNING);
		
		UIManager.Instance.setUI(UIManager.UIType.GAME_PLAY,true);
	}
	
	/// <summary>
	/// Does not start play; it sets the mode and shows the level list, where BtnLevel starts the
	/// chosen level.
	/// </summary>
	void doStartLevel()
	{
		Managers.Instance.gameEndManager.gameMode = GameEndManager.GameMode.LEVEL_MODE;
		
		UIManager.Instance.setUI(UIManager.UIType.MAIN_MENU_LEVELS,true);
		
		Managers.Instance.gpsManager.setActiveArrow(true);
	}
	
	void doReplay()
	{
		// Outside level mode, the run is ended and restarted with all levels hidden; in level
		// mode, the current level is started again after the restart.
		if(!Managers.Instance.levelManager.isPlayingLevelMode)
		{
			
			Managers.Instance.levelManager.setActiveAllLevels(false);
			Managers.Instance.gameEndManager.gameEndedByUser();
			Managers.Instance.gameStartManager.restartGame();
			
			GameStateManager.Instance.setGameState(GameStateManager.GameStates.RUNNING);
			UIManager.Instance.setUI(UIManager.UIType.GAME_PLAY,true);
			
		}else{
			
			Managers.Instance.gameEndManager.gameEndedByUser();
			Managers.Instance.gameStartManager.restartGame();
			Managers.Instance.levelManager.startLevel(Managers.Instance.levelManager.currentLevel);
			
			GameStateManager.Instance.setGameState(GameStateManager.GameStates.RUNNING);
			UIManager.Instance.setUI(UIManager.UIType.GAME_PLAY,true);
		}
	}
	
	void doResume()
	{
		GameStateManager.Instance.setGameState(GameStateManager.GameStates.RUNNING);
		UIManager.Instance.setUI(UIManager.UIType.GAME_PLAY,true);
	}
	
	void doPause()
	{
		GameStateManager.Instance.setGameState(GameStateManager.GameStates.PAUSED);
		UIManager.Instance.setUI(UIManager.UIType.MAIN_MENU_PAUSE,true);
	}
	
	void doRate()
	{
		App.openAppStore();
	}
	
	/// <summary>
	/// Restarts, then starts currentLevel + 1; for example, finishing level 2 starts level 3.
	/// </summary>
	void doNext()
	{
		Managers.Instance.gameStartManager.restartGame();

		int nextLevel = Managers.Instance.levelManager.currentLevel + 1;
		
		Managers.Instance.levelManager.startLevel(nextLevel);
		
		GameStateManager.Instance.setGameState(GameStateManager.GameStates.RUNNING);
		
		UIManager.Instance.setUI(UIManager.UIType.GAME_PLAY,true);
	}
}
