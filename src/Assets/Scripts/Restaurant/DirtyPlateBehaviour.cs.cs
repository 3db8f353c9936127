using UnityEngine;

public class DirtyPlateBehaviour : MonoBehaviour
{
	public AudioClip cleaningPlateSound;
	public int plateId = 0;
	public GameObject sparks;

	DirtyPlatesGameBehaviour dirtyPlatesGame;
	PackedSprite plateSprite;
	
	static bool draggingPlate = false;
	static bool draggingDirtyPlate = false;
    bool dragging = false;
	
	// Use this for initialization
	void Start () {
	}

	// Update is called once per frame
	void Update () {
	}
	
	void doMove(){
	}
	
	void returnToDefaultPosition(){
	}
	
	void OnTouch(UnityInputDetectorTouch touch){
	}
	
	void OnTouchReleaseAnywhere(){
	}
	
	void cleanIfDirty(){
	}
	
	void doAnimalReaction(){
	}

	void saveState(){

	}

	void init()
	{
	}

	public void setDirty(bool isDirty)
	{
	}
}
