using UnityEngine;

/// <summary>
/// Starts a new run: the car back at its start, every input and the run's counters afresh.
/// </summary>
public class GameStartManager : MonoBehaviour
{
	public BtnVehicle[] vehicleButtons;
	
	public void restartGame()
	{
		Managers.Instance.carControlInput.resetCar();
		foreach(BtnVehicle button in vehicleButtons)
		{
			button.reset();
		}
		Managers.Instance.playerManager.resetRun();
		Managers.Instance.timeManager.resetTime();
		Managers.Instance.gameEndManager.isRunCounted = false;
	}
}
