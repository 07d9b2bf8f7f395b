/*
 * Fires the player's gun from a UI button. Each shot spends one round from the shared
 * ObjectCount.ammo and casts a 50-unit ray along the player's facing to damage a zombie-tagged
 * target. It then flashes the muzzle and hides the crosshair for 0.05 seconds. With no ammo it
 * only plays a click.
 */
using UnityEngine;
using System.Collections;

using UnityEngine.UI;

public class ButtonFire : MonoBehaviour {
	
	private Image image;
	private Color originalColor;
	
	public GameObject player;
	public AudioClip shootSound;
	public GameObject gun;
	public GameObject muzzleFlashHolder;
	public GameObject muzzleFlash;
	public GameObject crossHair;
	public AudioClip click;
	private GameObject zombie;
	
	void Start () {
		image = GetComponent<Image>();
		// Kept so the coroutine can restore the tint after Shoot grays the button.
		originalColor = image.color;
		
	}
	
	public void Shoot() {
		
		if(ObjectCount.ammo > 0){
			
			ObjectCount.ammo--;
			// Tells other scripts a round was spent; this class never clears the flag.
			ObjectCount.isDecrementAmmo = true;
			
			image.color = Color.gray;
			
			Debug.DrawRay(player.transform.position, player.transform.forward * 50f, Color.red);
			
			RaycastHit hit = new RaycastHit();
			if (Physics.Raycast(player.transform.position, player.transform.forward, out hit, 50.0f)) {
				// A hit counts only within 50 units and only on an object tagged ZombieHuman.
				if(hit.collider.gameObject.tag == "ZombieHuman"){
					zombie = hit.collider.gameObject;
					zombie.SendMessage("DoDamage");
				}
			}
			
			audio.PlayOneShot(shootSound);
			gun.animation.Play();
			MuzzleFlashOn();
		}else{
			audio.PlayOneShot(click);	
		}
		
	}
	
	void MuzzleFlashOn()
	{
		// Keeps the holder's x and y rotation and rolls z to a random 0 to 360 degrees, so
		// successive flashes look different.
		Vector3 tempAngle = new Vector3(muzzleFlashHolder.transform.localEulerAngles.x, muzzleFlashHolder.transform.localEulerAngles.y, Random.Range(0.0f, 360.0f));
		muzzleFlashHolder.transform.localEulerAngles = tempAngle;
		muzzleFlash.SetActive(true);
		crossHair.SetActive(false);
		StartCoroutine(ResetMuzzleFlashAndCrosshair());
	}
	
	IEnumerator ResetMuzzleFlashAndCrosshair() {
		// After 0.05 seconds, undoes MuzzleFlashOn and the gray tint from Shoot.
		yield return new WaitForSeconds(0.05f);
		muzzleFlash.SetActive(false);
		crossHair.SetActive(true);
		image.color = originalColor;
	}
}
