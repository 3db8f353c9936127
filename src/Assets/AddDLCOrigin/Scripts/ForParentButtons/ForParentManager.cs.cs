using UnityEngine;

public partial class ForParentManager : MonoBehaviour {

	OptionToggleButton showPromotionToggle;

	bool animationPlayed;
	
	void Awake(){

		
	}
	
	void Start() {

		init ();
	}
	
	void init()
	{
	}

	void LateUpdate(){

	}
	
	void PlayAnimation() {
	}

	void OnToggleButton(OptionToggleButton button){

	}
	
}
