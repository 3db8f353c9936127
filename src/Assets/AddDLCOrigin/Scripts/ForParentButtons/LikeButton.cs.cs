/*
 * Opens a social page on tap. It tries the app link first, and on a later Update it opens the web
 * link instead if the app link did not pause this app.
 */
using UnityEngine;

public class LikeButton : MonoBehaviour {

	private string facebookPageUrlObbeTor = "fb://profile/100000000000000";
	private string facebookPageUrl = "https://www.facebook.com/examplestudio";
	private string facebookPageUrlApp = "fb://profile/100000000000000";

	private bool leftApp = false;
	
	void Start()
    {
	}

	bool isOpeningFacebookPage = false;

	void StoreFacebookPageUrl(){

	}

	void StoreFacebookPageAppUrl(){

	}
	
	void Update()
    {
		if(isOpeningFacebookPage && !leftApp)
			Application.OpenURL(facebookPageUrl);
		isOpeningFacebookPage = false;
	}
	
	void OnTouchRelease(UnityInputDetectorTouch touch)
	{
		isOpeningFacebookPage = true;
		OpenFacebookPageOnAndroid();
	}
	
	/// <summary>
	/// A pause while a tap is pending means the app link took over, so Update skips the web
	/// fallback.
	/// </summary>
	void OnApplicationPause()
	{
		leftApp = isOpeningFacebookPage;
	}
	
	void OpenFacebookPageOnAndroid()
	{
		Application.OpenURL(facebookPageUrlApp);
	}
}
