/*
 * Turns dragging a UI knob into walking. OnDrag moves the knob to the pointer and picks a
 * direction along whichever axis is farther from the start. Update then translates the player 5
 * units per second that way, plays the gun sway and requests a step sound each frame. Ending a
 * drag snaps the knob back and stops movement.
 */
using UnityEngine;
using UnityEngine.EventSystems;

public class JoystickHandlerL : MonoBehaviour, IBeginDragHandler, IDragHandler, IEndDragHandler {
	
	private const int STILL = 0;
	private const int LEFT = 1;
	private const int RIGHT = 2;
	private const int FWD = 3;
	private const int BACK = 4;
	
	public static GameObject itemBeingDragged;
	
	private Vector2 startPosition;
	private int moveDirection;
	
	public Transform player;
	public Transform gun;
	
	// Use this for initialization
	void Start () {
		// Rest position in screen space, captured once; every drag returns the knob here.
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
		
		// Ties go to the vertical branch; an offset of (10, 4) picks horizontal, (4, 4) vertical.
		if(offsetX > offsetY){
			
			if(posX < startPosition.x){
				moveDirection = LEFT;
			}else if(posX > startPosition.x){
				moveDirection = RIGHT;
			}else{
				// Only an exactly equal coordinate reaches STILL, so the slightest move starts
				// walking.
				moveDirection = STILL;
			}
			
		}else{
			
			if(posY < startPosition.y){
				moveDirection = BACK;
			}else if(posY > startPosition.y){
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
			// Translate works in the player's local space, so forward follows its facing.
			player.Translate(Vector3.left * Time.deltaTime * 5);
			gun.animation.Play("Sway");
			Sounds.playStepSound = true;
			break;
		case RIGHT:
			player.Translate(Vector3.right * Time.deltaTime * 5);
			gun.animation.Play("Sway");
			Sounds.playStepSound = true;
			break;
		case FWD:
			player.Translate(Vector3.forward * Time.deltaTime * 5);
			gun.animation.Play("Sway");
			Sounds.playStepSound = true;
			break;
		case BACK:
			player.Translate(Vector3.back * Time.deltaTime * 5);
			gun.animation.Play("Sway");
			Sounds.playStepSound = true;
			break;
			
		default:
			break;
		}
	}
}
