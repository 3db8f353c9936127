/*
 * Runs the mouse mini-game loop. Five seconds after start and every 20 seconds after that, or when
 * the cheese plate is tapped, the mouse appears, eats and hides the cheese, and one second later
 * is moved off with MoveObject3D over one second and then hidden. Tapping the mouse before it
 * leaves puffs smoke, hides it and brings the cheese back.
 */
using UnityEngine;
using System.Collections;

public class MouseBehaviour : MonoBehaviour
{
	PackedSprite mouseEffect;
	PackedSprite plate;
	PackedSprite mouse;

	bool au = false;

	public AudioClip mouseEatClip;
	public AudioClip mouseRunClip;
	public AudioClip mouseTouchClip;

	/// <summary>
	/// Set on the first tap of a cycle, so later taps do nothing until the next cycle clears it.
	/// </summary>
	public bool beenCaught { private set; get; }

	// Use this for initialization
	void Start()
	{
		mouse = transform.FindChild("MouseRolyPoly").GetComponent<PackedSprite>();
		mouseEffect = transform.FindChild("Smoke").GetComponent<PackedSprite>();
		plate = ((CheesePlateBehaviour)FindObjectOfType(typeof(CheesePlateBehaviour))).GetComponent<PackedSprite>();
		mouse.Hide();
		InvokeRepeating("PlayAnimationPeriodically", 5, 20);
	}
	
	// Update is called once per frame
	void Update()
	{
    }
	
	void OnTouch(UnityInputDetectorTouch t)
	{	
		if(beenCaught)
			return;
		beenCaught = true;
		AudioSource.PlayClipAtPoint(mouseTouchClip, transform.position);
		PlaySmokeEffectAndDisappear();
		ShowCheese();
	}

	public void PlayAnimationPeriodically()
	{
		beenCaught = false;
		// Resets the sprite to its start position, since the previous run moved it away.
		mouse.transform.localPosition = Vector3.zero;
		mouse.Show();
		PlayMouseStealingCheese();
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
		AudioSource.PlayClipAtPoint(mouseRunClip, transform.position);
	}

	void HideCheese()
	{
		Transform cheese = plate.transform.FindChild("MouseHouse2_Cheese");

		PackedSprite ps = cheese.GetComponent<PackedSprite>();
		ps.transform.localPosition = Vector3.zero;
		// Disabling the collider keeps the hidden cheese from taking taps until ShowCheese turns
		// it back on.
		ps.collider.enabled = false;
		ps.Hide();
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
		mouseEffect.PlayAnim("smoke");
	}

	void PlaySmokeEffectAndDisappear()
	{
		PlaySmokeEffect();
		mouse.Hide();
	}

	void PlayMouseRunning()
	{
	}

	void PlayMouseStealingCheese()
    {
		mouse.PlayAnim("stealing");
		AudioSource.PlayClipAtPoint(mouseEatClip, transform.position);
		HideCheese();
		// The run starts one second later, which gives the stealing animation time to play.
		Invoke("PlayMouseRunningWithCheese", 1);
	}

	void PlayMouseRunningWithCheese()
	{
		mouse.PlayAnim("runningWithCheese");
		PlayRunInAnimation();
    }

	void MouseRunningAwayDel(SpriteBase sb)
	{
		sb.Hide();
    }
}
