/*
 * Runs the game-over screen: it shows the banner and reads the level, last score and best from
 * PlayerPrefs. It then counts the displayed score up to the real one. Once the count is done, it
 * requests one interstitial, saves and celebrates a new best, and stops the screen's audio half a
 * second later. Its buttons play a click, send ResetGameScriptJS to this object's scripts, then
 * load a scene.
 */
using UnityEngine;
using System.Collections;

using UnityEngine.UI;

public class GameOverScript : MonoBehaviour {
	
	public Text textBest;
	public Text textScore;
	public GameObject stars;
	
	private float incrementer = 5;
	private float scoreAnimate = 0;
	private float animatedScore = 0;
	private float score = 0;		
	private string strInc;
	private int level = 1;
	private float best;
	private AudioSource audioSource;
	private bool isInterstitialCalled = false;
	
	public void PlayAgain(){
		Sounds.playClickSound = true;
		gameObject.SendMessage("ResetGameScriptJS");
		Application.LoadLevel("Island");
	}
	
	public void Menu(){
		Sounds.playClickSound = true;
		gameObject.SendMessage("ResetGameScriptJS");
		Application.LoadLevel("Menu");
	}

	// Use this for initialization
	void Start () {	
		AdsController.showBannerAd = true;
		
		level = PlayerPrefs.GetInt("CCZS_Level");
		audioSource = GetComponent<AudioSource>();		
		score = PlayerPrefs.GetFloat("CCZS_Score");
		best = PlayerPrefs.GetFloat("CCZS_HighScore");
		
		// Each step is 0.5% of the score, about 200 steps in all; a score of 400 gives steps of 2.
		incrementer = 0.005f * score;
	}
	
	// Update is called once per frame
	void Update () {
		
		// With a score of 0 the step is 0, but the count is skipped because 0 < 0 fails.
		if(animatedScore < score){
			scoreAnimate += Time.deltaTime;
			if(scoreAnimate > 0.01f){
				scoreAnimate = 0;
				animatedScore += incrementer;
			}
		}else if(!isInterstitialCalled){
			
			isInterstitialCalled = true;
			AdsController.showInterstitialAd = true;
			
			if(score > best){
				best = score;
				PlayerPrefs.SetFloat("CCZS_HighScore", best);
				
				GameObject newStars = Instantiate(stars, new Vector3(0, 1.5f, -8), Quaternion.identity) as GameObject;
				Destroy(newStars, 5);
				
				Sounds.playCollectSound = true;
			}

			StartCoroutine(StopAudioSource());
		}
		
		if(textScore){
			// The last step can pass the score when steps don't divide it evenly, so the shown
			// value is clamped.
			if(animatedScore > score){
				animatedScore = score;	
			}
			
			textBest.text = "BEST: " + best;
			
			textScore.text = "SCORE: " + string.Format("{0:0}", animatedScore);
		}
	}
	
	IEnumerator StopAudioSource() {
		yield return new WaitForSeconds(0.5f);
		audioSource.audio.Stop();
	}
}
