/*
 * Runs a loading overlay that persists across scenes. Callers set nextScene and load the Loading
 * scene. This object survives the scene switch and steps through the in-animation, the scene load,
 * the end animation, the out-animation and self-destruction, and Update waits for each animation
 * to finish before the next step.
 */
using UnityEngine;

public class LoadingScreenBehaviour : MonoBehaviour
{
	State state = State.IN;
	
	static LoadingScreenBehaviour instance = null;
    
    public static string nextScene;
	
	public AudioClip closeLoadingClip;
	public AudioClip loadingClip;

    // Use this for initialization
    void Start()
    {
		// When the Loading scene is loaded again, the extra overlay destroys itself, so only one
		// instance drives the sequence.
		if(instance != null)
		{
			Destroy(gameObject);
			return;
		}
		instance = this;
		DontDestroyOnLoad(gameObject);
		addLoadInSound();
    }
	
	// Update is called once per frame
	void Update ()
    {
		if(animation.isPlaying)
			return;
		switch(state)
		{
		case State.IN: actionStateIn(); break;
		case State.LOADING: actionStateLoading(); break;
		case State.LOADING_END_ANIMATION: actionStateLoadingEnd(); break;
		case State.OUT: actionStateOut(); break;
		case State.CLEARING: actionStateClearing(); break;
		}
	}

	void actionStateIn()
    {
		animation.Play("loadingIn");
		state = State.LOADING;
    }
	
	void actionStateClearing()
    {
		Destroy(gameObject);
		state = State.DONE;
    }
	
	void actionStateLoadingEnd()
	{
		animation.Play("loadingEnd");
		AudioSource.PlayClipAtPoint(closeLoadingClip, transform.position);
		state = State.OUT;
	}

	void actionStateLoading()
	{
		Application.LoadLevel(nextScene);
		state = State.LOADING_END_ANIMATION;
	}

	void actionStateOut()
    {
		animation.Play("loadingOut");
		state = State.CLEARING;
	}

	void OnDestroy()
	{
		// Only the live instance clears the static, so a destroyed duplicate leaves it in place.
		if(instance == this)
			instance = null;
	}
	
	void addLoadInSound()
	{
		AudioSource.PlayClipAtPoint(loadingClip, transform.position);
	}
	
	
	enum State
	{
		IN,
		LOADING,
		LOADING_END_ANIMATION,
		OUT,
		CLEARING,
		DONE
	}
}
