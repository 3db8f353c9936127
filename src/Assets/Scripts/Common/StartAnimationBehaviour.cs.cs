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
	
	public static bool animationPlayed = false;
	
	// Use this for initialization
	void Start ()
    {
	}

	void init()
	{
	}
	
	// Update is called once per frame
	void Update ()
    {
	}

	// 2014-01-13 If the player press the play door with no crosspromotion on the start
	void OnTouch(UnityInputDetectorTouch touch)
    {
	}
	
	void PlayStartAnimation()
    {
	}
	
	void AnimatePromotionScreen()
    {
	}
	
	void ShowPromotionScreen()
	{
	}

	// 2014-03-11 Play battle-po animation
	void MakePlayButtonSmokePoof()
	{
	}
	
	void startGame()
	{
	}
	
	/// <summary>
	///  Enable UI, both two FB
	/// </summary>
	void enableUI()
	{
	}

	/// <summary>
	///  Disable UI
	/// </summary>
	void disableUI()
    {
	}

	void setUiColliders(bool collidersEnabled)
	{
	}

	// 2014-03-11 Add new animal and play panda animation
	void addNewAnimalAndPlayPandaAnimation()
    {
	}

	void goToMainPosition()
	{
	}
}
