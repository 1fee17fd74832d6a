/*
 * Drives the racing game through scripted input and checks what the player would see. Each test
 * loads a race or endless run, presses or releases buttons, waits simulated seconds and fires
 * trigger or collision events through Do, whose commands run in the order given. It then reads
 * labels, physics, sounds, saved preferences and the money Total. PlayerPrefs and the static
 * currentSpeed fields hold shared state, so tests set them before acting on them.
 */
using System;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

public class RaceTests : GameTest
{
	[Fact]
	public void OneOnOneCountsDownRacesTheAIAndPaysTheWin()
	{
		Level("denemeSahne");
		Do("wait 0.5");
		// Both transforms are taken before the countdown ends, so the z checks below can show that
		// nothing moves until it does.
		Transform ai = Find("AICar").transform, car = Find("Car1").transform;
		Assert.Equal("3", Text("lblStartTime"));
		// Gas is held during the countdown, yet the AI still sits at z 0 when the label reads "1".
		// Releasing gas afterwards lets the AI pull ahead.
		Do("press gaz", "wait 2");
		Assert.Equal("1", Text("lblStartTime"));
		Assert.Equal(0, ai.position.z);
		Do("release gaz", "wait 1");
		Assert.False(Label("lblStartTime").enabled);
		Do("wait 3");
		Assert.True(ai.position.z > car.position.z);
		Assert.Equal("2nd /2", Text("Siralama"));
		Do("press gaz", "wait 12");
		Assert.True(CarPhysic.currentSpeed > 80);
		Assert.Equal("1st /2", Text("Siralama"));
		Assert.Equal("TRUE", Text("lblHighSpeed"));
		Assert.NotEmpty(All<SpawnCar>());

		Do("enter Car1 Finish");
		Assert.Equal("You Win!", Text("lblGameOver"));
		// Win pay is distance money plus high-speed money plus a flat 1000.
		Assert.Equal(Int("lblDisMny") + Int("lblHighSpeedMny") + 1000, Int("lblKazanc"));
		Assert.Equal(Int("lblKazanc"), Total);
		Do("enter Car1 Finish");
		Assert.Equal(Int("lblKazanc"), Total);
	}

	[Fact]
	public void FinishingBehindOrCrashingAheadPaysTheLoss()
	{
		// Language 1 gives the Turkish loss text checked below.
		PlayerPrefs.SetInt("language", 1);
		Race(false);
		Do("wait 3", "enter Car1 Finish");
		Assert.Equal("KAYBETTIN!", Text("lblGameOver"));
		Assert.Equal("0", Text("lblWinMny"));
		Assert.Equal(Int("lblDisMny") + Int("lblHighSpeedMny"), Total);

		Race(false);
		Do("press gaz", "wait 12");
		Assert.Equal("1st /2", Text("Siralama"));
		// Crashing while in first place still counts as a loss, and the loss pay leaves out any
		// win money.
		GameObject truck = Truck();
		Do("hit Car1 truck");
		Assert.Equal("KAYBETTIN!", Text("lblGameOver"));
		Assert.Equal(Int("lblDisMny") + Int("lblHighSpeedMny"), Int("lblKazanc"));
	}

	/// <summary>
	/// The speed is written straight into the static field of whichever physics class runs the
	/// mode, so each hit lands in an exact speed band.
	/// </summary>
	static void Crash(float speed, bool endless)
	{
		if (endless) CarPhysicEndless.currentSpeed = speed;
		else CarPhysic.currentSpeed = speed;
		Do("hit Car1 truck");
	}

	[Fact]
	public void RaceCrashBands()
	{
		Race(false);
		AudioSource horn = Find("hornSound").GetComponent<AudioSource>(), low = Find("littleCrash").GetComponent<AudioSource>(), crash = Find("crashSound").GetComponent<AudioSource>();
		Truck();
		Crash(49, false);
		Assert.True(horn.isPlaying && !low.isPlaying);
		// In race mode, 89.5 leaves the small-crash sound silent while 89 starts it. In endless
		// mode, 89.5 starts it.
		Crash(89.5f, false);
		Assert.False(low.isPlaying);
		Crash(89, false);
		Assert.True(low.isPlaying);
		Assert.Null(Find("GameOver"));
		Crash(90, false);
		Assert.True(crash.isPlaying);
		Assert.NotNull(Find("GameOver"));
		// Game over freezes the car's rigidbody and turns off the gas button's collider.
		Assert.True(Find("Car1").GetComponent<Rigidbody>().isKinematic);
		Assert.False(All<CarPhysic>()[0].btnGaz.collider.enabled);
	}

