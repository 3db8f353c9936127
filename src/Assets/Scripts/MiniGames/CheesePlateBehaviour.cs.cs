using UnityEngine;

public class CheesePlateBehaviour : MonoBehaviour {
	
	MouseBehaviour mouse;
	
	// Use this for initialization
	void Start () {
		mouse = (MouseBehaviour)FindObjectOfType(typeof(MouseBehaviour));
	}
	
	// Update is called once per frame
	void Update () {
	}
	
	void OnTouch(UnityInputDetectorTouch t){
		mouse.PlayAnimationPeriodically();
	}
}
