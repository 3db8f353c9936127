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
	}
	
	// Update is called once per frame
	void Update ()
    {
	}
	
	void OnTouchRelease(UnityInputDetectorTouch touch) {
	}

	
	void playAnimationPeriodically()
    {
    }
	
	public void playRandomAnimation()
	{
	}
	
	public void playWavingAnimation()
    {
	}
	
	public void playBlinkingAnimation()
    {
	}
	
	void eyesBlink()
    {
	}
	
	void eyesClose()
    {
    }
	
	void showHandUp()
    {
    }
	
	void hideHandUp()
    {
    }
	
	void showHandDown()
    {
	}
	
	void hideHandDown()
    {
	}
	
		
	void showSmile()
    {
    }
	
	void showWow()
    {
    }

	void showNormalMouth()
    {
	}
}
