/*
 * Home screen stats: each frame copies the saved totals, bests, crash allowance count and its cost
 * from GameDataManager into labels, with km and kph suffixes.
 */
using UnityEngine;

public class UI_Home : MonoBehaviour
{
	public UILabel lblTotalMoney;
	public UILabel lblTotalScore;
	public UILabel lblTotalDistance;
	public UILabel lblBestSpeed;
	public UILabel lblBestDistane;
	public UILabel lblPlayerCrashAllowance;
	public UILabel lblPlayerCrashAllowanceCost;
	public UILabel lblChaseStage;
	
	void Update()
	{
		lblTotalMoney.text = GameDataManager.Instance.gameData.totalMoney.ToString();
		lblTotalScore.text = GameDataManager.Instance.gameData.totalScore.ToString();
		// Distances keep one decimal, while speed is rounded to a whole number.
		lblTotalDistance.text = GameDataManager.Instance.gameData.totalDistance.ToString("0.0")+" km";
		lblBestSpeed.text = GameDataManager.Instance.gameData.bestSpeed.ToString("0")+" kph";
		lblBestDistane.text = GameDataManager.Instance.gameData.bestDistance.ToString("0.0")+" km";
		lblPlayerCrashAllowance.text = GameDataManager.Instance.gameData.playerCrashAllowance.ToString();
		lblPlayerCrashAllowanceCost.text = GameDataManager.Instance.gameData.CRASH_ALLOWANCE_COST.ToString();
		
		// The stage is written against a fixed 16; for example, stage 4 shows as 4/16.
		lblChaseStage.text = Managers.Instance.stageManager.stage.ToString()+"/"+16.ToString();
	}
	
}
