using UnityEngine;

public class CarSetBehaviour : MonoBehaviour
{
	public AudioClip carOpen;

	MainBehaviour mainBehaviour;
	
	PandaBehaviour panda;
	
	Animation[] carBodyAnimations;

	Transform passengerMarker;
	
	RestaurantClientBehaviour passenger;
	
	bool carIsReady = false;
	public AudioClip carStop;
	public AudioClip carDriveAway;
	
	// Use this for initialization
	void Start()
	{
	}
	
	// Update is called once per frame
	void Update()
	{
	}
	
	void OnTouchRelease(UnityInputDetectorTouch touch)
	{
	}
	
	public void attachPassengerAndCome(RestaurantClientBehaviour passenger)
	{
	}

	void attachPassenger(RestaurantClientBehaviour passenger)
	{
	}
	
	void detachPassengerAndLeave()
	{
	}

	public void stopAndShowPassenger()
	{
	}

	void showPassenger()
	{
	}

	void setPassengerVisible(bool isVisible)
	{
	}

	void playDriveIn()
	{
	}

	void playDriveOut()
	{
    }

	public void playMovementAnimation()
	{
	}

	void setMovementAnimation(bool isPlaying)
	{
	}

	public void setCarToReady()
	{
	}

	public void playPassBy()
	{
	}
}
