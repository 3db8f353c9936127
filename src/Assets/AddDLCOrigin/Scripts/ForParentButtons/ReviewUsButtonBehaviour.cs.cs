using UnityEngine;

public class ReviewUsButtonBehaviour : MonoBehaviour {

	public string reviewUsLink ="https://itunes.apple.com/us/app/example-app/id000000000?mt=8";
	
	// Use this for initialization
	void Start () {	
	}
	
	// Update is called once per frame
	void Update () {

	}
	
	void OnTouch(UnityInputDetectorTouch t){
		Application.OpenURL(reviewUsLink);
	}
}
