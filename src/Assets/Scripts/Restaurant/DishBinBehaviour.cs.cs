/*
 * A dish bin that plays a count-up animation and flashes its glow each time a plate is cleaned
 * into it.
 */
using UnityEngine;

public class DishBinBehaviour : MonoBehaviour
{
	PackedSprite dishBinSprite;
	Transform glow;
	
	// Use this for initialization
	void Start ()
    {
		dishBinSprite = GetComponent<PackedSprite>();
		glow = transform.FindChild("Glow");
		setGlowVisible(false);
	}
	
	// Update is called once per frame
	void Update ()
    {
	}
	
	public void increasePlateAmount()
    {
		dishBinSprite.PlayAnim("plateAmountUp");
		showGlow();
	}

	void showGlow()
	{
		// Starting from hidden, the first call shows the glow and schedules a second call half a
		// second later, which hides it and stops.
		setGlowVisible(!glow.gameObject.activeInHierarchy);
		if(glow.gameObject.activeInHierarchy)
			Invoke("showGlow", 0.5f);
	}

	void setGlowVisible(bool visible)
	{
		glow.gameObject.SetActive(visible);
	}
}
