using UnityEngine;

public class ReturnToMainBehaviour : MonoBehaviour {
	
	// Use this for initialization
	void Start () {	
	}
	
	// Update is called once per frame
	void Update () {

	}
	
	void OnTouch(UnityInputDetectorTouch t)
	{
		LoadingScreenBehaviour.nextScene = "Main";
		Application.LoadLevel("Loading");
	}
}
