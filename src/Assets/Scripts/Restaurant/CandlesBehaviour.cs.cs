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
	}
	
	// Update is called once per frame
	void Update () {
	}
	
	void OnTouchRelease(UnityInputDetectorTouch touch)
	{
	}
	
	void turnLightOnOff()
    {
	}
	
	void doAnimalReaction() 
	{
    }
}
