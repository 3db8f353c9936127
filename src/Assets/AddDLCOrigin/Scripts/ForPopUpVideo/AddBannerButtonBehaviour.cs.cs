/*
 * Shows or hides a banner button by switching its renderers and colliders together, and records
 * the result in buttonEnabled.
 */
using UnityEngine;

public class AddBannerButtonBehaviour : MonoBehaviour {

	AddPopupBehaviour addPopup;

	/// <summary>
	/// Follows the last enableButton or disableButton call.
	/// </summary>
	bool buttonEnabled;
	
	// Use this for initialization
	void Start () {
	}
	
	// Update is called once per frame
	void Update () {

	}
	
	void OnTouchRelease(UnityInputDetectorTouch touch)
	{

	}

	void setButtonText(string text)
	{

	}

	public void enableButton()
	{
		setRenderers(true);
		setColliders(true);
		buttonEnabled = true;
	}
	
	public void disableButton()
	{
		setRenderers(false);
		setColliders(false);
		buttonEnabled = false;
	}
	
	void setRenderers(bool renderersEnabled)
	{
	}
	void setColliders(bool collidersEnabled)
	{
	}
}
