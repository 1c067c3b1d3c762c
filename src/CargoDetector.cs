using UnityEngine;

/// <summary>
/// Counts the level's cargo still on the truck; a cargo that falls off is inactive until the level
/// is reset.
/// </summary>
public class CargoDetector : MonoBehaviour
{
	public int cargoCountBeginning;
	public int cargoCountCurrent;
	public int cargoPercentage;
	private Level level;
	
	public void setLevel(Level newLevel)
	{
		level = newLevel;
		cargoCountBeginning = countCargo();
		Update();
	}
	
	void Update()
	{
		if(level == null)
		{
			return;
		}
		cargoCountCurrent = countCargo();
		cargoPercentage = 100 * cargoCountCurrent / cargoCountBeginning;
	}
	
	int countCargo()
	{
		int count = 0;
		foreach(Transform child in level.transform)
		{
			if(child.gameObject.tag == "Cargo" && child.gameObject.activeSelf)
			{
				count++;
			}
		}
		return count;
	}
}