	[Fact]
	public void EndlessCrashBands()
	{
		Race(true);
		AudioSource horn = Find("hornSound").GetComponent<AudioSource>(), low = Find("littleCrash").GetComponent<AudioSource>();
		Truck();
		Crash(49.5f, true);
		Assert.True(horn.isPlaying && !low.isPlaying);
		Crash(89.5f, true);
		Assert.True(low.isPlaying);
		Assert.Null(Find("GameOver"));
		Crash(90, true);
		Assert.NotNull(Find("GameOver"));
	}

	[Fact]
	public void EndlessCountsTheScoreAndACrashSavesTheBest()
	{
		Race(true);
		Do("press gaz", "wait 8");
		Assert.True(Int("lblScore") > 100);
		Assert.NotEmpty(All<SpawnCar>());
		Truck();
		// The score is parsed from the game-over label and must match the saved best, which the
		// GameMode scene shows after one frame.
		Do("hit Car1 truck", "hit Car1 truck");
		int score = int.Parse(Text("lblGameOver").Replace("SCORE: ", ""));
		Assert.Equal(score, PlayerPrefs.GetInt("Score"));
		Assert.NotNull(Find("HighScoreIcon"));
		Assert.Equal(Int("lblDisMny") + Int("lblHighSpeedMny"), Int("lblKazanc"));
		Assert.Equal(Int("lblKazanc"), Total);
		Level("GameMode");
		Do("wait 0");
		Assert.Equal(score.ToString(), Text("lblHighScore"));
	}

	[Fact]
	public void ABestScoreStaysUntilBeaten()
	{
		// This preset is above any score reachable here, so the crash keeps it and shows no
		// high-score icon.
		PlayerPrefs.SetInt("Score", 100000);
		Race(true);
		Truck();
		Crash(95, true);
		Assert.Equal(100000, PlayerPrefs.GetInt("Score"));
		Assert.Null(Find("HighScoreIcon"));
		Assert.StartsWith("SCORE: ", Text("lblGameOver"));
	}

	[Fact]
	public void TrafficRunsInFourLanesAndRoadPiecesAreRecycled()
	{
		Race(false);
		Do("press gaz", "wait 4");
		// No traffic exists after 4 s of driving, but some does by 7 s.
		Assert.Empty(All<SpawnCar>());
		Do("wait 3");
		SpawnCar[] traffic = All<SpawnCar>();
		Assert.NotEmpty(traffic);
		float[] lanes = { -7.435592f, -2.817265f, 2.694849f, 7.89656f };
		// Contains compares exactly, so every car must sit on one of the four lane x values.
		Assert.All(traffic, t => Assert.Contains(t.transform.position.x, lanes));
		float z = traffic[0].transform.position.z;
		Do("wait 1");
		// Traffic moves 25 units forward per second, checked to one decimal.
		Assert.Equal(z + 25, traffic[0].transform.position.z, 1);
		// The CarDestroy trigger deactivates the car rather than removing it.
		traffic[0].SendMessage("OnTriggerEnter", Find("CarDestroy").collider);
		Assert.False(traffic[0].gameObject.activeSelf);

		Do("enter Car1 Sinir");
		MapDestroy[] roads = All<MapDestroy>();
		// The Sinir trigger spawns a road piece at z 286 + 572 = 858. Reaching yol66(Clone) then
		// leaves a single MapDestroy.
		Assert.Contains(roads, r => r.transform.position.z == 286 + 572);
		Do("enter yol66(Clone) Car1");
		Assert.Single(All<MapDestroy>());
	}

