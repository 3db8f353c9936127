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
	}
	
	// Update is called once per frame
	void Update()
	{
	}
	
	void OnTouch(UnityInputDetectorTouch t)
	{
	}

	void SwitchSpiderOrDestory()
	{
	}

	void doAnimalReaction()
	{
	}

	void PlayDropDownAnimation()
	{
	}

	void WaitingBeforeHide()
	{
	}

	void SpiderBlinks()
	{
	}

	void HideTheSpider(bool turnoff)
	{
	}
}
