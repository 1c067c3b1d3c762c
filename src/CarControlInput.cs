using UnityEngine;

/// <summary>
/// Drives the car from the touch buttons: the motor speeds it forwards or backwards, the steering
/// turns it, the handbrake stops it; its Rigidbody's velocity carries it, only while the game runs.
/// </summary>
public class CarControlInput : MonoBehaviour
{
	public bool isSteerButtonLeftPressing;
	public bool isSteerButtonRightPressing;
	public bool isSteerButtonGasPressing;
	public bool isSteerButtonReversePressing;
	public bool isBreakButtonPressing;
	
	public float maxSpeed = 30;
	public float maxReverseSpeed = 8;
	public float acceleration = 8;
	public float rollingDrag = 2;
	public float handBrakeDrag = 25;
	public float turnSpeed = 60;
	
	public float motorEngine;
	public float steerWheel;
	public float handBrake;
	/// <summary>
	/// Metres per second along the car's heading, below 0 when backing.
	/// </summary>
	public float speed;
	
	private Vector3 startPosition;
	private Quaternion startRotation;
	
	void Awake()
	{
		startPosition = transform.position;
		startRotation = transform.rotation;
	}
	
	public void setMotorEngine(float value)
	{
		motorEngine = Mathf.Clamp(value,-1,1);
	}
	
	public void setSteerWheel(float value)
	{
		steerWheel = Mathf.Clamp(value,-1,1);
	}
	
	public void setHandBrake(float value)
	{
		handBrake = Mathf.Clamp(value,0,1);
	}
	
	/// <summary>
	/// The car back at its start pose, standing, with every value at 0.
	/// </summary>
	public void resetCar()
	{
		transform.position = startPosition;
		transform.rotation = startRotation;
		motorEngine = 0;
		steerWheel = 0;
		handBrake = 0;
		speed = 0;
		gameObject.rigidbody.velocity = Vector3.zero;
	}
	
	void Update()
	{
		// A value goes back to 0 once no button holds it.
		if(!isSteerButtonGasPressing && !isSteerButtonReversePressing)
		{
			motorEngine = 0;
		}
		if(!isSteerButtonLeftPressing && !isSteerButtonRightPressing)
		{
			steerWheel = 0;
		}
		if(!isBreakButtonPressing)
		{
			handBrake = 0;
		}
		
		if(GameStateManager.Instance.gameState != GameStateManager.GameStates.RUNNING)
		{
			gameObject.rigidbody.velocity = Vector3.zero;
			return;
		}
		speed = Mathf.Clamp(speed + motorEngine * acceleration * Time.deltaTime,-maxReverseSpeed,maxSpeed);
		speed = Mathf.MoveTowards(speed,0,(rollingDrag + handBrake * handBrakeDrag) * Time.deltaTime);
		// The car turns in step with its speed, so the other way round when backing.
		float heading = transform.rotation.eulerAngles.y + steerWheel * turnSpeed * Time.deltaTime * speed / maxSpeed;
		transform.rotation = Quaternion.Euler(0,heading,0);
		gameObject.rigidbody.velocity = transform.forward * speed;
	}
}
