/*
 * A thought bubble attached to a client. showCloud places it above and beside its parent, plays
 * the icon animation named after the parent's gameType, and then activates it; hideCloud only
 * deactivates it.
 */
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
		selfPosition();
		setProperIcon();
		setVisible(true);
	}
	
	public void hideCloud(){
		setVisible(false);
	}
	
	void setVisible(bool isVisible){
		gameObject.SetActive(isVisible);
	}
	
	void setProperIcon(){
		// Needs a RestaurantClientBehaviour on the parent and a child named Icon.
		restaurantClient = transform.parent.GetComponent<RestaurantClientBehaviour>();
		iconSprite = transform.FindChild("Icon").GetComponent<PackedSprite>();
		iconSprite.PlayAnim(restaurantClient.gameType.ToString());
	}
	
	void selfPosition(){
		transform.localPosition = new Vector3(1, 2, -1);
	}

	void addListeners()
    {
	}
}
