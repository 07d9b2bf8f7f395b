/*
 * Runs the level-complete screen: on start it shows the banner, advances the saved level by one,
 * and reads the score and best. Update counts the displayed score up in steps of 0.5% of the
 * score. Once the count is done, it asks for one interstitial, saves and celebrates a new best
 * with a star effect removed after 5 seconds, and stops the audio after 0.5 seconds.
 */
using UnityEngine;
using System.Collections;

using UnityEngine.UI;

public class LevelCompleteManager : MonoBehaviour {
	
	public Text textStatus;
	public Text textBest;
	public Text textScore;
	public GameObject stars;
	
	private float incrementer = 5;
	
	private float scoreAnimate = 0;
	private float animatedScore = 0;
	private float score = 0;
	private string strInc;
	private bool isLevelCleared = false;
	private int level;
	private float best;
	private AudioSource audioSource;
	private bool isInterstitialCalled = false;
	
	public void NextLevel(){
		Sounds.playClickSound = true;
		Application.LoadLevel("Island");
	}
	
	public void Menu(){
		Sounds.playClickSound = true;
		Application.LoadLevel("Menu");
	}

	// Use this for initialization
	void Start () {	
		AdsController.showBannerAd = true;
		
		level = PlayerPrefs.GetInt("CCZS_Level");
		// A missing or nonpositive level is treated as 1, so a stored 0 becomes 2.
		if(level <= 0){
			level = 1;	
		}
		// Pre-increment saves the next level, so 3 is stored as 4.
		PlayerPrefs.SetInt("CCZS_Level", ++level);
		audioSource = GetComponent<AudioSource>();		
		score = PlayerPrefs.GetFloat("CCZS_Score");
		best = PlayerPrefs.GetFloat("CCZS_HighScore");
		
		incrementer = 0.005f * score;
		print("Level: " + level);
	}
	
	// Update is called once per frame
	void Update () {
		textStatus.text = "LEVEL CLEARED";
		
		isLevelCleared = true;
		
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
			// The last step can overshoot, so the shown value is clamped to the real score.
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
