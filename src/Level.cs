/*
 * Records each direct child's world position and rotation when the level wakes, so
 * resetLevelObjects can put them back. Reset reactivates each child, zeroes any rigidbody motion,
 * restores the stored pose, and hands the child tagged CargoDeliverPoint to the GPS manager as its
 * target.
 */
using UnityEngine;
using System.Collections;

public class Level : MonoBehaviour
{
	public ArrayList levelObjectList;
	public int levelObjectsCount;
	
	void Awake()
	{
		levelObjectList = new ArrayList();
		storeLevelObjects();
		setInfo();
	}
	
	void storeLevelObjects()
	{
		foreach (Transform child in transform) {

			LevelObject levelObject = new LevelObject();
			
			levelObject.gameObject = child.gameObject;
			levelObject.orgPosition = new Vector3(child.transform.position.x,child.transform.position.y,child.transform.position.z);
			// The rotation is kept as Euler angles and rebuilt with Quaternion.Euler on reset.
			levelObject.orgRotation = new Vector3(child.transform.rotation.eulerAngles.x,child.transform.rotation.eulerAngles.y,child.transform.rotation.eulerAngles.z);
			addLevelObject(levelObject);
			
		}
	}
	
	void addLevelObject(LevelObject lo)
	{
		levelObjectList.Add(lo);
	}
	
	public void resetLevelObjects()
	{
		foreach(LevelObject lo in levelObjectList)
		{
			lo.gameObject.SetActive(true);
			if(lo.gameObject.rigidbody != null)
			{
				lo.gameObject.rigidbody.velocity = Vector3.zero;
				lo.gameObject.rigidbody.angularVelocity = Vector3.zero;
			}
			lo.gameObject.transform.position = new Vector3(lo.orgPosition.x,lo.orgPosition.y,lo.orgPosition.z);
			lo.gameObject.transform.rotation = Quaternion.Euler(lo.orgRotation.x,lo.orgRotation.y,lo.orgRotation.z);
			
			// With several tagged children, setGpsTarget is called for each one in child order.
			if(lo.gameObject.tag == "CargoDeliverPoint")
			{
				Managers.Instance.gpsManager.setGpsTarget(lo.gameObject);
			}
			
		}
	}
	
	void setInfo()
	{
		levelObjectsCount = levelObjectList.Count;
	}
	
}

/// <summary>
/// Plain record of one child and its pose at Awake.
/// </summary>
public class LevelObject
{
	public GameObject gameObject;
	public Vector3 orgPosition;
	public Vector3 orgRotation;
}
