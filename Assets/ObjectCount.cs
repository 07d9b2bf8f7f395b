/*
 * Static grenade and ammo counts shared through the scene, plus flags that other scripts set to
 * ask for a decrement on this object.
 */
using UnityEngine;

public class ObjectCount : MonoBehaviour {
	
	public static bool isDecrementGrenade=false;
	public static int grenade=0;//shared through scene
	
	public static bool isDecrementAmmo=false;
	public static int ammo=0;
	

	public void SetGrenadeInObjectCountCS(int value)
	{
		grenade=value;
	}
	
	public void SetAmmoInObjectCountCS(int value)
	{
		ammo=value;
	}


	void Update () {
		
		// Each flag is cleared before SendMessage, so a request is handled once; a matching method
		// must exist on this object, or SendMessage logs an error.
		if(isDecrementGrenade==true)
		{
			isDecrementGrenade=false;
			
			gameObject.SendMessage("DecrementGrenade");
		}
			
		if(isDecrementAmmo==true)
		{
			isDecrementAmmo=false;
			
			gameObject.SendMessage("DecrementAmmo");
		}
		
	}
}
