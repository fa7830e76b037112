/*
 * Plays the built scene through Host commands and checks the menu, the timer, colour saving,
 * scoring, the hole's growth, the car lanes, the fader and the back key. Each test starts from
 * SceneTest's fresh scene and empty prefs. It reads state either from which objects are active
 * (Open) or from the scripts' static fields.
 */
using System.Linq;
using UnityEngine;
using UnityStandardAssets.Cameras;
using UnityStandardAssets.Characters.ThirdPerson;
using Xunit;

public class GameTests : SceneTest
{
	[Fact]
	public void PlayPauseAndCancel()
	{
		Run("wait 1");
		// Before play, the timer stays at 100.
		Assert.Equal(100, timer.time);

		Run("tap play");
		Assert.False(Open("mainPanel"));
		Assert.True(Open("pauseBtn"));
		Run("wait 1");
		float paused = timer.time;
		Assert.InRange(paused, 98.9f, 99.1f);

		Logged();
		Run("tap pause");
		// Pausing shows exactly one interstitial, from Unity Ads, the first network that fills.
		Assert.Equal(new[] { "Unity Ads: interstitial shown" }, AdsShown());
		Assert.True(Open("pausePanel") && Open("controller"));
		Assert.False(Open("pauseBtn"));
		Run("wait 1");
		Assert.Equal(paused, timer.time);

		Run("tap cancel");
		Assert.False(Open("pausePanel") || Open("controller"));
		Assert.True(Open("pauseBtn"));
		Run("wait 1");
		// Cancel resumes the countdown.
		Assert.True(timer.time < paused - 0.9f);
	}

	[Fact]
	public void ColourIsChosenSavedAndRestoredOnReload()
	{
		Run("tap change");
		Assert.Equal("Ok", Host.Find<main>("main").changeTxt.text);
		Assert.True(Open("changePanel"));

		Run("color 3");
		// Index 8 lies past the eight colours, yet the saved colour stays 3.
		Run("color 8");
		Run("tap change");
		Assert.Equal("Change Color", Host.Find<main>("main").changeTxt.text);
		Assert.False(Open("changePanel"));
		Assert.Equal(3, PlayerPrefs.GetInt("characterColor"));

		Run("tap menu");
		main menu = Host.Find<main>("main");
		// After the reload, only the saved colour's marker is open, and playerColor takes
		// player[3].
		Assert.Equal(new[] { "Check3" }, Enumerable.Range(0, 8).Select(i => "Check" + i).Where(Open));
		Assert.Equal(menu.player[3], menu.playerColor.color);
	}

	[Fact]
	public void RoundEndsInGameOverWithEatenTimesSevenAndKeepsTheHigherBest()
	{
		Run("tap play");
		Run("swallow 5");
		Logged();
		// Five swallows and a wait past the 100-second round give a score of 5 × 7 = 35.
		Run("wait 101");
		Assert.Single(AdsShown());
		Assert.Equal("35", Host.Find<timer>("timer").gameOverText.text);
		Assert.True(Open("gameOverPanel"));
		Assert.False(Open("controlPanel"));
		Assert.Equal(35, PlayerPrefs.GetFloat("highScore"));

		Run("tap retry");
		Assert.Equal("Best 35", Host.Find<main>("main").highScore.text);
		Assert.False(Open("mainPanel") || Open("gameOverPanel"));
		Assert.True(Open("pauseBtn"));
		Run("swallow 2");
		Run("wait 101");
		// Two swallows score 14, lower than 35, so the saved best stays 35.
		Assert.Equal("14", Host.Find<timer>("timer").gameOverText.text);
		Assert.Equal(35, PlayerPrefs.GetFloat("highScore"));
	}

	[Fact]
	public void HoleSwallowsWhatStandsAboveGroundOnly()
	{
		GameObject crate = new GameObject("crate", typeof(Collider));
		crate.tag = "aboveGround";
		GameObject rim = GameObject.Find("holeRim");
		rim.SendMessage("OnTriggerEnter", crate.GetComponent<Collider>());
		// An aboveGround object gets a Rigidbody on entering the rim and loses it on leaving.
		Assert.NotNull(crate.GetComponent<Rigidbody>());
		rim.SendMessage("OnTriggerExit", crate.GetComponent<Collider>());
		Assert.Null(crate.GetComponent<Rigidbody>());

		GameObject road = new GameObject("road", typeof(Collider));
		rim.SendMessage("OnTriggerEnter", road.GetComponent<Collider>());
		GameObject.Find("holeBottom").SendMessage("OnTriggerEnter", road.GetComponent<Collider>());
		// An untagged object gets no Rigidbody and is not removed by the bottom.
		Assert.Null(road.GetComponent<Rigidbody>());
		Assert.True(Open("road"));

		GameObject.Find("holeBottom").SendMessage("OnTriggerEnter", crate.GetComponent<Collider>());
		Assert.False(Open("crate"));
		Assert.Equal(1, blackHoleGameplay.eaten);

		blackHoleGameplay.eaten = 25;
		Run("wait 0.1");
		Run("swallow 1");
		// With eaten set to 25 the increment is 3, so one swallow gives 25 + 3 = 28.
		Assert.Equal(28, blackHoleGameplay.eaten);
	}

