/*
 * Holds references for a popup, made of a button and two text lines, that is placed in front of
 * the camera; forceShowPopup goes straight to appear.
 */
using UnityEngine;

public class AddPopupBehaviour : MonoBehaviour {
	
	/// <summary>
	/// Static, so every popup instance shares it and it is kept across scene loads.
	/// </summary>
	static bool alreadyShown = false;
	
	screenPromotionScript screenPromotion;
	Transform popupButton;
	Transform popupTextLine1;
	Transform popupTextLine2;

	// Use this for initialization
	void Start () {
	}

	void init () {
	}

	void setTextOnObject(Transform textObject, string text)
	{
	}

	// Update is called once per frame
	void Update () {
	}
	
	void OnTouchRelease(UnityInputDetectorTouch t)
	{
	}
	
	void tryShowPopup()
	{
	}
	
	public void forceShowPopup()
	{
		appear();
    }

	public void appear()
	{
	}

	void finilizeAppearing()
	{
	}

	public void disappear()
	{
	}

	void finilizeDisappering()
	{
	}

	void moveWithCamera()
	{
	}

	void setPositionInFrontOfCamera()
	{
	}

	void setRenderersEnabled(bool enabled)
	{
	}

	void setCollidersEnabled(bool enabled)
	{
	}
}
