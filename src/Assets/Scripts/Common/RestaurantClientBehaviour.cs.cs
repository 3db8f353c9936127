/*
 * Describes one animal client: its type, the minigame it stands for, its client, chair and seat
 * ids, and its reactions. Each instance clones its own thinking cloud in Awake. showSatisfiedMood
 * counts the reaction, plays the happy animation and sound, and switches back to the normal
 * animation one second later.
 */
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
	/// <summary>
	/// Raised by every showSatisfiedMood call; FindAnimalOnBedScript only picks animals whose count
	/// is above zero.
	/// </summary>
	public int satisfiedSoundCount = 0;
	public AudioClip happySound;
	public AudioClip hungrySound;

	void Awake ()
	{
		attachThinkingCloud();
	}

	
	// Update is called once per frame
	void Update ()
	{
	}
	
	void attachThinkingCloud()
	{
		// The prefab reference is replaced by the new instance, so after Awake the field points at
		// this client's own cloud.
		thinkingCloud = (GameObject)Instantiate(thinkingCloud);
		thinkingCloud.transform.parent = transform;
		thinkingCloud.GetComponent<ThinkingCloudBehaviour>().hideCloud();
	}
	
	public void showSatisfiedMood()
	{
		satisfiedSoundCount++;
		showHappyFace();
		playHappySound();
		Invoke("revertToNormal", 1f);
	}
	
	void revertToNormal()
	{
		animation.Play("normal");
	}
	
	public void setCollider(bool colliderEnabled)
	{
		collider.enabled = colliderEnabled;
	}

	public void playHappySound()
    {
		AudioSource.PlayClipAtPoint(happySound, transform.position);
	}
	
	void showHappyFace()
	{
		animation.Play("happy");
	}
	
	public void playHungrySound()
    {
		AudioSource.PlayClipAtPoint(hungrySound, transform.position);
	}
}
