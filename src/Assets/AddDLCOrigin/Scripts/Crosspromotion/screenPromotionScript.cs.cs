using UnityEngine;

public class screenPromotionScript : MonoBehaviour {
	
	CrossPromotionScript crossPromotionScript = null;

	ScreenState state;
	enum ScreenState{
		SCREENEMPTY,
		SCREENFULL
	}
	
	
	void Awake(){
		state = ScreenState.SCREENEMPTY;
	}
	void Start () {				
	}
	
	// Update is called once per frame
	void Update () {
	}
	
	
	void OnTouch(UnityInputDetectorTouch t){

	}
	
	/// <summary>
	///  Notice this is init load text function.
	/// </summary>
	void LoadCustomText(){
	}
	
	/// <summary>
	///  Notice this is init load image function.
	/// </summary>
	void LoadImage(){
	}
	
	void LoadingAnimation(bool turnOn){
	}
	
	public void PlayScreenAnimation(){
		Camera mainCamera = (Camera)FindObjectOfType(typeof(Camera));
		Vector3 position = mainCamera.transform.position - 3f * Vector3.up;
		transform.position = position;
	}
	
	public void ShowScreen(){		
		state = ScreenState.SCREENFULL;
	}


}
