/*
 * Cycles spiders on a frame count. A spider stays hidden for 450 frames and then drops on its web,
 * and if it is left alone for 300 frames it climbs back up. Tapping a visible spider makes every
 * restaurant client show satisfaction, hides it at once and switches to the next child (Spider1,
 * Spider2 and so on), destroying the whole object after the last one.
 */
using UnityEngine;

public class SpiderBehaviour : MonoBehaviour
{
	const int spiderWaitMAX = 450;
	const int spiderDropMAX = 300;

	PackedSprite packedSprite;
	int spiderIndex;
	GameObject web;
	int spiderDropCount;
	int spiderWaitCount;
	Animation animation;
	PackedSprite smokeEffect;
	bool spiderOffScreen;

	public AudioClip spiderTouchedSound;

	// Use this for initialization
	void Start()
	{
		animation = GetComponent<Animation>();
		web = transform.FindChild("Web").gameObject;
		smokeEffect = transform.FindChild("Smoke").GetComponent<PackedSprite>();
		packedSprite = transform.FindChild("Spider0").GetComponent<PackedSprite>();
		HideTheSpider(true);
	}
	
	// Update is called once per frame
	void Update()
	{
		// The counters are pre-incremented and reset on each switch, so the drop fires on the
		// 450th hidden frame.
		if(spiderOffScreen && ++spiderWaitCount == spiderWaitMAX)
			PlayDropDownAnimation();
		else if(!spiderOffScreen && ++spiderDropCount == spiderDropMAX)
			WaitingBeforeHide();
	}
	
	void OnTouch(UnityInputDetectorTouch t)
	{
		if(spiderOffScreen)
			return;
		AudioSource.PlayClipAtPoint(spiderTouchedSound, transform.position);
		smokeEffect.PlayAnim("smoke");
		doAnimalReaction();
		HideTheSpider(true);
		SwitchSpiderOrDestroy();
	}

	void SwitchSpiderOrDestroy()
	{
		Transform nextSpider = transform.FindChild("Spider" + ++spiderIndex);
		if(nextSpider == null)
			Destroy(gameObject);
		else
			packedSprite = nextSpider.GetComponent<PackedSprite>();
	}

	void doAnimalReaction()
	{
		foreach(RestaurantClientBehaviour restaurantClient in FindObjectsOfType(typeof(RestaurantClientBehaviour)))
			restaurantClient.showSatisfiedMood();
	}

	void PlayDropDownAnimation()
	{
		spiderOffScreen = false;
		spiderDropCount = 0;
		packedSprite.Show();
		web.SetActive(true);
		animation.Play("spiderDown");
		Invoke("SpiderBlinks", 1);
	}

	void WaitingBeforeHide()
	{
		HideTheSpider(false);
	}

	void SpiderBlinks()
	{
		packedSprite.PlayAnim("blink");
	}

	void HideTheSpider(bool turnoff)
	{
		spiderOffScreen = true;
		spiderWaitCount = 0;
		// A tap passes true so the spider vanishes without the climb-up animation; a timeout
		// passes false so the animation plays.
		if(!turnoff)
			animation.Play("spiderUp");
		packedSprite.Hide();
		web.SetActive(false);
	}
}
