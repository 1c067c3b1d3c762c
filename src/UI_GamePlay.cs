/*
 * Gameplay HUD: on enable it shrinks itself to ipadRatio on iPads, and each frame it fills labels
 * from the player, timer and cargo managers. Level mode shows the countdown and cargo progress;
 * free mode shows the running timer and dashes for cargo.
 */
using UnityEngine;

public class UI_GamePlay : MonoBehaviour
{
	public UILabel lblSpeed;
	public UILabel lblDistance;
	public UILabel lblTime;
	public UILabel lblCollectedItems;
	public UILabel lblCargoCount;
	public UILabel lblPercantage;
	public float ipadRatio = .65f;
	
	void OnEnable()
	{
		// With the default of 0.65, the HUD is drawn at 65% scale; other devices keep their scene
		// scale.
		if(isDeviceIpad())
		{
			transform.localScale = new Vector3(ipadRatio,ipadRatio,ipadRatio);
		}
		
	}
	
	void OnDisable()
	{
		
	}
	
	void Update()
	{
		// Format "0" rounds to a whole number, so 87.6 shows as 88; format "0.0" keeps one
		// decimal.
		lblSpeed.text = Managers.Instance.playerManager.speed.ToString("0");
		lblDistance.text = Managers.Instance.playerManager.distance.ToString("0.0");
		
		if(Managers.Instance.gameEndManager.gameMode == GameEndManager.GameMode.LEVEL_MODE)
		{
			lblTime.text = TimeManager.getGameTime(Managers.Instance.timeManager.countDown).ToString();
			// Shown as the current count over the starting count, for example 3 / 5, with the
			// percentage prefixed by a percent sign.
			lblCargoCount.text = "" + Managers.Instance.cargoDetector.cargoCountCurrent + " / "+ Managers.Instance.cargoDetector.cargoCountBeginning;
			lblPercantage.text =  "%" + Managers.Instance.cargoDetector.cargoPercentage;
		}else{
			lblTime.text = TimeManager.getGameTime(Managers.Instance.timeManager.timer).ToString();
			lblCargoCount.text = "-";
			lblPercantage.text =  "-";
		}
	}
	
	void doNearMissUI(GameObject vehicle,GameObject nearMissedObject)
	{
	}
	
	/// <summary>
	/// True only for the listed iPad generations and an iPad of unknown generation.
	/// </summary>
	public static bool isDeviceIpad()
	{
		bool isIpad = false;
		
		if(iPhoneSettings.generation == iPhoneGeneration.iPad1Gen)
		{
			isIpad = true;
		}
		else if(iPhoneSettings.generation == iPhoneGeneration.iPad2Gen)
		{
			isIpad = true;
		}
		else if(iPhoneSettings.generation == iPhoneGeneration.iPad3Gen)
		{
			isIpad = true;
		}
		else if(iPhoneSettings.generation == iPhoneGeneration.iPad4Gen)
		{
			isIpad = true;
		}
		else if(iPhoneSettings.generation == iPhoneGeneration.iPad5Gen)
		{
			isIpad = true;
		}
		else if(iPhoneSettings.generation == iPhoneGeneration.iPadMini1Gen)
		{
			isIpad = true;
		}
		else if(iPhoneSettings.generation == iPhoneGeneration.iPadMini2Gen)
		{
			isIpad = true;
		}
		else if(iPhoneSettings.generation == iPhoneGeneration.iPadUnknown)
		{
			isIpad = true;
		}
		return isIpad;
	}

}
