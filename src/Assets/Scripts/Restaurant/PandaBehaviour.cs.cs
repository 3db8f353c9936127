/*
 * Drives the panda's idle reactions by switching child parts on and off alongside its animations.
 * Every ten seconds, and on each touch release, it picks waving or blinking at even odds. Waving
 * swaps the lowered hand for the raised one and smiles for one second. Blinking closes the eyes
 * for 0.3 seconds and shows a wow mouth for one second.
 */
using UnityEngine;

//this class defines the behaviour of the panda.
public class PandaBehaviour : MonoBehaviour
{
	Transform handDown;
	Transform handUp;
	
	Transform head;
	Transform mouth;
	Transform eyes;
	
	// Use this for initialization
	void Start ()
    {
		handDown = transform.FindChild("HandDown");
		handUp = transform.FindChild("HandUp");
		head = transform.FindChild("Head");
		// Mouth and Eyes are looked up under Head, not under the panda root.
		mouth = head.FindChild("Mouth");
		eyes = head.FindChild("Eyes");
		hideHandUp();
		InvokeRepeating("playAnimationPeriodically", 10f, 10f);
	}
	
	// Update is called once per frame
	void Update ()
    {
	}
	
	void OnTouchRelease(UnityInputDetectorTouch touch) {
		playRandomAnimation();
	}

	
	void playAnimationPeriodically()
    {
		playRandomAnimation();
    }
	
	public void playRandomAnimation()
	{
		// The integer overload excludes the upper bound, so this yields 0 or 1.
		if(Random.Range(0, 2) == 0)
			playWavingAnimation();
		else
			playBlinkingAnimation();
	}
	
	public void playWavingAnimation()
    {
		animation.Play("waving");
		hideHandDown();
		showHandUp();
		showSmile();
		Invoke("hideHandUp", 1f);
		Invoke("showHandDown", 1f);
		Invoke("showNormalMouth", 1f);
	}
	
	public void playBlinkingAnimation()
    {
		animation.Play("blinking");
		eyesClose();
		showWow();
		Invoke("eyesBlink", 0.3f);
		Invoke("showNormalMouth", 1f);
	}
	
	void eyesBlink()
    {
		eyes.gameObject.SetActive(true);
	}
	
	void eyesClose()
    {
		eyes.gameObject.SetActive(false);
    }
	
	void showHandUp()
    {
		handUp.gameObject.SetActive(true);
    }
	
	void hideHandUp()
    {
		handUp.gameObject.SetActive(false);
    }
	
	void showHandDown()
    {
		handDown.gameObject.SetActive(true);
	}
	
	void hideHandDown()
    {
		handDown.gameObject.SetActive(false);
	}
	
		
	void showSmile()
    {
		mouth.GetComponent<PackedSprite>().PlayAnim("smile");
    }
	
	void showWow()
    {
		mouth.GetComponent<PackedSprite>().PlayAnim("wow");
    }

	void showNormalMouth()
    {
		mouth.GetComponent<PackedSprite>().PlayAnim("normal");
	}
}
