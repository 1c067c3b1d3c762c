using UnityEngine;

/// <summary>
/// Follow camera: eases each frame to distance behind and height above its target, and shakes when
/// asked, the shake dying away.
/// </summary>
public class CamSmoothFollow : MonoBehaviour
{
	public Transform target;
	public float distance = 8;
	public float height = 4;
	public float damping = 5;
	/// <summary>
	/// Metres the camera strays for each unit of shake, and the shake lost each second.
	/// </summary>
	public float shakeScale = .05f;
	public float shakeDecay = 10;
	public float shake;
	
	public void startShake(float amount)
	{
		shake = amount;
	}
	
	void Update()
	{
		Vector3 wantedPosition = target.position - target.forward * distance + Vector3.up * height;
		Vector3 jitter = new Vector3(Random.Range(-1f,1f),Random.Range(-1f,1f),0) * shake * shakeScale;
		transform.position = Vector3.Lerp(transform.position,wantedPosition,damping * Time.deltaTime) + jitter;
		transform.rotation = Quaternion.Euler(Mathf.Atan2(height,distance) * Mathf.Rad2Deg,target.rotation.eulerAngles.y,0);
		shake = Mathf.MoveTowards(shake,0,shakeDecay * Time.deltaTime);
	}
}
