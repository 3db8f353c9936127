using UnityEngine;

public class BackButtonBehaviour : MonoBehaviour {
	
	bool loading = false;

	// Use this for initialization
	void Start () {
	}
	
	// Update is called once per frame
	void Update () {
		if(Input.GetKeyUp(KeyCode.Escape) && !loading)
		{
			loading = true;
			loadMain();
		}
	}
	
	void loadMain(){
		LoadingScreenBehaviour.nextScene = "Main";
		Application.LoadLevel("Loading");
	}
}
