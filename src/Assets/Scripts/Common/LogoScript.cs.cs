using UnityEngine;

public class LogoScript : MonoBehaviour
{
	// Use this for initialization
	void Start () {
	}
		
	void LateUpdate(){
	}
	
	void LoadMain(){
	}

}
