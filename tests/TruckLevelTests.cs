/*
 * Checks truck-level behaviour on scenes from TruckScene.Load: baby launching, the cargo area, the
 * finish flag and its points, the flip menu, the countdown, the horn and skins, and the end of the
 * game. Each test moves time with Player.Step or Player.Run, simulates contacts with
 * TruckScene.Enter, Exit and Hit, and asserts on objects and saved PlayerPrefs.
 */
using System.Collections.Generic;
using UnityEngine;
using Xunit;

public class TruckLevelTests : GameTest
{
	[Fact]
	public void J1_BabiesAreLaunchedIntoTheTruckOnceItPassesTheStart()
	{
		TruckScene s = TruckScene.Load();
		List<Immigrant> born = new List<Immigrant>();
		s.launcher.BabyBornEvent += born.Add;
		// Speed alone launches nothing; babies appear only once the truck is placed at x 21.
		s.truck.rigidbody.velocity = new Vector3(3f, 1f, 0f);
		Player.Step();
		Assert.Empty(Object.FindObjectsOfType(typeof(Baby)));

		s.truck.transform.position = new Vector3(21f, 2f, 0f);
		Player.Step();
		Player.Step();
		Assert.Single(born);
		// The first baby rides still in the truck at local (-6, 4, 0), with an audio index from 0
		// to 4 and the baby material matching the truck's skin index.
		Baby first = (Baby)born[0];
		Assert.Equal(s.truck.transform, first.transform.parent);
		Assert.Equal(new Vector3(-6f, 4f, 0f), first.transform.localPosition);
		Assert.True(first.isInCargo);
		Assert.Equal(Vector3.zero, first.rigidbody.velocity);
		Assert.InRange(first.audioIdx, 0, 4);
		Assert.Equal(s.launcher.babyMaterials[s.car.GetCarMatNum()], first.renderer.sharedMaterial);

		Player.Run(0.2f);
		// After 0.2 s the count reaches babiesPerLevel, and one extra baby exists, parked at 6000
		// on every axis.
		Assert.Equal(s.level.babiesPerLevel, born.Count);
		Baby[] babies = (Baby[])Object.FindObjectsOfType(typeof(Baby));
		Assert.Equal(s.level.babiesPerLevel + 1, babies.Length);
		Baby spare = System.Array.Find(babies, b => !born.Contains(b));
		Assert.Equal(new Vector3(6000f, 6000f, 6000f), spare.transform.position);
	}

	[Fact]
	public void J5_TheCargoListsFreezesAndReleasesImmigrants()
	{
		TruckScene s = TruckScene.Load();
		Immigrant a = s.immigrants[0], b = s.immigrants[1];
		Player.Run(0.5f);
		TruckScene.Enter(s.cargo, a);
		TruckScene.Enter(s.cargo, b);
		// Entering the cargo freezes an immigrant; leaving it at 0.5 s clears isInCargo and
		// records 0.5 as timeLeftCargo.
		Assert.Equal(RigidbodyConstraints.FreezeAll, a.rb.constraints);
		a.isInCargo = true;
		TruckScene.Exit(s.cargo, a);
		Assert.False(a.isInCargo);
		Assert.Equal(0.5f, a.timeLeftCargo, 3);

		b.rb.useGravity = false;
		b.isInCargo = true;
		// Toggling level editor mode on and off restores gravity and clears isInCargo, so the
		// later exit records no time.
		LevelEditorController.SetLevelEditorMode(true);
		LevelEditorController.SetLevelEditorMode(false);
		Assert.True(b.rb.useGravity);
		Assert.False(b.isInCargo);
		TruckScene.Exit(s.cargo, b);
		Assert.Equal(0f, b.timeLeftCargo);
	}

	[Fact]
	public void J6_AHitRaisesTheFlagAndFireworksAddToTheSavedPoints()
	{
		TruckScene s = TruckScene.Load();
		PlayerPrefs.SetInt(PrefKeys.playerPoints, 1000);
		Player.Step();
		s.truck.transform.position = new Vector3(200f, 50f, 0f);
		// The flag jumps to the hit height of 50, one firework spawns and 100 to 250 points are
		// added at once. After 30 s the total gain is 400 to 2250, in steps of 50.
		TruckScene.Enter(s.flag, s.truck.transform);
		Assert.Equal(50f, s.flag.flagT.position.y);
		Assert.Equal(1, s.flag.fireworkSpawner.transform.childCount);
		Assert.InRange(PlayerPrefs.GetInt(PrefKeys.playerPoints), 1100, 1250);
		Player.Run(30f);
		int points = PlayerPrefs.GetInt(PrefKeys.playerPoints) - 1000;
		Assert.InRange(points, 400, 2250);
		Assert.Equal(0, points % 50);
	}

	[Fact]
	public void J6_TheFlagNeverLowersKeepsItsFloorAndFiresOnlyHighAndNotAtTrigger8()
	{
		TruckScene s = TruckScene.Load();
		Player.Step();
		Level.min_flag_height = 60;
		try
		{
			// The flag only rises: a hit at 45 after one at 60 leaves it at 60. Points are
			// expected only for the hit at 90; the hit at 60 and the hit at 80 with h_trigger 8
			// award none.
			float[] hits = { 20f, 60f, 45f, 80f, 90f };
			float[] flagYs = { 34f, 60f, 60f, 80f, 90f };
			for(int i = 0; i < hits.Length; i++)
			{
				s.level.h_trigger = i == 3 ? 8f : 0f;
				s.truck.transform.position = new Vector3(200f, hits[i], 0f);
				TruckScene.Enter(s.flag, s.truck.transform);
				Assert.Equal(flagYs[i], s.flag.flagT.position.y, 3);
				Assert.Equal(i == 4, PlayerPrefs.GetInt(PrefKeys.playerPoints) > 0);
			}
		}
		finally
		{
			// This is a static, so it is reset even if an assert fails.
			Level.min_flag_height = 0;
		}
	}

