using UnityEngine;
using System.Collections;

public partial class MouseBehaviour : MonoBehaviour
{
	PackedSprite mouseEffect;
	PackedSprite plate;
	PackedSprite mouse;

	bool au = false;

	public AudioClip mouseEatClip;
	public AudioClip mouseRunClip;
	public AudioClip mouseTouchClip;

	public bool beenCaught { private set; get; }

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

	public void PlayAnimationPeriodically()
	{
	}

	public void PlayRunInAnimation()
	{
		Vector3 OutPos = new Vector3(-15, -2, -2);		
		MoveObject3D moveOut = transform.FindChild("MouseRolyPoly").gameObject.AddComponent<MoveObject3D>();
		Hashtable param = new Hashtable();
		param.Add(MoveObject3D.parameterNameEndPosition, OutPos);
		param.Add(MoveObject3D.parameterNameTime, 1F);
		param.Add(MoveObject3D.parameterNameCompletionDelegate, (MoveObject3D.CompletionDelegate)delegate { MouseRunningAwayDel(mouse); });
		moveOut.MoveTo(param);

		PlayRunningForOneSecond();
	}

	void PlayRunningForOneSecond()
	{
	}

	void HideCheese()
	{
		Transform cheese = plate.transform.FindChild("MouseHouse2_Cheese");

		PackedSprite ps = cheese.GetComponent<PackedSprite>();
		ps.transform.position = Vector3.zero;
		ps.collider.enabled = false;
		ps.Hide();
		ps.collider.enabled = false;
	}

	void ShowCheese()
	{
		Transform cheese = plate.transform.FindChild("MouseHouse2_Cheese");

		PackedSprite ps = cheese.GetComponent<PackedSprite>();
		ps.Show();
		ps.collider.enabled = true;

	}

	void PlaySmokeEffect()
    {
	}

	void PlaySmokeEffectAndDisappear()
	{
	}

	void PlayMouseRunning()
	{
	}

	void PlayMouseStealingCheese()
    {
	}

	void PlayMouseRunningWithCheese()
	{
    }

	void MouseRunningAwayDel(SpriteBase sb)
	{
    }
}