	[Fact]
	public void HoleGrowsThroughTheSizeTiers()
	{
		(float, float, float, int) Tier(int eaten)
		{
			blackHoleGameplay.eaten = eaten;
			// A few frames run so the new count takes effect before the values are read.
			Run("wait 0.1");
			return (GameObject.Find("hole").transform.localScale.x, Host.Find<ThirdPersonCharacter>("ThirdPersonController").m_MoveSpeedMultiplier,
				Host.Find<ProtectCameraFromWallClip>("camera").closestDistance, onTriggerDestroy.inc);
		}
		Assert.Equal((5f, 2.5f, 7f, 1), Tier(0));
		Assert.Equal((8f, 2.8f, 7f, 2), Tier(15));
		Assert.Equal((11f, 3.0f, 9f, 3), Tier(25));
		// 40 gives the same values as 25.
		Assert.Equal((11f, 3.0f, 9f, 3), Tier(40));
		Assert.Equal((23f, 3.5f, 20f, 5), Tier(100));
		Assert.Equal((42f, 4.0f, 30f, 5), Tier(200));
	}

	static GameObject[] Cars<T>()
	{
		// The prefab is off Engine.objects, so only the cars in the scene are counted.
		return Engine.objects.Where(o => o.GetComponent<T>() != null).ToArray();
	}

	static int[] Lanes()
	{
		return new[] { Cars<CarWaypointMover>().Length, Cars<CarLaneOneMover>().Length, Cars<CarLaneTwoMover>().Length };
	}

	[Fact]
	public void SpawnersAddACarEveryFiveSecondsUpToTheirCapAndCarsLoopTheirWaypoints()
	{
		GameObject[] first = { Cars<CarWaypointMover>()[0], Cars<CarLaneOneMover>()[0], Cars<CarLaneTwoMover>()[0] };
		Run("wait 4.9");
		// Each lane starts with one car, and the second comes at the 5-second mark.
		Assert.Equal(new[] { 1, 1, 1 }, Lanes());
		Run("wait 0.1");
		Assert.Equal(new[] { 2, 2, 2 }, Lanes());

		// Round the 80-unit square at 10 a second, and 10 units on towards waypoint 1.
		Run("wait 4");
		for (int lane = 0; lane < 3; lane++)
		{
			Assert.True((first[lane].transform.position - new Vector3(10, 0, 40 * lane)).magnitude < 1);
			// Having passed waypoint 0 again, the car faces +x, towards waypoint 1.
			Assert.True(first[lane].transform.forward == new Vector3(1, 0, 0));
		}

		Run("wait 100");
		// After about 110 seconds each spawner is held at its cap: 20, 10 and 15.
		Assert.Equal(new[] { 20, 10, 15 }, Lanes());
	}

	[Fact]
	public void CutoffFaderSweepsEveryTenSeconds()
	{
		Run("wait 5");
		// The cutoff is about 0.5 at 5 seconds and about 0.1 at 11.
		Assert.InRange(Host.Find<Renderer>("fader").material.GetFloat("_Cutoff"), 0.49f, 0.5f);
		Run("wait 6");
		Assert.InRange(Host.Find<Renderer>("fader").material.GetFloat("_Cutoff"), 0.1f, 0.11f);
	}

	[Fact]
	public void BackKeyQuits()
	{
		Run("wait 0.1");
		Assert.False(Application.hasQuit);
		Run("back");
		// Escape, down only for the frame that back runs, makes the game call Application.Quit.
		Assert.True(Application.hasQuit);
	}

	[Fact]
	public void MenuReloadsTheSceneShowingTheBest()
	{
		PlayerPrefs.SetFloat("highScore", 35);
		Run("tap play");
		main before = Host.Find<main>("main");
		Run("tap menu");
		// The menu loads the scene afresh, so main is a new instance that reads the best from
		// prefs.
		Assert.NotSame(before, Host.Find<main>("main"));
		Assert.Equal("Best 35", Host.Find<main>("main").highScore.text);
		Assert.True(Open("mainPanel"));
		Assert.False(Open("pauseBtn") || main.startPlay);
	}
}