	[Fact]
	public void J7_HeldContactShowsTheCarFlipMenu()
	{
		TruckScene s = TruckScene.Load();
		Collider ground = new GameObject("Ground").AddComponent<BoxCollider>();
		for(int i = 0; i < 105; i++)
		{
			// The menu is still hidden after 99 steps of held contact and is shown after 105.
			if(i == 99)
				Assert.False(s.gui.carFlipMenu.activeSelf);
			Player.Step();
			s.flip.SendMessage("OnTriggerStay", ground);
		}
		Assert.True(s.gui.carFlipMenu.activeSelf);
	}

	[Fact]
	public void J7_AnExitResetsTheFlipTimer()
	{
		TruckScene s = TruckScene.Load();
		Collider ground = new GameObject("Ground").AddComponent<BoxCollider>();
		for(int i = 0; i < 190; i++)
		{
			Player.Step();
			// The exit on step 95 restarts the count, and the 94 stays after it are too few to
			// show the menu.
			s.flip.SendMessage(i == 95 ? "OnTriggerExit" : "OnTriggerStay", ground);
		}
		Assert.False(s.gui.carFlipMenu.activeSelf);
	}

	[Fact]
	public void J8_TheCountdownBeepsShowsTheNumbersAndGoThenStartsTheTimer()
	{
		TruckScene s = TruckScene.Load();
		Player.Step();
		AudioSource beep = s.countdown.audio;
		List<string> seen = new List<string>();
		s.countdown.StartCountdown();
		for(int i = 0; i < 150; i++)
		{
			Transform shown = s.countdown.transform.GetChild(s.countdown.transform.childCount - 1);
			if(beep.playCount > seen.Count)
				seen.Add(Time.time.ToString("F2") + " " + beep.lastPlayed.name + " " + beep.lastPitch + " " + shown.name + " " + s.timer.running);
			Player.Step();
		}
		// Beeps come 0.76 s apart. beep1 plays at pitch 2, 3 and 4 while 3, 2 and 1 are shown,
		// then beep2 plays at pitch 1 with Go; the timer starts only at Go and has counted 0.72 s
		// by the end.
		Assert.Equal(new[] { "0.02 beep1 2 3(Clone) False", "0.78 beep1 3 2(Clone) False", "1.54 beep1 4 1(Clone) False", "2.30 beep2 1 Go(Clone) True" }, seen);
		Assert.Equal(0.72f, s.timer.seconds, 2);
	}

	[Fact]
	public void J9_TheHornPlaysAndJigglesAndTheSkinsChange()
	{
		TruckScene s = TruckScene.Load();
		Player.Step();
		// The horn plays the horn sound and jiggles the HUD horn, whose scale is back to one after
		// 0.2 s.
		s.car.PlayHorn();
		Assert.Equal(s.car.carHornSound, s.truck.audio.lastPlayed);
		Assert.NotEqual(Vector3.one, s.gui.hornT.localScale);
		Player.Run(0.2f);
		Assert.Equal(Vector3.one, s.gui.hornT.localScale);

		// Skin 1 has no rainbow trail; skin 3 turns it on with the colour (1, 0.7, 1).
		s.car.SetNextCarMat();
		Assert.Equal(1, s.car.GetCarMatNum());
		Assert.False(s.car.rainbowTrail.enabled);
		s.car.SetCarMat(3);
		Assert.Equal(s.skins[3], s.truck.renderer.sharedMaterial);
		Assert.True(s.car.rainbowTrail.enabled);
		Assert.Equal(new Color(1f, 0.7f, 1f), s.car.rainbowTrail.material.color);
	}

	[Fact]
	public void J9_TheHornWaitsTwoTenthsAndTheSkinsDoNotWrap()
	{
		TruckScene s = TruckScene.Load();
		Player.Step();
		s.car.PlayHorn();
		// A horn 0.1 s after the last one is ignored; one 0.22 s after it plays.
		Player.Run(0.1f);
		s.car.PlayHorn();
		Assert.Equal(1, s.truck.audio.playCount);
		Player.Run(0.12f);
		s.car.PlayHorn();
		Assert.Equal(2, s.truck.audio.playCount);

		s.car.SetCarMat(2);
		s.car.SetNextCarMat();
		Assert.True(s.car.rainbowTrail.enabled);
		// From skin 3 the next call keeps it at 3 rather than wrapping.
		s.car.SetNextCarMat();
		Assert.Equal(3, s.car.GetCarMatNum());
	}

	[Fact]
	public void J10_EndingTheGameRaisesGameEndEventAndEndGameEvent()
	{
		// A baby listens for GameEndEvent, the tutorial's end for EndGameEvent.
		TruckScene s = TruckScene.Load(t => {
			t.level.gameMode = GameMode.TutorialLevel_1;
			t.level.levelSubIndex = 2;
			new GameObject("UI").AddComponent<UI>();
			new GameObject("Cone").AddComponent<TrafficCone>();
			new GameObject("TutorialEnd").AddComponent<TutorialEndGameHandler>();
		});
		Baby b = ((GameObject)Object.Instantiate(s.launcher.babyPrefab)).GetComponent<Baby>();
		Player.Step();
		TruckScene.Hit(b, s.truck, Vector3.zero);
		// After the end, the camera follows the truck and the tutorial is saved as completed.
		s.game.EndGame();
		Assert.Equal(s.truck.transform, s.cam.target);
		Assert.Equal(1, PlayerPrefs.GetInt(PrefKeys.tutorialCompleted));
	}
}
