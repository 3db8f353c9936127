/*
 * A touch toggles a group of candle sprites. Turning them on also plays a clip and makes every
 * client in the scene show its satisfied mood; turning them off only hides the sprites.
 */
using UnityEngine;
using System.Collections.Generic;

public class CandlesBehaviour : MonoBehaviour
{
	public AudioClip candleOnClip;
	List<PackedSprite> lightSprites;
	bool lightOn = false;

	// Use this for initialization
	void Start ()
    {
		// Collected once, so sprites added under this object later are not toggled.
		lightSprites = new List<PackedSprite>(GetComponentsInChildren<PackedSprite>());
	}
	
	// Update is called once per frame
	void Update () {
	}
	
	void OnTouchRelease(UnityInputDetectorTouch touch)
	{
		turnLightOnOff();
	}
	
	void turnLightOnOff()
    {
		lightOn = !lightOn;
		foreach(PackedSprite lightSprite in lightSprites)
			if(lightOn) lightSprite.Show(); else lightSprite.Hide();
		if(lightOn)
		{
			AudioSource.PlayClipAtPoint(candleOnClip, transform.position);
			doAnimalReaction();
		}
	}
	
	void doAnimalReaction() 
	{
		foreach(RestaurantClientBehaviour restaurantClient in FindObjectsOfType(typeof(RestaurantClientBehaviour)))
			restaurantClient.showSatisfiedMood();
    }
}
