using UnityEngine;

//this class defines the behaviour of the animal
public class RestaurantClientBehaviour : MonoBehaviour
{

	public enum GameType
	{
		// number is the scene number
		miniGame01Pizza,
		miniGame02Apple,
		miniGame03Wok,
		miniGame05Soup,
		miniGame06Yogurt,
		miniGame07Washing,
		miniGame08ScrambleEgg,
		miniGame09Toaster,
		miniGame10OrangeJuice,
		miniGame11GingerCookie,
		miniGame12SetTheTableAgain,
		miniGame13Recycle,
		miniGame14MilkShake,
		miniGame16ChocolateFondue
	}
	
	public MiniGameAnimalType animalType;
	public GameType gameType;
	public int clientId = -1;
	public int chairId = -1;
	public int sitId = -1;
	public GameObject thinkingCloud;
	public int satisfiedSoundCount = 0;
	public AudioClip happySound;
	public AudioClip hungrySound;

	// Use this for initialization
	void Start ()
	{
	}
	
	// Update is called once per frame
	void Update ()
	{
	}
	
	void attachThinkingCloud()
	{
	}
	
	public void showSatisfiedMood()
	{
	}
	
	void revertToNormal()
	{
	}
	
	public void setCollider(bool colliderEnabled)
	{
	}

	public void playHappySound()
    {
	}
	
	void showHappyFace()
	{
	}
	
	public void playHungrySound()
    {
	}
}
