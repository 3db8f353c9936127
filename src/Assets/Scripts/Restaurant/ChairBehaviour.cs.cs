using UnityEngine;

public class ChairBehaviour : MonoBehaviour
{
	public int chairId = -1;
	public int floor;
	private bool hasAnimal = false;
	
	// Use this for initialization
	void Start ()
    {
	}
	
	// Update is called once per frame
	void Update ()
    {	
	}
	
	public void setHasAnimal(bool hasAnimal)
	{
		this.hasAnimal = hasAnimal;
	}
}
