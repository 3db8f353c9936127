/*
 * A draggable dirty plate. A touch picks it up and Update moves it with the pointer. On release, a
 * plate inside a dish bin's box is cleaned with sound, sparks, a bin count-up, a reaction from
 * every client and a save; the plate then goes back to its resting spot.
 */
using UnityEngine;

public class DirtyPlateBehaviour : MonoBehaviour
{
	public AudioClip cleaningPlateSound;
	public int plateId = 0;
	public GameObject sparks;

	DirtyPlatesGameBehaviour dirtyPlatesGame;
	PackedSprite plateSprite;
	
	/// <summary>
	/// Static, so while one plate is being dragged no other plate can start a drag.
	/// </summary>
	static bool draggingPlate = false;
	static bool draggingDirtyPlate = false;
    bool dragging = false;
	
	// Use this for initialization
	void Start () {
	}

	// Update is called once per frame
	void Update () {
		if(dragging)
			doMove();
	}
	
	void doMove(){
		transform.position = new Vector3(Input.mousePosition.x, Input.mousePosition.y, transform.position.z);
	}
	
	void returnToDefaultPosition(){
		transform.localPosition = Vector3.zero;
	}
	
	void OnTouch(UnityInputDetectorTouch touch){
		if(draggingPlate)
			return;
		draggingPlate = draggingDirtyPlate = dragging = true;
	}
	
	void OnTouchReleaseAnywhere(){
		if(!dragging)
			return;
		draggingPlate = draggingDirtyPlate = dragging = false;
		doMove();
		cleanIfDirty();
	}
	
	void cleanIfDirty(){
		foreach(DishBinBehaviour dishBin in FindObjectsOfType(typeof(DishBinBehaviour)))
		{
			// The cast requires each dish bin's collider to be a BoxCollider; any other kind
			// throws.
			if(((BoxCollider)dishBin.collider).bounds.Contains(transform.position))
			{
				AudioSource.PlayClipAtPoint(cleaningPlateSound, transform.position);
				sparks.GetComponent<Animation>().Play("sparks");
				dishBin.increasePlateAmount();
				doAnimalReaction();
				setDirty(false);
				saveState();
			}
		}
		returnToDefaultPosition();
	}
	
	void doAnimalReaction(){
		foreach(RestaurantClientBehaviour restaurantClient in FindObjectsOfType(typeof(RestaurantClientBehaviour)))
			restaurantClient.showSatisfiedMood();
	}

	void saveState(){
		DataPersistence.shareDataPersistence().saveData();
	}

	void init()
	{
	}

	public void setDirty(bool isDirty)
	{
		gameObject.SetActive(isDirty);
	}
}
