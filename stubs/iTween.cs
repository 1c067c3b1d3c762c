// Stand-in for iTween, the animation library: no frame is drawn here, so an animation changes nothing.
using UnityEngine;

public class iTween
{
	public static void PunchScale(GameObject target,Vector3 amount,float time)
	{
	}
}
