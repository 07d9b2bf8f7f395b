/*
 * Turns drags of a second UI knob into turning the player. OnDrag classifies the knob's offset
 * from its start, with a small dead zone. Update rotates the player about y at 60 degrees per
 * second for LEFT or RIGHT.
 */
using UnityEngine;
using UnityEngine.EventSystems;

public class JoystickHandlerR : MonoBehaviour, IBeginDragHandler, IDragHandler, IEndDragHandler {
	
	private const int STILL = 0;
	private const int LEFT = 1;
	private const int RIGHT = 2;
	private const int FWD = 3;
	private const int BACK = 4;
	
	public Transform player;
	
	public static GameObject itemBeingDragged;
	
	private Vector2 startPosition;
	private int moveDirection;
	private float angle;
	
	// Use this for initialization
	void Start () {
		startPosition = transform.position;	
	}
	
	public void OnBeginDrag(PointerEventData eventData){
		itemBeingDragged = gameObject;
	}
	
	public void OnDrag(PointerEventData eventData){
		transform.position = eventData.position;
		
		float posX = transform.position.x;
		float posY = transform.position.y;
		
		float offsetX = Mathf.Abs(posX-startPosition.x);
		float offsetY = Mathf.Abs(posY-startPosition.y);
		
		// Horizontal wins only by more than 3 units, and a side must be more than 2 units from the
		// start; (10, 5) turns, while (5, 4) falls to the vertical test.
		if(offsetX - offsetY > 3){
			
			if(posX < startPosition.x - 2f){
				moveDirection = LEFT;
			}else if(posX > startPosition.x + 2f){
				moveDirection = RIGHT;
			}else{
				moveDirection = STILL;
			}
			
		}else{
			
			if(posY < startPosition.y - 2f){
				moveDirection = BACK;
			}else if(posY > startPosition.y + 2f){
				moveDirection = FWD;
			}else{
				moveDirection = STILL;
			}
			
		}
	}
	
	public void OnEndDrag(PointerEventData eventData){
		itemBeingDragged = null;
		transform.position = startPosition;
		moveDirection = STILL;
	}
	
	// Update is called once per frame
	void Update () {
		switch(moveDirection){
			
		case LEFT:
			// Scaled by deltaTime, so turning speed doesn't depend on frame rate.
			player.Rotate(new Vector3(0, -Time.deltaTime * 60, 0));
			break;
		case RIGHT:
			player.Rotate(new Vector3(0, Time.deltaTime * 60, 0));
			break;

		default:
			break;
		}
	}
}
