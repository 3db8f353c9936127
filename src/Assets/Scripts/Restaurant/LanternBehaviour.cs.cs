using UnityEngine;

public class LanternBehaviour : MonoBehaviour
{
	bool lightIsOn;
	public AudioClip lanternOnClip;
	
	// Use this for initialization
	void Start ()
    {
	}
	
	// Update is called once per frame
	void Update () {
	}
	
	void OnTouchRelease(UnityInputDetectorTouch touch)
    {
	}
	
	void doAnimalReaction()
	{
	}

	void setLight(bool lightOn){
	}
}
