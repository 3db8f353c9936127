using UnityEngine;

public class DishBinBehaviour : MonoBehaviour
{
	PackedSprite dishBinSprite;
	Transform glow;
	
	// Use this for initialization
	void Start ()
    {
	}
	
	// Update is called once per frame
	void Update ()
    {
	}
	
	public void increasePlateAmount()
    {
	}

	void showGlow()
	{
	}

	void setGlowVisible(bool visible)
	{
	}
}
