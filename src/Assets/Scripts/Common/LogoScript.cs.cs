/*
 * Waits two seconds after Start, then loads the Loading scene with Main as the next scene.
 */
using UnityEngine;

public class LogoScript : MonoBehaviour
{
	// Use this for initialization
	void Start () {
		Invoke("LoadMain", 2f);
	}
		
	void LateUpdate(){
	}
	
	void LoadMain(){
		LoadingScreenBehaviour.nextScene = "Main";
		Application.LoadLevel("Loading");
	}

}
