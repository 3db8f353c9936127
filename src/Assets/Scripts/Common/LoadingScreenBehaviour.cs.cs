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
    }
	
	// Update is called once per frame
	void Update ()
    {
	}

	void actionStateIn()
    {
    }
	
	void actionStateClearing()
    {
    }
	
	void actionStateLoadingEnd()
	{
	}

	void actionStateLoading()
	{
	}

	void actionStateOut()
    {
	}

	void OnDestroy()
	{
	}
	
	void addLoadInSound()
	{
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
