/*
 * Finds this game's plates and can make one dirty again by its plateId.
 */
using UnityEngine;
using System.Collections.Generic;

public class DirtyPlatesGameBehaviour : MonoBehaviour
{
	List<DirtyPlateBehaviour> plates;
	List<DishBinBehaviour> dishBins;
	
	// Use this for initialization
	void Start ()
    {
		// Includes inactive children, since clean plates are kept inactive.
		plates = new List<DirtyPlateBehaviour>(GetComponentsInChildren<DirtyPlateBehaviour>(true));
	}
	
	// Update is called once per frame
	void Update ()
    {
	}
	
	public void setPlateDirty(int plateId)
	{
		// Throws if no plate has that id, because Find then returns null.
		plates.Find(plate => plate.plateId == plateId).setDirty(true);
	}
	
	static System.Predicate<DirtyPlateBehaviour> pred = delegate(DirtyPlateBehaviour plate) {
		return !plate.gameObject.activeInHierarchy;
	};
}
