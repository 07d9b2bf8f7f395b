/*
 * Plays the click, step and collect clips on this object's audio source when any script sets the
 * matching static flag.
 */
using UnityEngine;

public class Sounds : MonoBehaviour {
	
	public AudioClip clickSound;
	public AudioClip stepSound;
	public AudioClip collectSound;
	
	public static bool playClickSound=false;
	public static bool playStepSound=false;
	public static bool playCollectSound=false;
	
	public void ClickSound()
	{
		playClickSound=true;
	}
	
	/// <summary>
	/// Each flag is cleared before it plays, so one request gives one sound; flags set in the same
	/// frame all play.
	/// </summary>
	void Update () {
		if(playClickSound==true)
		{
			playClickSound=false;
			audio.PlayOneShot(clickSound);
		}
		if(playStepSound==true)
		{
			playStepSound=false;
			audio.PlayOneShot(stepSound);
		}
		if(playCollectSound==true)
		{
			playCollectSound=false;
			audio.PlayOneShot(collectSound);
		}
	}
}
