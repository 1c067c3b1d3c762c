/*
 * Game over screen: each frame it shows the run's best speed rounded with kph and its distance to
 * one decimal with km.
 */
using UnityEngine;

public class UI_GameOver : MonoBehaviour
{
	public UILabel lblCurrentBestSpeed;
	public UILabel lblCurrentDistance;
		
	void Update()
	{
		lblCurrentBestSpeed.text = GameDataManager.Instance.gameData.currentBestSpeed.ToString("0")+" kph";
		lblCurrentDistance.text = GameDataManager.Instance.gameData.currentDistance.ToString("0.0")+" km";
	}
	
}
