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
	}

	void Start ()
	{	
	}
	
	void OnLanguage()
    {
	}
	
	void Update ()
    {

	}
	
	void OnTouch(UnityInputDetectorTouch touch)
	{

	}

	public void toggle(bool _on)
    {
	}

	void UpdateButton()
	{

	}

	void UpdateBack()
	{

	}

	void UpdateButtonText()
	{
	}

	public void addExternalListener(GameObject go)
	{

	}
	public void removeExternalListener(GameObject go)
	{

	}
	void OnDestroy()
	{

	}
}
