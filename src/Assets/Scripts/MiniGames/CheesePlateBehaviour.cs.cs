using UnityEngine;

public class CheesePlateBehaviour : MonoBehaviour {
	
	MouseBehaviour mouse;
	
	// Use this for initialization
	void Start () {
	}
	
	// Update is called once per frame
	void Update () {
	}
	
	void OnTouch(UnityInputDetectorTouch t){
	}
}
