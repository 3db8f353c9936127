using UnityEngine;

public class AddLockShakerBehaviour : MonoBehaviour {

	public GameObject addLock;

	// Use this for initialization
	void Start () {	
	}
	
	// Update is called once per frame
	void Update () {
        
    }
	
	void OnTouchRelease(UnityInputDetectorTouch touch)
	{
		addLock.GetComponent<AddLockBehaviour>().shakeLock();
	}
}
