/*
 * Drives a joystick built from legacy GUI elements. A touch that begins on the element named
 * JoystickBall captures that finger. While it is held, the knob follows the finger within a box,
 * and the static shooterPos holds its signed offset from the centre. When the finger lifts, the
 * knob and shooterPos reset.
 */
using UnityEngine;

public class Joystick : MonoBehaviour {
	
	private GUILayer guiLayer;
	public static Vector3 shooterPos;
	
	private bool isTouched;
	private int touchId;
	private Vector3 touchPos;
	
	void Start () {
		guiLayer = Camera.main.GetComponent<GUILayer>();	
	}
	
	// Update is called once per frame
	void Update () {
		
		if(Input.touchCount > 0) {			
			foreach (var touch in Input.touches) {
				GUIElement element = guiLayer.HitTest(touch.position);
				
				if(element != null){
					if(element.name.Equals("JoystickBall")){
						if(touch.phase == TouchPhase.Began){
							isTouched = true;							
							touchId = touch.fingerId;
						}
						
						if(isTouched){
							MoveJoystick(touch.position);
						}
						
					}
				}
				
				// The finger may be lifted off the knob, beyond its clamped range.
				if(isTouched && touch.fingerId == touchId && touch.phase == TouchPhase.Ended){
					isTouched = false;	
				}
			}
			
			if(!isTouched){
				transform.position = new Vector3(0.2f, 0.2f, 1);
				shooterPos = new Vector3(0, 0, 1);
			}
			
		}
	}
	
	void MoveJoystick(Vector2 touchPos){
		// Positions are normalized to 0..1 of the screen with centre 0.2; a touch at 30% width
		// gives x 0.1 while the knob clamps to 0.28.
		float nx = touchPos.x / Screen.width;
		float ny = touchPos.y / Screen.height;
		
		transform.position = new Vector3(Mathf.Clamp(nx, 0.12f, 0.28f), Mathf.Clamp(ny, 0.12f, 0.28f), 1);	
		
		float x = Mathf.Abs(nx - 0.2f);
		float y = Mathf.Abs(ny - 0.2f);
		if(nx  < 0.2f){
			x = -x;	
		}
		
		if(ny < 0.2f){
			y = -y;	
		}
		
		shooterPos = new Vector3(x, y, 1);
	}
	
	void OnDestroy() {
		guiLayer = null;
	}
}
