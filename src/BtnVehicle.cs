/*
 * On-screen driving buttons: OnPress stores whether the button is held, and each frame Update
 * either applies the button's control or releases it. Holding sets this button's pressing flag on
 * the shared carControlInput and sends a fixed input value; releasing clears only that flag. reset
 * clears all five flags at once, whichever button it is called on.
 */
using UnityEngine;


public class BtnVehicle : MonoBehaviour
{
	public enum Type{GAS, REVERSE, BREAK, LEFT, RIGHT};
	public Type type;
	
	private bool isPressing = false;
	/// <summary>
	/// Starts true so nothing is cleared before the first press. Once set to false it stays false
	/// outside reset, so every released frame clears the flag again.
	/// </summary>
	private bool isNoAction = true;
	
	
	void OnPress(bool isPressed)
	{
		isPressing = isPressed;
	}
	
	void Update()
	{

		if(isPressing)
		{
			isNoAction = false;
			switch(type)
			{
				case Type.GAS:
					performGas();
					break;
				case Type.REVERSE:
					performReverse();
				break;
				case Type.BREAK:
					performBreak();
				break;
				case Type.LEFT:
					performLeft();
				break;
				case Type.RIGHT:
					performRight();
				break;
				default:
	
				break;
			}
			
			
		}else {
			noAction();
		}
		
	}
	
	void performGas()
	{
		Managers.Instance.carControlInput.isSteerButtonGasPressing = true;
		// Full forward motor input, and a camera shake of 2.8 is started again on every frame the
		// button is held.
		Managers.Instance.carControlInput.setMotorEngine(1);
		
		GameObject camera = Managers.Instance.camera.gameObject;
		camera.GetComponent<CamSmoothFollow>().startShake(2.8f);
		
	}
	void performReverse()
	{
		Managers.Instance.carControlInput.isSteerButtonReversePressing = true;
		Managers.Instance.carControlInput.setMotorEngine(-1);
	}
	void performBreak()
	{
		Managers.Instance.carControlInput.isBreakButtonPressing = true;
		Managers.Instance.carControlInput.setHandBrake(1);
	}
	void performLeft()
	{
		Managers.Instance.carControlInput.isSteerButtonLeftPressing = true;
		Managers.Instance.carControlInput.setSteerWheel(-1);
	}
	void performRight()
	{
		Managers.Instance.carControlInput.isSteerButtonRightPressing = true;
		Managers.Instance.carControlInput.setSteerWheel(1);
	}
	/// <summary>
	/// Only the flag is cleared; the motor, brake and steer values last sent are not reset here.
	/// </summary>
	void noAction()
	{
		if(isNoAction == false)
		{
			if(type == Type.LEFT)
			{
				Managers.Instance.carControlInput.isSteerButtonLeftPressing = false;
			}else if(type == Type.RIGHT)
			{
				Managers.Instance.carControlInput.isSteerButtonRightPressing = false;
			}
			else if(type == Type.GAS)
			{
				Managers.Instance.carControlInput.isSteerButtonGasPressing = false;
			}
			else if(type == Type.REVERSE)
			{
				Managers.Instance.carControlInput.isSteerButtonReversePressing = false;
			}
			else if(type == Type.BREAK)
			{
				Managers.Instance.carControlInput.isBreakButtonPressing = false;
			}
		}
	}

	public void reset()
	{
		isPressing = false;
		isNoAction = true;
		Managers.Instance.carControlInput.isSteerButtonLeftPressing = false;
		Managers.Instance.carControlInput.isSteerButtonRightPressing = false;
		
		Managers.Instance.carControlInput.isSteerButtonGasPressing = false;
		Managers.Instance.carControlInput.isSteerButtonReversePressing = false;
		
		Managers.Instance.carControlInput.isBreakButtonPressing = false;
		
	}

}
