/*
 * Buys one crash allowance on click when money covers CRASH_ALLOWANCE_COST; for example, 100 money
 * against a cost of 100 is enough and leaves 0. The cost update then runs before the game is
 * saved.
 */
using UnityEngine;

public class BtnBuyCrashAllowance : MonoBehaviour
{
	
	void OnClick()
	{
	
		int totalMoneyCurr = GameDataManager.Instance.gameData.totalMoney;
		if(totalMoneyCurr - GameDataManager.Instance.gameData.CRASH_ALLOWANCE_COST >= 0)
		{
			GameDataManager.Instance.gameData.totalMoney -= GameDataManager.Instance.gameData.CRASH_ALLOWANCE_COST;
			GameDataManager.Instance.gameData.playerCrashAllowance += 1;
			
			DatabaseManager.Instance.updateCrashAllowanceCost();
			DatabaseManager.Instance.saveGame();
		}else{
			Debug.Log("Not enough money!");
		}
			
		
	}
}
