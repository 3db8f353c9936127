using UnityEngine;
using System.Collections.Generic;

public class DirtyPlatesGameBehaviour : MonoBehaviour
{
	List<DirtyPlateBehaviour> plates;
	List<DishBinBehaviour> dishBins;
	
	// Use this for initialization
	void Start ()
    {
	}
	
	// Update is called once per frame
	void Update ()
    {
	}
	
	public void setPlateDirty(int plateId)
	{

	}
	
	static System.Predicate<DirtyPlateBehaviour> pred = delegate(DirtyPlateBehaviour plate) {
		return !plate.gameObject.activeInHierarchy;
	};
}
