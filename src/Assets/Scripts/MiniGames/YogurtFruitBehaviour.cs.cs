using UnityEngine;

// The yogurt mini game's fruit: its scene is not part of this project, only the fruit type that DataStore keeps for it.
public class YogurtFruitBehaviour : MonoBehaviour
{
	public enum YogurtFruitType
	{
		strawberry,
		banana,
		blueberry
	}
}
