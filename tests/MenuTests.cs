/*
 * Drives the Menu scene and checks its play and reset buttons, the stored level, the delayed promo
 * link, one-sound-per-frame playback, and the ad calls printed at start, on the static banner
 * flags and on leaving the scene.
 */
using System.Text.RegularExpressions;
using UnityEngine;
using Xunit;

public class MenuTests : GameTest {
	[Fact]
	public void FirstLaunchShowsPlayStoresLevel1AndPlayLoadsIsland() {
		Start("Menu");
		Assert.Equal("PLAY", Text("PlayText"));
		Assert.False(Named("ResetButton").activeSelf);
		// A first launch with cleared prefs stores level 1 on its own.
		Assert.Equal(1, PlayerPrefs.GetInt("CCZS_Level"));
		Assert.Contains("Sounds plays clickSound", Run("click Play", "wait 0.1"));
		Assert.Equal("Island", Application.loadedLevelName);
	}
	
	[Fact]
	public void SavedLevelShowsContinueAndResetGoesBackToLevel1() {
		PlayerPrefs.SetInt("CCZS_Level", 2);
		Start("Menu");
		Assert.Equal("CONTINUE", Text("PlayText"));
		Assert.True(Named("ResetButton").activeSelf);
		Run("click ResetToLevel1");
		Assert.Equal(1, PlayerPrefs.GetInt("CCZS_Level"));
		Assert.False(Named("ResetButton").activeSelf);
		Assert.Equal("PLAY", Text("PlayText"));
	}
	
	[Fact]
	public void MoreOpensThePromoHalfASecondLater() {
		Start("Menu");
		Assert.DoesNotContain("OpenURL", Run("click More", "wait 0.4"));
		// The link is still unopened at 0.4 s and opened by 0.6 s.
		Assert.Contains("OpenURL http://www.gamestudio.example/gamepromo2.html", Run("wait 0.2"));
	}
	
	[Fact]
	public void ASoundFlagSetTwiceInOneFramePlaysOnce() {
		Start("Menu");
		// Two clicks within one frame set the same flag, so the sound plays once.
		string said = Run("click More", "click More", "wait 0.1");
		Assert.Single(Regex.Matches(said, "clickSound"));
	}
	
	[Fact]
	public void AdsLoadAndShowOnStartFollowTheFlagsAndGoWithTheScene() {
		string said = Start("Menu");
		Assert.Matches("banner created at Top\n.*banner loaded(.|\n)*interstitial loaded a test ad\n.*interstitial shown", said);
		// Each flag set is expected to produce exactly one show or hide within the next 0.1 s.
		AdsController.showBannerAd = true;
		Assert.Single(Regex.Matches(Run("wait 0.1"), "banner shown"));
		AdsController.hideBannerAd = true;
		Assert.Single(Regex.Matches(Run("wait 0.1"), "banner hidden"));
		said = Run("click Play", "wait 0.1");
		Assert.Contains("interstitial destroyed", said);
		Assert.Contains("banner destroyed", said);
	}
}
