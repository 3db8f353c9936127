using UnityEngine;

public class BackButtonBehaviour : MonoBehaviour {
	
	bool loading = false;

	// Use this for initialization
	void Start () {
	}
	
	// Update is called once per frame
	void Update () {
	}
	
	void loadMain(){
	}
}
