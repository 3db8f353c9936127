/*
 * Slides its object in a straight line from where it is when the move starts to an end position
 * over a set time, with the parameters passed in a Hashtable under the three key constants. Update
 * advances the move each frame; once the time is used up, it calls the completion delegate and
 * removes the component. BreakOut stops the move with no callback and leaves the component in
 * place.
 */
using UnityEngine;
using System.Collections;

// Moves its object to the end position over the time given, then calls the completion delegate and removes itself.
public class MoveObject3D : MonoBehaviour
{
	public delegate void CompletionDelegate();

	public const string parameterNameEndPosition = "endPosition";
	public const string parameterNameTime = "time";
	public const string parameterNameCompletionDelegate = "completionDelegate";

	Vector3 startPosition;
	Vector3 endPosition;
	float time;
	float elapsed;
	CompletionDelegate completionDelegate;
	bool moving = false;

	public void BreakOut()
	{
		moving = false;
	}

	public void MoveEndPosition(Hashtable param)
	{
		startPosition = transform.position;
		endPosition = (Vector3)param[parameterNameEndPosition];
		// The value under "time" must be a boxed float; a boxed int or double fails this unboxing
		// cast.
		time = (float)param[parameterNameTime];
		completionDelegate = (CompletionDelegate)param[parameterNameCompletionDelegate];
		elapsed = 0;
		moving = true;
	}

	public void MoveTo(Hashtable param)
	{
		MoveEndPosition(param);
	}

	void Update()
	{
		if(!moving)
			return;
		elapsed += Time.deltaTime;
		// Lerp clamps its factor to 0..1, so the last frame lands exactly on the end position;
		// e.g. time 2 and elapsed 0.5 put the object a quarter of the way.
		transform.position = Vector3.Lerp(startPosition, endPosition, elapsed / time);
		if(elapsed < time)
			return;
		moving = false;
		completionDelegate();
		Destroy(this);
	}
}
