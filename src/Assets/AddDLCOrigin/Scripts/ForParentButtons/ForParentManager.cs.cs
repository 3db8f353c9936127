/*
 * Shows the parents' panel: it loads the saved show-promotion flag into its toggle, listens for
 * toggle changes, and plays the entry animation once.
 */
using UnityEngine;

public class ForParentManager : MonoBehaviour {

	OptionToggleButton showPromotionToggle;

	bool animationPlayed;
	
	void Awake(){

		
	}
	
	void Start() {

		init ();
	}
	
	void init()
	{
		showPromotionToggle = transform.FindChild("ShowPromotionToggle").GetComponent<OptionToggleButton>();
		showPromotionToggle.toggle(PlayerPrefs.GetInt("showPromotion", 1) == 1);
		showPromotionToggle.addExternalListener(gameObject);
		PlayAnimation();
	}

	void LateUpdate(){

	}
	
	void PlayAnimation() {
		if(animationPlayed)
			return;
		animationPlayed = true;
		animation.Play("forParentsIn");
	}

	void OnToggleButton(OptionToggleButton button){
		// Flips the stored flag between 1 and 0 (1 - 1 = 0, 1 - 0 = 1) without reading the
		// button's own state.
		PlayerPrefs.SetInt("showPromotion", 1 - PlayerPrefs.GetInt("showPromotion", 1));
	}
	
}
