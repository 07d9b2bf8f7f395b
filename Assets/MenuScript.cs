/*
 * Main menu logic reads the saved level from PlayerPrefs, keeps it at least 1, and labels the play
 * button PLAY or CONTINUE to match. Each button handler sets the static Sounds flag, so the click
 * plays on the Sounds component's next Update.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

public class MenuScript : MonoBehaviour {
	
	public Text textButtonPlay;

	public Button buttonResetToLevel1;
	
	// Use this for initialization
	void Start () {
	
		int currentLevel=PlayerPrefs.GetInt("CCZS_Level");

		// A missing key reads as 0, so the first launch stores level 1.
		if(currentLevel<1)
		{
			currentLevel=1;
			PlayerPrefs.SetInt("CCZS_Level",1);
		}

		if(currentLevel==1)
		{
			textButtonPlay.text="PLAY";
			// At level 1 there is no progress to reset, so the reset button is hidden.
			buttonResetToLevel1.gameObject.SetActive(false);
		}
		else if(currentLevel>1)
		{
			textButtonPlay.text="CONTINUE";
		}
	
	}
	
	public void Play()
	{
		Sounds.playClickSound=true;
		Application.LoadLevel("Island");
	}
	
	public void More()
	{
		Sounds.playClickSound=true;
		StartCoroutine(GamePromo());
	}

	public void ResetToLevel1()
	{
		Sounds.playClickSound=true;
		PlayerPrefs.SetInt("CCZS_Level",1);
		// This matches the level 1 state that Start sets up.
		buttonResetToLevel1.gameObject.SetActive(false);
		textButtonPlay.text="PLAY";
	}
	
	
	IEnumerator GamePromo()
	{
		yield return new WaitForSeconds (0.5f);//wait for sound to play
		Application.OpenURL("http://www.gamestudio.example/gamepromo2.html");
	}

}
