/*
 * Throws a grenade from a UI button. Each throw spends one from ObjectCount.grenade, spawns the
 * prefab at the main camera and pushes it ahead, graying the button for 0.2 seconds; with none
 * left it only clicks.
 */
using UnityEngine;
using System.Collections;

using UnityEngine.UI;

public class ButtonGrenade : MonoBehaviour {
	
	public AudioClip click;
	public GameObject grenadePrefab;
	public AudioClip swooshSound;
	
	private Color originalColor;
	private bool isFired;
	
	private Image image;
	
	// Use this for initialization
	void Start () {
		
		image = GetComponent<Image>();
		originalColor = image.color;
		
	}
	
	public void ThrowGrenade() {
		
		if(ObjectCount.grenade > 0){
			
			ObjectCount.grenade--;
			
			ObjectCount.isDecrementGrenade = true;
			
			image.color = Color.gray;
			
			audio.PlayOneShot(swooshSound);
			GameObject newGrenade = Instantiate(grenadePrefab, Camera.main.transform.position, Quaternion.identity) as GameObject;
			// Local (0,5,5) becomes world space, so the push is up and forward relative to where
			// the camera looks.
			Vector3 force = Camera.main.transform.TransformDirection(0,5,5);
			
			newGrenade.rigidbody.AddForce(force * 100);
			
			StartCoroutine(ResetColor());
			
		}else{
			audio.PlayOneShot(click);	
		}
	}
	
	IEnumerator ResetColor(){
		yield return new WaitForSeconds(0.2f);
		image.color = originalColor;
	}
}
