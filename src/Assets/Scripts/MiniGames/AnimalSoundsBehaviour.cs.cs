using UnityEngine;

[RequireComponent(typeof(AudioSource))]
public class AnimalSoundsBehaviour : MonoBehaviour
{
    public enum AnimalSound
	{
		happy,
		moaning,
		curious,
		satisfied,
		hurt
	}

	// Use this for initialization
	void Start ()
    {
	}
	
	// Update is called once per frame
	void Update ()
    {
	}

	public void playSound(MiniGameAnimalType animal, AnimalSound type)
	{
	}
}
