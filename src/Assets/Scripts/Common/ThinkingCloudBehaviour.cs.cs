using UnityEngine;

public class ThinkingCloudBehaviour : MonoBehaviour
{
	RestaurantClientBehaviour restaurantClient;
	PackedSprite iconSprite;
	
	
	// Use this for initialization
	void Start ()
    {
	}
	
	// Update is called once per frame
	void Update ()
    {
	}
	
	public void showCloud(){
	}
	
	public void hideCloud(){
	}
	
	void setVisible(bool isVisible){
	}
	
	void setProperIcon(){
	}
	
	void selfPosition(){
	}

	void addListeners()
    {
	}
}
