using UnityEngine;

public class AddLockBehaviour : MonoBehaviour {
	
	// Use this for initialization
	void Start () {	
	}
	
	// Update is called once per frame
	void Update () {
	}
	
	void OnTouchRelease(UnityInputDetectorTouch touch)
	{
		shakeLock();
	}
	
	public void shakeLock()
	{
		animation.Play();
		animation.PlayQueued("lock_tab", QueueMode.CompleteOthers);
		animation.PlayQueued("lock_idle");
    }
}
