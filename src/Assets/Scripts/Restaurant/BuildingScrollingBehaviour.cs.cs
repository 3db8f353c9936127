using UnityEngine;
using System.Collections;

public class BuildingScrollingBehaviour : MonoBehaviour
{
	enum State { CHECKING, DRAGGING, ANIMATING, NONE}
	State state = State.NONE;
	State lastState = State.NONE;
	
	const int floorCount = 3;
	
	int currentFloor = 0;
	
	float oneUnitSize;
	
	MainBehaviour mainGame;
	
	float startCameraY;
	float startMouseY;
	float lastMouseY;

    public static bool lockedNow = false;
	
	// Use this for initialization
	void Start ()
	{
	}
	
	// Update is called once per frame
	void Update ()
	{
		doScroll();
	}
	
	void doScroll()
    {
	}
	
	void doScrollNone()
    {

	}
	
	void doScrollAnimating()
    {
	}
	
	void doScrollChecking()
	{
    }
	
	void doScrollDragging()
	{
	}
	
	public void GoToFloor(int floor)
	{
	}
	
	public void GoToFloor(int floor, float time)
    {
	}
	
	
	void MoveCameraTo(Vector3 position, float time)
	{
	}
	
	void OnAnimationDone()
	{
	}

	public void MoveCameraToWithSetLock(Vector3 position, float time, bool isLocked) {
		state = State.ANIMATING;

		Hashtable param = new Hashtable();
		param.Add(MoveObject3D.parameterNameEndPosition, position);
		param.Add(MoveObject3D.parameterNameTime, time);
		
		param.Add(MoveObject3D.parameterNameCompletionDelegate, (MoveObject3D.CompletionDelegate)OnMoveCameraToAndLockDone);
		MoveObject3D moveObj = gameObject.GetComponent<MoveObject3D>();
		if(moveObj!=null) {
			DestroyImmediate(moveObj);
		}
		moveObj = gameObject.AddComponent<MoveObject3D>();
		moveObj.BreakOut();
		moveObj.MoveEndPosition(param);

		lockedNow = isLocked;
    }

	void OnMoveCameraToAndLockDone() {
		if(state == State.NONE){
			state = State.NONE;
		} else {
			state = lastState;
		}
		currentFloor = (int)(transform.position.y / oneUnitSize);

		StartAnimationBehaviour.animationPlayed = true;
	}
}
