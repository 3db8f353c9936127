using UnityEngine;

public class AddPopupButtonBehaviour : MonoBehaviour {

	CrossPromotionScript crossPromotionScript = null;
	
		
	// Use this for initialization
	void Start () {	
	}
	
	// Update is called once per frame
	void Update () {
       
	}
	
	void OnTouch(UnityInputDetectorTouch t){
	}
}
