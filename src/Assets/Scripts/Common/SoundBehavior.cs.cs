using UnityEngine;

// Plays the start screen's sounds.
public class SoundBehavior : MonoBehaviour
{
	public AudioClip startClip;

	public void playStartSound()
	{
		AudioSource.PlayClipAtPoint(startClip, transform.position);
	}
}
