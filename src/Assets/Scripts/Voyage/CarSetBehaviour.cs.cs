/*
 * Runs the car that brings an animal in and takes it away. attachPassengerAndCome parents the
 * passenger, hidden, to PassengerMarker and plays the drive-in. Two seconds later the car idles,
 * plays the door sound, shows the passenger with its collider off and becomes ready. A touch on a
 * ready car releases the passenger into the scene with its collider on, drives out and asks
 * MainBehaviour to seat the waiting animal.
 */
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
		mainBehaviour = (MainBehaviour)FindObjectOfType(typeof(MainBehaviour));
		carBodyAnimations = transform.FindChild("Body").GetComponentsInChildren<Animation>();
		passengerMarker = transform.FindChild("PassengerMarker");
	}
	
	// Update is called once per frame
	void Update()
	{
	}
	
	void OnTouchRelease(UnityInputDetectorTouch touch)
	{
		// Touches before the car stops, or after it leaves, do nothing.
		if(carIsReady)
			detachPassengerAndLeave();
	}
	
	public void attachPassengerAndCome(RestaurantClientBehaviour passenger)
	{
		attachPassenger(passenger);
		playDriveIn();
	}

	void attachPassenger(RestaurantClientBehaviour passenger)
	{
		this.passenger = passenger;
		passenger.transform.parent = passengerMarker;
		// Placed at the marker's origin, so the passenger moves exactly with the marker.
		passenger.transform.localPosition = Vector3.zero;
		setPassengerVisible(false);
	}
	
	void detachPassengerAndLeave()
	{
		carIsReady = false;
		passenger.transform.parent = null;
		passenger.setCollider(true);
		passenger = null;
		playDriveOut();
		mainBehaviour.putWaitingAnimalToSit();
	}

	public void stopAndShowPassenger()
	{
		setMovementAnimation(false);
		AudioSource.PlayClipAtPoint(carOpen, transform.position);
		showPassenger();
		setCarToReady();
	}

	void showPassenger()
	{
		setPassengerVisible(true);
		// The collider stays off while the passenger rides; detachPassengerAndLeave turns it back
		// on.
		passenger.setCollider(false);
	}

	void setPassengerVisible(bool isVisible)
	{
		passenger.gameObject.SetActive(isVisible);
	}

	void playDriveIn()
	{
		animation.Play("carDriveIn");
		AudioSource.PlayClipAtPoint(carStop, transform.position);
		playMovementAnimation();
		Invoke("stopAndShowPassenger", 2f);
	}

	void playDriveOut()
	{
		animation.Play("carDriveOut");
		AudioSource.PlayClipAtPoint(carDriveAway, transform.position);
		playMovementAnimation();
    }

	public void playMovementAnimation()
	{
		setMovementAnimation(true);
	}

	void setMovementAnimation(bool isPlaying)
	{
		foreach(Animation carBodyAnimation in carBodyAnimations)
			carBodyAnimation.Play(isPlaying ? "carMove" : "carIdle");
	}

	public void setCarToReady()
	{
		carIsReady = true;
	}

	public void playPassBy()
	{
		animation.Play("carPassBy");
		playMovementAnimation();
	}
}
