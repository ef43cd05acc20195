/*
 * Checks the game scripts on a scene built by Scenes. The constructor sends console output to a
 * buffer, loads a new Game scene and runs one frame so every script has started. Each test then
 * drives the scene with Touch, Enter, Exit and Frames and reads fields, PlayerPrefs and printed
 * text.
 */
using System;
using System.IO;
using UnityEngine;
using Xunit;
using static Scenes;

// The engine's state is static: one class, so one test at a time, each on a new game scene.
public class GameTests {
	readonly StringWriter output = new StringWriter();

	public GameTests() {
		Console.SetOut(output);
		Application.platform = RuntimePlatform.Android;
		Load("Game");
		Host.Frame();
	}

	string Printed(Action button) {
		// Printed returns only the text written after this offset, which is the text from the one
		// button call.
		int start = output.GetStringBuilder().Length;
		Touch(button);
		return output.ToString().Substring(start);
	}

	[Fact]
	public void SwimsForwardAtMaxSpeedAndSteers() {
		Transform swimmer = player.transform;
		Assert.Equal(new Vector3(0, 0, 20), player.GetComponent<Rigidbody>().velocity);
		Touch(player.TurningLeft);
		Frames(5);
		float x = swimmer.position.x;
		Assert.True(x < 0);
		Touch(player.StopTurningLeft);
		Host.Frame();
		Assert.Equal(x, swimmer.position.x);
		Touch(player.TurningRight);
		Frames(10);
		Assert.True(swimmer.position.x > 0);
		Assert.Equal(new Vector3(0, 3, swimmer.position.z), cam.transform.position);
	}

	[Fact]
	public void DnaAddsItsScoreAndLeavesItsEffect() {
		foreach (DNA d in dna) Enter(d.gameObject);
		Assert.Equal("3", player.scoreCounter.text);
		Assert.False(dna[0].gameObject);
		// Destroy only flags the DNA, so its transform still gives the spot where the effect clone
		// must appear.
		Assert.Equal(dna[0].transform.position, Host.objects.Find(g => g.name == "Effect(Clone)").transform.position);
	}

	[Fact]
	public void DeathShowsScoreSavesABeatenBestAndShowsTheAdEverySecondTime() {
		// PlayerPrefs outlive each test, so both keys are set and the scene reloaded before its
		// scripts start.
		PlayerPrefs.SetInt(Key, 2);
		PlayerPrefs.SetInt("LoadAd", 0);
		Load("Game");
		Host.Frame();
		foreach (DNA d in dna) Enter(d.gameObject);
		Assert.DoesNotContain("deadAd", Printed(() => Enter(enemy)));
		Assert.True(player.deathScreen.activeInHierarchy);
		Assert.Equal("3", player.scoreCounterDeath.text);
		Assert.True(player.GetComponent<AudioSource>().mute);
		Assert.False(cam.enabled);
		Assert.Equal(3, PlayerPrefs.GetInt(Key));
		Touch(ui.RestartScene);
		Host.Frame();
		// Only the first DNA is taken now: the score of 1 leaves the best at 3, and this second
		// death shows the ad.
		Enter(dna[0].gameObject);
		Assert.Contains("Ad shown: deadAd", Printed(() => Enter(enemy)));
		Assert.Equal(3, PlayerPrefs.GetInt(Key));
	}

	[Fact]
	public void EggShowsTheScoreOnTheFinishScreen() {
		Enter(dna[1].gameObject);
		Enter(egg);
		Assert.True(player.finishScreen.activeInHierarchy);
		Assert.Equal("2", player.scoreCounterWin.text);
	}

	[Fact]
	public void ChaserClosesInOnlyWhileTheSwimmerIsInsideAndAlive() {
		Host.Frame();
		Assert.Equal(40, chaser.transform.position.z);
		Enter(chaser);
		Host.Frame();
		float z = chaser.transform.position.z;
		Assert.True(z < 40);
		Exit(chaser);
		Host.Frame();
		Enter(chaser);
		Enter(enemy);
		Host.Frame();
		// The chaser must not have moved since before the Exit, neither outside the trigger nor
		// after the death.
		Assert.Equal(z, chaser.transform.position.z);
	}

	[Fact]
	public void TunnelTriggerPlacesAFloorAndMovesAhead() {
		// Starting from (-8, 2, -60), the trigger moves 60 ahead per entry, and each floor lands
		// with x and y one less at the trigger's old z.
		foreach (int z in new[] { -60, 0 }) {
			Enter(infinity);
			GameObject floor = Host.objects[^1];
			Assert.Contains(floor.name, new[] { "Tunnel A(Clone)", "Tunnel B(Clone)" });
			Assert.Equal(new Vector3(-9, 1, z), floor.transform.position);
			Assert.Equal(new Vector3(-8, 2, z + 60), infinity.transform.position);
		}
	}

	[Fact]
	public void MenuShowsTheBestScoreAndButtonsLoadAndToggle() {
		PlayerPrefs.SetInt(Key, 7);
		Touch(() => ui.LoadLevel("Menu"));
		Host.Frame();
		Assert.Equal("7", topScore.text);
		GameObject menu = ui.gameObject;
		Touch(ui.RestartScene);
		// Restarting the menu destroys its objects and builds the Menu scene again.
		Assert.False(menu);
		Assert.Equal("Menu", Application.loadedLevelName);
		GameObject screen = new GameObject("Screen");
		ui.ToggleScreen(screen);
		Assert.False(screen.activeInHierarchy);
		ui.ToggleScreen(screen);
		Assert.True(screen.activeInHierarchy);
	}

	[Fact]
	public void LinksOpenStorePagesAndAdsShow() {
		Assert.Contains("details?id=com.spermjourney.spermjourney3d", Printed(ui.RateGame));
		Assert.Contains("details?id=com.valrato.spermrush", Printed(ui.OpenSpermTunnel));
		Assert.Contains("Ad shown: default", Printed(ui.ShowAd));
		Touch(() => ui.LoadLevel("Menu"));
		// The interstitial is printed during the menu's first frame, since the Admob class raises
		// its loaded event inside initAdmob.
		Assert.Contains("AdMob interstitial shown", Printed(Host.Frame));
		Assert.Contains("developer?id=ValraTo", Printed(moreGames.MoreGames));
		Application.platform = RuntimePlatform.IPhonePlayer;
		Assert.Contains("appstore.com/jalvavio", Printed(moreGames.MoreGames));
		Application.platform = RuntimePlatform.WindowsEditor;
		Assert.Empty(Printed(moreGames.MoreGames));
	}
}
