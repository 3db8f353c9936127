using UnityEngine;
using System.Collections.Generic;

// 2014-03-10 침대위의 동물중에 만족한 동물을 화면에 출력해주는 스크립트
public class FindAnimalOnBedScript
{
	public static void showSatisfiedOnWard(int wardId)
	{
		List<RestaurantClientBehaviour> animals = new List<RestaurantClientBehaviour>();
		addAnimalByWard(wardId, ref animals);
		foreach(RestaurantClientBehaviour animal in animals)
			animal.showSatisfiedMood();
	}

	/// <summary>
	/// Searchs and adds the animal belonged to the ward.
	/// </summary>
	/// <param name="ward">Ward.</param>
	/// <param name="ret">Ret.</param>
	static void addAnimalByWard(int ward, ref List<RestaurantClientBehaviour> ret)
	{
		foreach(ChairBehaviour chair in Object.FindObjectsOfType(typeof(ChairBehaviour)))
			foreach(RestaurantClientBehaviour animal in chair.GetComponentsInChildren<RestaurantClientBehaviour>())
				if(chair.floor == ward && animal.satisfiedSoundCount > 0)
					ret.Add(animal);
	}
}