	[Fact]
	public void PauseResumesAfterACountdownAndLeavesThreeWays()
	{
		Race(false);
		Do("press gaz", "wait 2", "click pause");
		float z = Find("Car1").transform.position.z;
		Assert.NotNull(Find("PauseMenuGUI"));
		// While paused, time scale is near zero and the engine sound object is gone.
		Assert.True(Time.timeScale < 0.001f);
		Assert.Null(Find("engine1"));
		// Resume restarts a 3-2-1 countdown, during which the car's z stays fixed. Time scale only
		// returns to 1 after 3.1 s.
		Do("click btnResume");
		Assert.Null(Find("PauseMenuGUI"));
		Assert.Equal("3", Text("lblStartTime"));
		Do("wait 2.9");
		Assert.Equal("1", Text("lblStartTime"));
		Assert.Equal(z, Find("Car1").transform.position.z, 1);
		Do("wait 0.2");
		Assert.Equal(1, Time.timeScale);
		Assert.NotNull(Find("engine1"));

		Do("click pause", "click btnRestart");
		Assert.Equal("denemeSahne", Engine.levelName);
		Race(false);
		Do("click pause", "click btnGarage");
		Assert.Equal("garage", Engine.levelName);
		Race(false);
		Do("click pause", "click btnMainMenu");
		Assert.Equal("AnaMenu", Engine.levelName);
		Assert.Equal(1, Time.timeScale);
		Race(false);
		Do("enter Car1 Finish", "click btnMainMenu");
		Assert.Equal("AnaMenu", Engine.levelName);
	}

	/// <summary>
	/// Languages 0 and 2 both give the English labels.
	/// </summary>
	[Theory]
	[InlineData(0, "Resume", "Distance : 13 Km")]
	[InlineData(1, "Devam", "Mesafe : 13 Km")]
	[InlineData(2, "Resume", "Distance : 13 Km")]
	public void RaceLabelsFollowTheLanguage(int language, string resume, string distance)
	{
		PlayerPrefs.SetInt("language", language);
		Race(false);
		Assert.Equal(resume, All<LanguageMenu>()[0].lblResume.text);
		Assert.Equal(distance, Text("lblMesafe"));
	}

	[Theory]
	[InlineData(0)]
	[InlineData(1)]
	public void TheSoundSettingMutesTheRace(int sound)
	{
		PlayerPrefs.SetInt("sound", sound);
		Race(false);
		Assert.Equal(sound == 1, Camera.main.audio.mute);
		Assert.Equal(sound == 1, Find("Car1").GetComponentsInChildren<AudioSource>()[0].mute);
		// The crash sound object exists only when the sound setting is 0, the value that leaves
		// audio unmuted.
		Assert.Equal(sound == 0, Find("crashSound") != null);
	}

	[Theory]
	[InlineData(false)]
	[InlineData(true)]
	public void SteeringTiltsTheBodyAndBrakingLightsTheLamp(bool endless)
	{
		Race(endless);
		Do("press btnLeft", "wait 0.5");
		Assert.True(Find("body").transform.rotation.z < -0.005f);
		Do("release btnLeft", "press btnRight", "wait 0.5");
		Assert.True(Find("body").transform.rotation.z > 0.005f);
		Light lamp = Find("brakeLight").GetComponent<Light>();
		Do("release btnRight", "press fren", "wait 0.5");
		// Half a second of braking gives 31 * 3 / 60 = 1.55 intensity. One second after release,
		// it is back to 0.
		Assert.Equal(31 * 3 / 60f, lamp.intensity, 3);
		Do("release fren", "wait 1");
		Assert.Equal(0, lamp.intensity);
	}

	[Fact]
	public void TheBannerShowsOnlyWhilePausedOrOver()
	{
		// Ad calls are checked through console output, so stdout is redirected here and restored
		// in finally.
		TextWriter console = Console.Out;
		StringWriter log = new StringWriter();
		Console.SetOut(log);
		try
		{
			Race(false);
			Assert.EndsWith("ad: banner hidden\n", log.ToString());
			Do("click pause");
			Assert.EndsWith("ad: banner shown\n", log.ToString());
			Do("click btnResume", "wait 3.1");
			Assert.EndsWith("ad: banner hidden\n", log.ToString());
			Do("enter Car1 Finish");
			Assert.EndsWith("ad: banner shown\n", log.ToString());

			Host.Start();
			log.GetStringBuilder().Clear();
			for (int i = 0; i < 6; i++) Do("click Options", "click back");
			Assert.Contains("ad: interstitial", log.ToString());
			// Splitting on "interstitial" and subtracting one counts its occurrences. Six options
			// round trips must show it at least once but fewer than six times.
			Assert.True(log.ToString().Split("interstitial").Length - 1 < 6);
		}
		finally { Console.SetOut(console); }
	}
}
