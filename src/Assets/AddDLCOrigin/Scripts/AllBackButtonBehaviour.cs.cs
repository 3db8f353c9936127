using UnityEngine;

public class AllBackButtonBehaviour : MonoBehaviour {
	bool loading = false;
	
	// Use this for initialization
	void Start () {
	}
	
	// Update is called once per frame
	void Update () {
		if(Input.GetKeyUp(KeyCode.Escape))
		{
			if(!loading)
			{
				loading = true;
				LoadMain();
			}
		}
	}
	
	void LoadMain()
	{
		SetRotationBackOn();
		LoadingScreenBehaviour.nextScene = "Main";
		Application.LoadLevel("Loading");
	}
	
	void SetRotationBackOn()
	{
		Screen.orientation = ScreenOrientation.LandscapeLeft;
	}
}
