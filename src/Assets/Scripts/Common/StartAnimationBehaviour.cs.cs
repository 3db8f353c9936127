/*
 * Runs the opening of the main scene. On the first visit the UI is hidden and scrolling is locked
 * until the play button is tapped. The tap plays a smoke effect and then either shows the
 * cross-promotion screen or slides the camera to the first floor; two seconds after the slide
 * starts, the UI is enabled, an animal is added and the panda waves. Once animationPlayed is true,
 * later loads jump straight to the first floor with the UI on.
 */
using UnityEngine;

public class StartAnimationBehaviour : MonoBehaviour
{
	BuildingScrollingBehaviour buildingScrolling;
	MainBehaviour mainBehaviour;
	
	CarSetBehaviour carSet;
	
	PandaBehaviour panda;
	
	Transform uiButtons;
	Transform playButton;
	
	Transform firstFloor;
	
	SoundBehavior soundBehaviour;	
	
	screenPromotionScript screenPromotion;
	
	/// <summary>
	/// Set to true by BuildingScrollingBehaviour when the camera move started here finishes. It is
	/// static, so it survives scene reloads.
	/// </summary>
	public static bool animationPlayed = false;
	
	// Use this for initialization
	void Start ()
    {
		init();
		if(animationPlayed)
			goToMainPosition();
		else
		{
			disableUI();
			BuildingScrollingBehaviour.lockedNow = true;
		}
	}

	void init()
	{
		buildingScrolling = (BuildingScrollingBehaviour)FindObjectOfType(typeof(BuildingScrollingBehaviour));
		mainBehaviour = (MainBehaviour)FindObjectOfType(typeof(MainBehaviour));
		panda = (PandaBehaviour)FindObjectOfType(typeof(PandaBehaviour));
		uiButtons = GameObject.Find("UIButtons").transform;
		playButton = transform.FindChild("PlayButton");
		firstFloor = GameObject.Find("Floor0").transform;
		soundBehaviour = GetComponent<SoundBehavior>();
		screenPromotion = (screenPromotionScript)FindObjectOfType(typeof(screenPromotionScript));
	}
	
	// Update is called once per frame
	void Update ()
    {
	}

	// 2014-01-13 If the player press the play door with no crosspromotion on the start
	void OnTouch(UnityInputDetectorTouch touch)
    {
		// Ignores touches on anything but the play button, and ignores all touches once the
		// opening has played.
		if(animationPlayed || touch.gameObject.transform != playButton)
			return;
		MakePlayButtonSmokePoof();
		// A missing showPromotion key reads as 1, so the promotion is shown unless some other
		// value was stored.
		if(((CrossPromotionScript)FindObjectOfType(typeof(CrossPromotionScript))).hasLoaded && PlayerPrefs.GetInt("showPromotion", 1) == 1)
			AnimatePromotionScreen();
		else
			PlayStartAnimation();
	}
	
	void PlayStartAnimation()
    {
		// Passing false unlocks scrolling as soon as the move starts; the two-second Invoke
		// matches the move time.
		buildingScrolling.MoveCameraToWithSetLock(firstFloor.position, 2f, false);
		Invoke("startGame", 2f);
	}
	
	void AnimatePromotionScreen()
    {
		screenPromotion.PlayScreenAnimation();
		Invoke("ShowPromotionScreen", 0.5f);
	}
	
	void ShowPromotionScreen()
	{
		screenPromotion.ShowScreen();
	}

	// 2014-03-11 Play battle-po animation
	void MakePlayButtonSmokePoof()
	{
		playButton.animation.Play("smokePoof");
		// Turning off the collider makes the button answer only one tap.
		playButton.collider.enabled = false;
		soundBehaviour.playStartSound();
	}
	
	void startGame()
	{
		enableUI();
		addNewAnimalAndPlayPandaAnimation();
	}
	
	/// <summary>
	///  Enable UI, both two FB
	/// </summary>
	void enableUI()
	{
		uiButtons.gameObject.SetActive(true);
	}

	/// <summary>
	///  Disable UI
	/// </summary>
	void disableUI()
    {
		uiButtons.gameObject.SetActive(false);
	}

	void setUiColliders(bool collidersEnabled)
	{
	}

	// 2014-03-11 Add new animal and play panda animation
	void addNewAnimalAndPlayPandaAnimation()
    {
		mainBehaviour.tryToAddNewAnimal();
		panda.playWavingAnimation();
	}

	void goToMainPosition()
	{
		buildingScrolling.transform.position = firstFloor.position;
		enableUI();
	}
}
