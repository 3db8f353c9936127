/*
 * Scrolls the camera rig vertically between three floors. A state machine run from Update moves to
 * CHECKING on a press and to DRAGGING once the pointer moves more than half a pixel vertically. On
 * release it snaps to the nearest floor and ignores input until MoveObject3D reports completion.
 * The static lockedNow flag, also set by StartAnimationBehaviour, freezes both dragging and
 * GoToFloor.
 */
using UnityEngine;
using System.Collections;

public class BuildingScrollingBehaviour : MonoBehaviour
{
	enum State { CHECKING, DRAGGING, ANIMATING, NONE}
	State state = State.NONE;
	State lastState = State.NONE;
	
	const int floorCount = 3;
	
	public int currentFloor = 0;
	
	float oneUnitSize;
	
	MainBehaviour mainGame;
	
	float startCameraY;
	float startMouseY;
	float lastMouseY;

    public static bool lockedNow = false;
	
	// Use this for initialization
	void Start ()
	{
		mainGame = (MainBehaviour)FindObjectOfType(typeof(MainBehaviour));
		// Floor n sits at n times the height of Floor1, so Floor1's y is the spacing between
		// floors.
		oneUnitSize = GameObject.Find("Floor1").transform.position.y;
	}
	
	// Update is called once per frame
	void Update ()
	{
		doScroll();
	}
	
	void doScroll()
    {
		if(lockedNow || mainGame.state != MainBehaviour.MainGameState.Free)
			return;
		switch(state)
		{
		case State.NONE: doScrollNone(); break;
		case State.CHECKING: doScrollChecking(); break;
		case State.DRAGGING: doScrollDragging(); break;
		case State.ANIMATING: doScrollAnimating(); break;
		}
	}
	
	void doScrollNone()
    {
		if(!Input.GetMouseButton(0))
			return;
		startCameraY = transform.position.y;
		startMouseY = lastMouseY = Input.mousePosition.y;
		state = State.CHECKING;
	}
	
	void doScrollAnimating()
    {
	}
	
	void doScrollChecking()
	{
		if(!Input.GetMouseButton(0))
			state = State.NONE;
		else if(Mathf.Abs(Input.mousePosition.y - startMouseY) > 0.5f)
			state = State.DRAGGING;
    }
	
	void doScrollDragging()
	{
		if(!Input.GetMouseButton(0))
		{
			// Snaps to the nearest floor. With a spacing of 10 and the rig at 14, 14 / 10 rounds
			// to 1, so the rig animates to y 10.
			GoToFloor(Mathf.RoundToInt(transform.position.y / oneUnitSize));
			return;
		}
		lastMouseY = Input.mousePosition.y;
		// Moving the pointer up moves the rig down by the same amount, clamped to the span from
		// floor 0 to floor 2.
		float y = Mathf.Clamp(startCameraY - (lastMouseY - startMouseY), 0, (floorCount - 1) * oneUnitSize);
		transform.position = new Vector3(transform.position.x, y, transform.position.z);
	}
	
	public void GoToFloor(int floor)
	{
		GoToFloor(floor, 0.5f);
	}
	
	public void GoToFloor(int floor, float time)
    {
		if(!lockedNow)
			MoveCameraTo(new Vector3(transform.position.x, floor * oneUnitSize, transform.position.z), time);
	}
	
	
	void MoveCameraTo(Vector3 position, float time)
	{
		state = State.ANIMATING;
		Hashtable param = new Hashtable();
		param.Add(MoveObject3D.parameterNameEndPosition, position);
		param.Add(MoveObject3D.parameterNameTime, time);
		param.Add(MoveObject3D.parameterNameCompletionDelegate, (MoveObject3D.CompletionDelegate)OnAnimationDone);
		gameObject.AddComponent<MoveObject3D>().MoveEndPosition(param);
	}
	
	void OnAnimationDone()
	{
		state = State.NONE;
		currentFloor = Mathf.RoundToInt(transform.position.y / oneUnitSize);
		// Once the snap lands, animals on that floor that were already satisfied show their
		// satisfied mood again.
		FindAnimalOnBedScript.showSatisfiedOnWard(currentFloor);
	}

	public void MoveCameraToWithSetLock(Vector3 position, float time, bool isLocked) {
		state = State.ANIMATING;

		Hashtable param = new Hashtable();
		param.Add(MoveObject3D.parameterNameEndPosition, position);
		param.Add(MoveObject3D.parameterNameTime, time);
		
		param.Add(MoveObject3D.parameterNameCompletionDelegate, (MoveObject3D.CompletionDelegate)OnMoveCameraToAndLockDone);
		MoveObject3D moveObj = gameObject.GetComponent<MoveObject3D>();
		if(moveObj!=null) {
			// Any running move is removed first, so only one MoveObject3D drives the rig.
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
			// lastState is only ever NONE in this class, so state ends as NONE on both branches.
			state = lastState;
		}
		// Truncates instead of rounding, so a rig at 1.99 floor heights counts as floor 1.
		currentFloor = (int)(transform.position.y / oneUnitSize);

		StartAnimationBehaviour.animationPlayed = true;
	}
}
