/*
 * Checks the LevelComplete and GameOver screens, which read the saved score and best from prefs:
 * the level step, the score count-up, when the best is saved, the stars, and the scene buttons.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class ScreenTests : GameTest {
	[Fact]
	public void LevelCompleteRaisesTheLevelCountsUpAndSavesAHigherBest() {
		PlayerPrefs.SetFloat("CCZS_Score", 1000);
		PlayerPrefs.SetFloat("CCZS_HighScore", 500);
		Start("LevelComplete");
		// Loading the screen raises the stored level at once; a second load gives 3.
		Assert.Equal(2, PlayerPrefs.GetInt("CCZS_Level"));
		Run("wait 1");
		Assert.NotEqual("SCORE: 1000", Text("ScoreText"));
		// One second in, the score is still counting and the higher best of 1000 is not saved yet.
		Assert.Equal(500, PlayerPrefs.GetFloat("CCZS_HighScore"));
		Assert.Contains("Sounds plays collectSound", Run("wait 3"));
		Assert.Equal("SCORE: 1000", Text("ScoreText"));
		Assert.Equal("BEST: 1000", Text("BestText"));
		Assert.Equal(1000, PlayerPrefs.GetFloat("CCZS_HighScore"));
		// The stars go 2.5 s after they came, at about 3.3 s.
		Run("wait 1.5");
		Assert.NotNull(Named("Stars(Clone)"));
		Run("wait 0.5");
		Assert.Null(Named("Stars(Clone)"));
		Assert.Contains("Sounds plays clickSound", Run("click NextLevel", "wait 0.1"));
		Assert.Equal("Island", Application.loadedLevelName);
		Start("LevelComplete");
		Assert.Equal(3, PlayerPrefs.GetInt("CCZS_Level"));
		Assert.Contains("Sounds plays clickSound", Run("click Menu", "wait 0.1"));
		Assert.Equal("Menu", Application.loadedLevelName);
	}
	
	[Fact]
	public void GameOverTyingTheBestSavesNothingAndShowsTheInterstitialAgain() {
		PlayerPrefs.SetFloat("CCZS_Score", 500);
		PlayerPrefs.SetFloat("CCZS_HighScore", 500);
		Start("GameOver");
		string said = Run("wait 4");
		Assert.Equal("SCORE: 500", Text("ScoreText"));
		// A score equal to the best, 500 against 500, is not higher, so no collect sound, no stars
		// and no save.
		Assert.DoesNotContain("collectSound", said);
		Assert.Null(Named("Stars(Clone)"));
		// Closing the interstitial destroys it and loads a fresh one.
		Assert.Contains("interstitial shown\n--HandleInterstitialAdClosed event received.\nAds: interstitial destroyed\nAds: interstitial created\nAds: interstitial loaded a test ad", said);
		Assert.Contains("Sounds plays clickSound", Run("click Menu", "wait 0.1"));
		Assert.Equal("Menu", Application.loadedLevelName);
	}
}
