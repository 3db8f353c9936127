/*
 * A touch toggles the lantern's Light child. Turning it on also plays a clip and makes every
 * client in the scene show its satisfied mood.
 */
using UnityEngine;

public class LanternBehaviour : MonoBehaviour
{
	/// <summary>
	/// Starts false, so the first touch turns the light on.
	/// </summary>
	bool lightIsOn;
	public AudioClip lanternOnClip;
	
	// Use this for initialization
	void Start ()
    {
	}
	
	// Update is called once per frame
	void Update () {
	}
	
	void OnTouchRelease(UnityInputDetectorTouch touch)
    {
		setLight(!lightIsOn);
	}
	
	void doAnimalReaction()
	{
		foreach(RestaurantClientBehaviour restaurantClient in FindObjectsOfType(typeof(RestaurantClientBehaviour)))
			restaurantClient.showSatisfiedMood();
	}

	void setLight(bool lightOn){
		lightIsOn = lightOn;
		transform.FindChild("Light").gameObject.SetActive(lightOn);
		if(lightOn)
		{
			AudioSource.PlayClipAtPoint(lanternOnClip, transform.position);
			doAnimalReaction();
		}
	}
}
