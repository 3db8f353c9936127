/*
 * A two-state button. A touch flips its state, swaps the Back sprite and the Text label between
 * their On and Off forms, and then sends OnToggleButton, with itself, to every registered listener
 * GameObject. Calling toggle directly updates the visuals but does not notify listeners.
 */
using UnityEngine;
using System.Collections.Generic;

public class OptionToggleButton : MonoBehaviour
{


	bool on = false;
	GameObject toggleGO;
	List<GameObject> listeners;
	bool active = true;

	tk2dSprite buttonBack;
	tk2dTextMesh buttonText;

	string buttonTextOn;
	string buttonTextOff;

	void Awake()
	{
		listeners = new List<GameObject>();
		// Children named Back and Text must exist, because FindChild returns null for a missing
		// child and the GetComponent call on it would then throw.
		buttonBack = transform.FindChild("Back").GetComponent<tk2dSprite>();
		buttonText = transform.FindChild("Text").GetComponent<tk2dTextMesh>();
	}

	void Start ()
	{
		// The labels are set here, after Awake has found the text mesh, so the first draw shows
		// Off.
		OnLanguage();
	}
	
	void OnLanguage()
    {
		buttonTextOn = "On";
		buttonTextOff = "Off";
		UpdateButtonText();
	}
	
	void Update ()
    {

	}
	
	void OnTouch(UnityInputDetectorTouch touch)
	{
		if(!active)
			return;
		toggle(!on);
		foreach(GameObject listener in listeners)
			listener.SendMessage("OnToggleButton", this);
	}

	public void toggle(bool _on)
    {
		on = _on;
		UpdateButton();
	}

	void UpdateButton()
	{
		UpdateBack();
		UpdateButtonText();
	}

	void UpdateBack()
	{
		buttonBack.SetSprite(on ? "toggleOn" : "toggleOff");
	}

	void UpdateButtonText()
	{
		buttonText.text = on ? buttonTextOn : buttonTextOff;
		buttonText.Commit();
	}

	public void addExternalListener(GameObject go)
	{
		listeners.Add(go);
	}
	public void removeExternalListener(GameObject go)
	{
		listeners.Remove(go);
	}
	void OnDestroy()
	{
		listeners.Clear();
	}
}
