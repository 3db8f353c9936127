// Stand-in for the touch input detector: the host touches an object by its path and this sends
// OnTouch up its parents, OnTouchRelease up the parents of the object under the release, OnTouchReleaseAnywhere to the first one touched.
using UnityEngine;

public class UnityInputDetectorTouch
{
	public GameObject gameObject;
	public Vector3 position;
}

public class UnityInputDetectorBehaviour : MonoBehaviour
{
	static GameObject touched;

	public static void Touch(GameObject target, Vector3 position)
	{
		Input.mouseButton = true;
		Input.mousePosition = position;
		touched = target;
		if (target.GetComponent<Collider>()?.enabled != false) SendUp(target, "OnTouch", position);
	}

	public static void Release(GameObject target, Vector3 position)
	{
		Input.mouseButton = false;
		Input.mousePosition = position;
		if (target.GetComponent<Collider>()?.enabled != false) SendUp(target, "OnTouchRelease", position);
		touched?.SendMessage("OnTouchReleaseAnywhere", new UnityInputDetectorTouch { gameObject = touched, position = position });
		touched = null;
	}

	static void SendUp(GameObject target, string message, Vector3 position)
	{
		for (Transform t = target.transform; t != null; t = t.parent) t.gameObject.SendMessage(message, new UnityInputDetectorTouch { gameObject = target, position = position });
	}
}
