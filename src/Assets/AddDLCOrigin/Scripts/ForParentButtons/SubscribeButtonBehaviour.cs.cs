using UnityEngine;

public class SubscribeButtonBehaviour : MonoBehaviour {
	
	public string subscribeLink = "https://itunes.apple.com/cn/app/example-subscribe-app/id000000001?mt=8";

	
	// Use this for initialization
	void Start () {	
	}
	
	// Update is called once per frame
	void Update () {
	}
	
	void OnTouch(UnityInputDetectorTouch t){
		Application.OpenURL(subscribeLink);
	}
}
