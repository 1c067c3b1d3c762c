/*
 * Level select button: on enable it marks itself unlocked when the saved last achieved level is at
 * least its levelNumber, and dims locked buttons to half alpha. On click, an unlocked button
 * starts that level and switches to gameplay.
 */
using UnityEngine;

public class BtnLevel : MonoBehaviour
{
	public int levelNumber = 1;
	private bool isLevelUncloked;
	
	private UIButton uiButton;
	private UISprite uiSprite;
	
	void Awake()
	{
		uiButton = gameObject.GetComponent<UIButton>();
		uiSprite = gameObject.GetComponent<UISprite>();
	}
	
	void OnEnable()
	{
		Debug.Log("ENABLING>>> LEVEL BUTTON "+levelNumber);
		// The check runs on each enable, so progress made meanwhile shows the next time the button
		// is enabled. For example, last achieved 3 unlocks buttons 1 to 3, while button 4 stays at
		// 0.5 alpha.
		if(GameDataManager.Instance.gameData.playerLastAcheivedLevel >= levelNumber)
		{
			isLevelUncloked = true;
			uiSprite.alpha = 1;
		}else{
			isLevelUncloked = false;
			uiSprite.alpha = .5f;
		}
	}
	
	void OnClick()
	{
		if(isLevelUncloked)
		{
			Managers.Instance.levelManager.startLevel(levelNumber);
			Managers.Instance.gameStartManager.restartGame();
			GameStateManager.Instance.setGameState(GameStateManager.GameStates.RUNNING);
			UIManager.Instance.setUI(UIManager.UIType.GAME_PLAY,true);
		}
		else{
			
			uiSprite.alpha = .5f;
		}
		
	}
	

}
