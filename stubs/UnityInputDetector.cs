// Stand-in for the touch input detector: OnTouch goes up the parents of the object touched, OnTouchRelease up those of
// the object under the release, OnTouchReleaseAnywhere to the one first touched; an object with its collider off is missed.
using UnityEngine;

public class UnityInputDetectorTouch { public GameObject gameObject; public Vector3 position; }

public class UnityInputDetectorBehaviour : MonoBehaviour
{
	static GameObject touched;

	public static void Touch(GameObject target, Vector3 position)
	{
		Input.mouseButton = true;
		SendUp(touched = target, "OnTouch", position);
	}

	public static void Release(GameObject target, Vector3 position)
	{
		Input.mouseButton = false;
		SendUp(target, "OnTouchRelease", position);
		touched?.SendMessage("OnTouchReleaseAnywhere", new UnityInputDetectorTouch { gameObject = touched, position = position });
		touched = null;
	}

	static void SendUp(GameObject target, string message, Vector3 position)
	{
		Input.mousePosition = position;
		for (Transform t = target.transform; t != null && target.GetComponent<Collider>()?.enabled != false; t = t.parent)
			t.gameObject.SendMessage(message, new UnityInputDetectorTouch { gameObject = target, position = position });
	}
}
