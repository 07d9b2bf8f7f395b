/*
 * Drives the Island scene with typed stick drags, touches, clicks and waits, then checks the
 * player transform, static counters, UI text and colors, printed sound lines and which scene is
 * loaded. Tests that need another level, score or health set them before Start, after the base
 * constructor's reset.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class IslandTests : GameTest {
	static Transform Player { get { return Named("Player").transform; } }
	
	[Fact]
	public void LeftStickWalksAlongTheLargerOffsetUntilDropped() {
		Start("Island");
		// Each held second is expected to move 5 units along one axis: z to 5, then x to 5, then z
		// to 10.
		string said = Run("drag L 100 200", "wait 1");
		Assert.Equal(5, Player.position.z, 1);
		Assert.Contains("Gun plays Sway", said);
		Assert.Contains("Sounds plays stepSound", said);
		Run("drag L 160 140", "wait 1");
		Assert.Equal(5, Player.position.x, 1);
		Run("drag L 150 150", "wait 1");
		Assert.Equal(10, Player.position.z, 1);
		Run("drop L", "wait 1");
		Assert.Equal(10, Player.position.z, 1);
		Assert.Equal(100, Named("JoystickL").transform.position.y);
	}
	
	[Fact]
	public void RightStickTurnsOnHorizontalDragsOnly() {
		Start("Island");
		// The expected turn rate is 60 degrees per second: 60 after 1 s, then 0.5 s of the second
		// drag brings it back to 30.
		Run("drag R 800 100", "wait 1");
		Assert.Equal(60, Player.localEulerAngles.y, 1);
		Run("drag R 600 100", "wait 0.5");
		Assert.Equal(30, Player.localEulerAngles.y, 1);
		Run("drag R 700 300", "wait 1");
		Assert.Equal(30, Player.localEulerAngles.y, 1);
	}
	
	[Fact]
	public void TouchJoystickFollowsWithinItsBoundsAndReturnsOnRelease() {
		Start("Island");
		Transform ball = Named("JoystickBall").transform;
		// A 72-pixel move shifts the ball from its rest x of 0.2 to 0.28 and sets the shared
		// shooter position to 0.09.
		Run("touch 160 96 Began", "touch 232 96 Moved");
		Assert.Equal(0.28f, ball.position.x, 3);
		Assert.Equal(0.09f, Joystick.shooterPos.x, 3);
		Run("touch 232 96 Ended");
		Assert.Equal(0.2f, ball.position.x, 3);
		Run("touch 160 96 Began", "touch 232 96 Moved", "touch 400 96 Ended");
		Assert.Equal(0.2f, ball.position.x, 3);
	}
	
	[Fact]
	public void FireSpendsARoundAndFlashesForAMomentThenOnlyClicksWhenEmpty() {
		Start("Island");
		Image image = Named("ButtonFire").GetComponent<Image>();
		Run("wait 0.1");
		string said = Run("click Shoot");
		// Ten starting rounds: one shot leaves 9, nine more empty the clip, and the eleventh click
		// only plays the click sound.
		Assert.Equal(9, ObjectCount.ammo);
		Assert.Contains("ButtonFire plays shootSound\nGun plays Sway", said);
		Assert.True(Named("MuzzleFlash").activeSelf);
		Assert.False(Named("CrossHair").activeSelf);
		Assert.Equal(Color.gray, image.color);
		Run("wait 0.1");
		Assert.False(Named("MuzzleFlash").activeSelf);
		Assert.True(Named("CrossHair").activeSelf);
		Assert.Equal(Color.white, image.color);
		Run(Enumerable.Repeat("click Shoot", 9).ToArray());
		said = Run("click Shoot");
		Assert.Equal("ButtonFire plays click\n", said);
		Assert.Equal(0, ObjectCount.ammo);
	}
	
	[Fact]
	public void GrenadeIsThrownUpAndForwardUntilNoneAreLeft() {
		Start("Island");
		Image image = Named("ButtonGrenade").GetComponent<Image>();
		Assert.Contains("ButtonGrenade plays swooshSound", Run("click ThrowGrenade"));
		// Three starting grenades: one throw leaves 2, two more use them up, and a fourth only
		// clicks.
		Assert.Equal(2, ObjectCount.grenade);
		Assert.Equal(Color.gray, image.color);
		Run("wait 0.3");
		Assert.Equal(Color.white, image.color);
		Vector3 grenade = Named("Grenade(Clone)").transform.position;
		Assert.True(grenade.y > 32 && grenade.z > 2);
		Assert.Equal("GRENADES: 2", Text("GrenadeText"));
		Run("click ThrowGrenade", "click ThrowGrenade");
		Assert.Equal("ButtonGrenade plays click\n", Run("click ThrowGrenade"));
	}
	
	[Fact]
	public void HomeTurnsBlackWhenPressed() {
		Start("Island");
		Run("click PressedColor");
		Assert.Equal(Color.black, Named("Home").GetComponent<Image>().color);
	}
	
	[Fact]
	public void LevelStartsWithItsZombiesRoundsAndGrenades() {
		PlayerPrefs.SetInt("CCZS_Level", 2);
		Start("Island");
		Assert.Equal(10, GameScript.numZombie);
		Assert.Equal(10, Engine.All<ZombieHuman>().Count());
		Assert.Equal(2, GameScript.zombieHealth);
		Assert.Equal("AMMO: 40", Text("AmmoText"));
		Assert.Equal("GRENADES: 3", Text("GrenadeText"));
		Transform ahead = Named("Zombie(Clone)").transform;
		Assert.Equal(20, ahead.position.z, 1);
		Run("wait 1");
		// At level 2 the nearest zombie starts at z 20 and closes 2 units per second.
		Assert.Equal(18, ahead.position.z, 1);
	}
	
	[Fact]
	public void AShotZombieHaltsForASecondAndDiesAtNoHealth() {
		PlayerPrefs.SetInt("CCZS_Level", 2);
		Start("Island");
		GameObject ahead = Named("Zombie(Clone)");
		// With health 2 the first shot only hits; the zombie holds its z for about a second and is
		// moving again by 1.2 s.
		Assert.Contains("ZombieBiped plays Hit", Run("wait 0.1", "click Shoot", "wait 0.1"));
		float z = ahead.transform.position.z;
		Run("wait 0.8");
		Assert.Equal(z, ahead.transform.position.z);
		Run("wait 0.3");
		Assert.True(ahead.transform.position.z < z);
		Run("click Shoot", "wait 0.1");
		// A destroyed object tests false; the kill adds 100 score, lowers the count from 10 to 9,
		// and two shots leave 38 of 40 rounds.
		Assert.False(ahead);
		Assert.Equal(100, GameScript.score);
		Assert.Equal(9, GameScript.numZombie);
		Assert.Equal("AMMO: 38", Text("AmmoText"));
	}
	
	[Fact]
	public void AZombieReachingThePlayerBloodiesHimForASecondAndGoes() {
		Start("Island");
		GameObject ahead = Named("Zombie(Clone)");
		// Three seconds of walking forward meets a level 1 zombie, whose hit costs 10 health.
		string said = Run("drag L 100 200", "wait 3", "drop L", "wait 0.2");
		Assert.Contains("HIT BY ZOMBIE\nPlayer plays gruntSound", said);
		Assert.Equal(90, GameScript.health);
		Assert.True(Named("BloodImage").activeSelf);
		Assert.True(ahead);
		Run("wait 1");
		Assert.False(Named("BloodImage").activeSelf);
		Assert.False(ahead);
		// Level 1's 5 zombies drop to 4 once this one goes.
		Assert.Equal(4, GameScript.numZombie);
	}
	
	[Fact]
	public void ClearingTheLastZombieSavesTheScoreAndCompletesTheLevel() {
		Start("Island");
		// Each pass is expected to kill one zombie, then turn for 1.2 s at 60 degrees per second,
		// which is 72 degrees; five kills at 100 each give the saved 500.
		for (int i = 0; i < 5; i++)
			Run("wait 0.1", "click Shoot", "wait 0.1", "drag R 800 100", "wait 1.2", "drop R");
		Assert.Equal("LevelComplete", Application.loadedLevelName);
		Assert.Equal(500, PlayerPrefs.GetFloat("CCZS_Score"));
	}
	
	[Fact]
	public void NoHealthEndsTheGameAndPlayAgainStartsANewOne() {
		// Health 10 ends at the first 10-point hit from the walk-in, and the score of 300 is what
		// gets saved.
		GameScript.health = 10;
		GameScript.score = 300;
		Start("Island");
		Run("drag L 100 200", "wait 3", "drop L", "wait 0.2");
		Assert.Equal("GameOver", Application.loadedLevelName);
		Assert.Equal(300, PlayerPrefs.GetFloat("CCZS_Score"));
		Run("click PlayAgain", "wait 0.1");
		Assert.Equal("Island", Application.loadedLevelName);
		Assert.Equal(0, GameScript.score);
		Assert.Equal(100, GameScript.health);
	}
}
