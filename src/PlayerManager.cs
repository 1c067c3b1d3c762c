using UnityEngine;

/// <summary>
/// The run's speed in kph and distance in km, from the car's motion, and its best speed.
/// </summary>
public class PlayerManager : MonoBehaviour
{
	public float speed;
	public float distance;
	public float bestSpeed;
	
	void Update()
	{
		float metresPerSecond = gameObject.rigidbody.velocity.magnitude;
		speed = metresPerSecond * 3.6f;
		distance += metresPerSecond * Time.deltaTime / 1000;
		bestSpeed = Mathf.Max(bestSpeed,speed);
	}
	
	public void resetRun()
	{
		speed = 0;
		distance = 0;
		bestSpeed = 0;
	}
}
