/*
 * Turns this object's Image black when PressedColor is called.
 */
using UnityEngine;

using UnityEngine.UI;

public class HomeImage : MonoBehaviour {
	
	private Image homeImage;
	
	public void PressedColor(){
		homeImage.color = Color.black;	
	}
	
	// Use this for initialization
	void Start () {
		homeImage = GetComponent<Image>();	
	}
}
