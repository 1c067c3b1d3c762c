using UnityEngine;

/// <summary>
/// Points the GPS arrow from the car to its target, and wins a running level when the car reaches
/// the target.
/// </summary>
public class GpsManager : MonoBehaviour
{
	public GameObject arrow;
	public GameObject gpsTarget;
	public float deliverDistance = 5;
	
	public void setActiveArrow(bool active)
	{
		arrow.SetActive(active);
	}
	
	public void setGpsTarget(GameObject target)
	{
		gpsTarget = target;
	}
	
	void Update()
	{
		if(gpsTarget == null || !gpsTarget.activeInHierarchy)
		{
			return;
		}
		Vector3 toTarget = gpsTarget.transform.position - Managers.Instance.carControlInput.transform.position;
		arrow.transform.rotation = Quaternion.Euler(0,Mathf.Atan2(toTarget.x,toTarget.z) * Mathf.Rad2Deg,0);
		
		if(toTarget.magnitude < deliverDistance && Managers.Instance.levelManager.isPlayingLevelMode && GameStateManager.Instance.gameState == GameStateManager.GameStates.RUNNING)
		{
			Managers.Instance.gameEndManager.levelEnded(true);
		}
	}
}
