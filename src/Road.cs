/*
 * Exposes two inspector-assigned transforms, endPoint and creationPoint, with no behaviour of its
 * own.
 */
using UnityEngine;

public class Road : MonoBehaviour
{
	public Transform endPoint;
	public Transform creationPoint;
}
