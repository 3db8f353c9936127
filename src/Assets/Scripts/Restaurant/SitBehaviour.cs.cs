/*
 * Holds a seat id, -1 by default, and whether an animal sits on the seat.
 */
using UnityEngine;

public class SitBehaviour : MonoBehaviour
{
	public int sitId = -1;
	public bool hasAnimalOn = false;
}
