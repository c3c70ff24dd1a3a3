using System.Collections.Generic;
using UnityEngine;
using Xunit;

public class ImmigrantTests : GameTest
{
	/// <summary>
	/// Clones the launcher's baby prefab and lets one frame pass before the caller inspects the
	/// clone.
	/// </summary>
	static Baby Born(TruckScene s)
	{
		Baby b = ((GameObject)Object.Instantiate(s.launcher.babyPrefab)).GetComponent<Baby>();
		Player.Step();
		return b;
	}

	[Fact]
	public void J2_BabyTakesItsStyleZoomsOnItsFirstTruckHitAndResetsTheCamera()
	{
		TruckScene s = TruckScene.Load();
		Baby b = Born(s);
		Assert.Equal(GameDataUtils.GetBabyName(b.babyStyle), s.gui.bubbleText.text);
		Assert.StartsWith("baby", b.renderer.sharedMaterial.name);
		// A truck hit with zero relative velocity is enough: the camera follows the baby and time
		// slows to a tenth. Destroying the baby and stepping one frame gives the camera back to
		// the truck and time back to 1.
		TruckScene.Hit(b, s.truck, Vector3.zero);
		Assert.Equal(b.transform, s.cam.target);
		Assert.Equal(0.1f, Time.timeScale);
		Object.Destroy(b.gameObject);
		Player.Step();
		Assert.Equal(s.truck.transform, s.cam.target);
		Assert.Equal(1f, Time.timeScale);

		// With a second baby, ending the game restores the camera and timeScale without any frame
		// step.
		b = Born(s);
		TruckScene.Hit(b, s.truck, Vector3.zero);
		Assert.Equal(b.transform, s.cam.target);
		s.game.EndGame();
		Assert.Equal(s.truck.transform, s.cam.target);
		Assert.Equal(1f, Time.timeScale);
	}

	[Fact]
	public void J3_ImmigrantDiesOnAHardTruckHitOrWhenStillAndFollowsCargoAndSleep()
	{
		TruckScene s = TruckScene.Load();
		Immigrant a = s.immigrants[0], b = s.immigrants[1], c = s.immigrants[2];
		List<Immigrant> died = new List<Immigrant>();
		// Immigrant.NewImmigrantDiedEvent is static, so the handler is unhooked at the end of the
		// test.
		Immigrant.NewImmigrantDiedEvent += died.Add;
		Player.Run(1f);
		// At a truck speed of 21 along x the hit kills a. The tag changes, the horn plays on the
		// truck and scream0 plays on a.
		s.truck.rigidbody.velocity = new Vector3(21f, 0f, 0f);
		TruckScene.Hit(a, s.truck, Vector3.zero);
		Assert.False(a.alive);
		Assert.Equal("DeadImmigrant", a.tag);
		Assert.Equal(s.car.carHornSound, s.truck.audio.lastPlayed);
		Assert.Equal("scream0", a.audio.lastPlayed.name);
		Assert.Equal(new[] { a }, died);

		Player.Run(0.3f);
		s.truck.rigidbody.velocity = new Vector3(15f, 0f, 0f);
		// At speed 15 b survives, yet the truck's play count reaching 2 shows that the horn sounds
		// again.
		TruckScene.Hit(b, s.truck, Vector3.zero);
		Assert.True(b.alive);
		Assert.Equal(2, s.truck.audio.playCount);
		// The expected knock-back is 6 × 225 × (0.4 − 0.0015) = 6 × 225 × 0.3985 = 537.975,
		// compared to 3 decimals.
		Assert.Equal(6f * 225f * (0.4f - 0.0015f), b.rigidbody.velocity.x, 3);

		// Cargo physics freezes all constraints, and turning it off frees them again.
		c.ToggleInCargoPhysics(true);
		Assert.Equal(RigidbodyConstraints.FreezeAll, c.rb.constraints);
		c.ToggleInCargoPhysics(false);
		Assert.Equal(RigidbodyConstraints.None, c.rb.constraints);
		// Asleep for 0.3 s, the collider takes the "immigrants" material. Woken for 0.3 s, it
		// takes "immigrants active".
		c.rb.Sleep();
		Player.Run(0.3f);
		Assert.Equal("immigrants", c.collider.material.name);
		c.rb.WakeUp();
		Player.Run(0.3f);
		Assert.Equal("immigrants active", c.collider.material.name);

		// After a hit against the level, c is still alive at 9.8 s and dead by 10.3 s, so the
		// still-death comes between those two times.
		TruckScene.Hit(c, s.level.gameObject, Vector3.zero);
		Player.Run(9.8f);
		Assert.True(c.alive);
		Player.Run(0.5f);
		Assert.False(c.alive);
		Assert.Contains(c, died);
		Immigrant.NewImmigrantDiedEvent -= died.Add;
	}

	[Fact]
	public void J3_OtherHitsKnockBackOnlyOver220AndImmigrantsNeverJostle()
	{
		TruckScene s = TruckScene.Load();
		Immigrant b = s.immigrants[1], c = s.immigrants[2];
		Player.Step();
		GameObject wall = new GameObject("Wall");
		// Relative velocity 14.8 leaves b unmoved and 14.9 knocks it back. Their squares, 219.04
		// and 222.01, sit on either side of the 220 in the test name.
		TruckScene.Hit(b, wall, new Vector3(14.8f, 0f, 0f));
		Assert.Equal(Vector3.zero, b.rigidbody.velocity);
		TruckScene.Hit(b, wall, new Vector3(14.9f, 0f, 0f));
		Assert.True(b.rigidbody.velocity.x > 0f);

		// Hits from another immigrant do not kill c or move it. This holds for a direct hit and
		// for a hit through a child object parented to that immigrant, even at speed 30.
		GameObject arm = new GameObject("Arm");
		arm.transform.parent = b.transform;
		b.rigidbody.velocity = new Vector3(30f, 0f, 0f);
		TruckScene.Hit(c, b.gameObject, Vector3.zero);
		TruckScene.Hit(c, arm, new Vector3(30f, 0f, 0f));
		Assert.True(c.alive);
		Assert.Equal(Vector3.zero, c.rigidbody.velocity);
	}

	[Fact]
	public void J4_ManagerReportsDeathsAndCatchesScreamsAndDressesTheImmigrants()
	{
		Texture sheet = new Texture2D(1, 1);
		// The load callback puts a texture on the first immigrant material. Every immigrant then
		// shows ParentLumMat with that texture and a 0.2 × 0.23 tile.
		TruckScene s = TruckScene.Load(x => x.game.immigrantMats[0].mainTexture = sheet);
		ImmigrantManager m = s.manager;
		Immigrant a = s.immigrants[0], b = s.immigrants[1];
		foreach(Immigrant i in s.immigrants)
		{
			Assert.Equal("ParentLumMat", i.renderer.sharedMaterial.name);
			Assert.Equal(sheet, i.renderer.sharedMaterial.mainTexture);
			Assert.Equal(new Vector2(0.2f, 0.23f), i.renderer.sharedMaterial.mainTextureScale);
		}
		List<Immigrant> died = new List<Immigrant>(), caught = new List<Immigrant>();
		m.ImmigrantDiedEvent += died.Add;
		// The handler ignores the event's second argument and records every catch.
		m.ImmigrantCaughtEvent += (i, already) => caught.Add(i);
		Baby baby = Born(s);
		Player.Run(1f);
		m.ImmigrantCaught(a, false);
		Assert.Equal(new[] { a }, caught);
		Assert.Equal("TaggedImmigrant", a.tag);
		m.ImmigrantDied(b);
		Assert.Equal(new[] { b }, died);
		Assert.False(s.level.caughtImmigrantDiedInCrash);

		// The 0.9 s runs between screams keep each scream clear of the spacing checked in the next
		// test.
		m.PlayRandomScreamClip(b);
		Assert.Equal("scream1", b.audio.lastPlayed.name);
		Player.Run(0.9f);
		m.PlayRandomScreamClip(baby);
		Assert.StartsWith("babyScream", baby.audio.lastPlayed.name);
		Player.Run(0.9f);
		// The flag is static, so it is set back right after the call. While it is off, the scream
		// does not play.
		Level.shouldImmigrantScreamFireForLevelEditor = false;
		m.PlayRandomScreamClip(a);
		Level.shouldImmigrantScreamFireForLevelEditor = true;
		Assert.Equal(0, a.audio.playCount);
	}

	[Fact]
	public void J4_CaughtDeathSetsTheCrashFlagACatchIsKeptOnceAndScreamsAre08sApart()
	{
		TruckScene s = TruckScene.Load();
		ImmigrantManager m = s.manager;
		Immigrant a = s.immigrants[0], b = s.immigrants[1], c = s.immigrants[2];
		List<Immigrant> caughtDied = new List<Immigrant>();
		m.CaughtImmigrantDiedEvent += caughtDied.Add;
		// a is registered, caught and then dies, which sets the crash flag and raises
		// CaughtImmigrantDiedEvent.
		m.RegisterImmigrant(a);
		m.ImmigrantCaught(a, false);
		m.ImmigrantDied(a);
		Assert.True(s.level.caughtImmigrantDiedInCrash);
		m.ImmigrantCaught(b, false);
		m.ImmigrantCaught(b, true);
		// b is caught twice (the second time with true) and removed before it dies. Afterwards the
		// flag reads false and only a has been reported.
		m.RemoveImmigrant(b);
		m.ImmigrantDied(b);
		Assert.False(s.level.caughtImmigrantDiedInCrash);
		Assert.Equal(new[] { a }, caughtDied);

		// A scream 0.7 s after a's is dropped, and one 0.9 s after it plays, so the gap lies
		// between 0.7 and 0.9 s.
		Player.Run(1f);
		m.PlayRandomScreamClip(a);
		Player.Run(0.7f);
		m.PlayRandomScreamClip(b);
		Assert.Equal(new[] { 1, 0 }, new[] { a.audio.playCount, b.audio.playCount });
		Player.Run(0.2f);
		m.PlayRandomScreamClip(c);
		Assert.Equal(1, c.audio.playCount);
	}

	[Fact]
	public void J4_ScreamSequenceNeverRepeatsAcrossAReshuffle()
	{
		ElementSequence<int> seq = new ElementSequence<int>(new[] { 0, 1, 2 });
		int last = -1;
		// This runs 100 rounds of 3 draws over 3 elements. Each round must use every element once,
		// and no draw may equal the one before it, including across a reshuffle.
		for(int round = 0; round < 100; round++)
		{
			HashSet<int> seen = new HashSet<int>();
			for(int k = 0; k < 3; k++)
			{
				int next = seq.GetNext();
				Assert.NotEqual(last, next);
				Assert.True(seen.Add(next));
				last = next;
			}
		}
	}

	[Fact]
	public void J4_MainMenuTurnsTheCharactersEvery2_5Seconds()
	{
		TruckScene s = TruckScene.Load(x =>
		{
			x.manager.mainMenuImmigrants = true;
			x.game.immigrantMats = TruckScene.Mats("imm_00", 207);
		});
		Transform t = s.immigrants[0].transform;
		// At 3.4 s the character still faces +z. By 3.6 s it has turned partway, with z between
		// −0.95 and −0.5. It holds that turn through 6.0 s and has nearly reversed, below −0.99,
		// by 6.2 s.
		Player.Run(3.4f);
		Assert.Equal(1f, t.forward.z, 3);
		Player.Run(0.2f);
		float z = t.forward.z;
		Assert.InRange(z, -0.95f, -0.5f);
		Player.Run(2.4f);
		Assert.Equal(z, t.forward.z);
		Player.Run(0.2f);
		Assert.True(t.forward.z < -0.99f);
	}

	[Fact]
	public void J11_EditModeShowsPoleAndBordersParksBabiesRebuildsIndicatorAndReleasesCargo()
	{
		TruckScene s = TruckScene.Load(x =>
		{
			// The load callback builds a HUD camera, an Indicator prefab used by a BabyIndicator,
			// and a border with a renderer.
			GameObject hud = new GameObject("HUDCamera");
			hud.tag = "HUDCamera";
			hud.AddComponent<Camera>();
			GameObject indicator = Player.Prefab("Indicator");
			indicator.tag = "Indicator";
			indicator.AddComponent<Renderer>();
			new GameObject("BabyIndicator").AddComponent<BabyIndicator>().babyIndicator = indicator;
			new GameObject("Border").AddComponent<BorderTriggerAnimation>().gameObject.AddComponent<Renderer>();
		});
		Baby baby = Born(s);
		// A second baby is born and destroyed at once, so only the first baby is left to be
		// parked.
		Object.Destroy(Born(s).gameObject);
		Renderer border = ((BorderTriggerAnimation)Object.FindObjectOfType(typeof(BorderTriggerAnimation))).renderer;
		GameObject shown = GameObject.FindWithTag("Indicator");
		Assert.False(s.flag.flagPoleRenderer.enabled || border.enabled);

		// In edit mode the pole and border show, and the baby sits in cargo without gravity.
		// Exactly one Indicator remains, and it is a new object.
		LevelEditorController.SetLevelEditorMode(true);
		Player.Step();
		Assert.True(s.flag.flagPoleRenderer.enabled && border.enabled);
		Assert.False(baby.rb.useGravity);
		Assert.True(baby.isInCargo);
		Assert.Single(GameObject.FindGameObjectsWithTag("Indicator"));
		Assert.NotEqual(shown, GameObject.FindWithTag("Indicator"));
		shown = GameObject.FindWithTag("Indicator");

		// Leaving edit mode hides the pole and border again and builds the indicator anew once
		// more.
		LevelEditorController.SetLevelEditorMode(false);
		Player.Step();
		Assert.False(s.flag.flagPoleRenderer.enabled || border.enabled);
		Assert.NotEqual(shown, GameObject.FindWithTag("Indicator"));
	}

	[Fact]
	public void J12_SnuggleSwitchChangesTheBabyStyleAndTheScreams()
	{
		TruckScene s = TruckScene.Load();
		// Running for a second before each scream keeps the scream spacing from dropping it.
		// Switching the DLC flag swaps the bubble text, the baby material and the scream clip, and
		// switching it back restores them.
		Baby baby = Born(s);
		Immigrant a = s.immigrants[0];
		Player.Run(1f);
		GameData.SetShowDLCcontent(true);
		Assert.Equal(GameDataUtils.GetSnuggleCharacterName(baby.babyStyle), s.gui.bubbleText.text);
		Assert.StartsWith("snuggle", baby.renderer.sharedMaterial.name);
		s.manager.PlayRandomScreamClip(a);
		Assert.Equal("animalScream0", a.audio.lastPlayed.name);
		GameData.SetShowDLCcontent(false);
		Assert.Equal(GameDataUtils.GetBabyName(baby.babyStyle), s.gui.bubbleText.text);
		Assert.StartsWith("baby", baby.renderer.sharedMaterial.name);
		Player.Run(1f);
		s.manager.PlayRandomScreamClip(a);
		Assert.Equal("scream0", a.audio.lastPlayed.name);
	}

	/// <summary>
	/// Builds a TNT body at the origin with an Explosion prefab and a sound, plus a crate 4 units
	/// along x. This goes through Player.Load so the objects wake only after all are built.
	/// </summary>
	static TNT LoadTnt(out Rigidbody crate)
	{
		// A lambda cannot capture an out parameter, so the crate is handed out through this local.
		TNT tnt = null;
		Rigidbody near = null;
		Player.Load(() =>
		{
			tnt = TruckScene.Body("TNT", "Untagged", 0, null, Vector3.zero).AddComponent<TNT>();
			tnt.explosionPrefab = Player.Prefab("Explosion");
			tnt.explosionPrefab.tag = "Explosion";
			tnt.tntSound = AudioClip.Create("tnt", 4410, 1, 44100, false);
			near = TruckScene.Body("Crate", "Untagged", 0, null, new Vector3(4f, 0f, 0f)).rigidbody;
		});
		crate = near;
		return tnt;
	}

	[Fact]
	public void J20_HardHitExplodesTheTNTAndPushesTheBodiesAround()
	{
		Rigidbody crate;
		TNT tnt = LoadTnt(out crate);
		// The rock is 30 units away and is made after loading.
		Rigidbody rock = TruckScene.Body("Rock", "Untagged", 0, null, new Vector3(30f, 0f, 0f)).rigidbody;
		// A hit at 3 spawns the tagged explosion and plays the TNT sound on it. It pushes the
		// crate to 50 along x but leaves the far rock at rest.
		TruckScene.Hit(tnt, rock.gameObject, new Vector3(3f, 0f, 0f));
		AudioSource blast = GameObject.FindWithTag("Explosion").audio;
		Assert.Equal(tnt.tntSound, blast.lastPlayed);
		Assert.Equal(new Vector3(50f, 0f, 0f), crate.velocity);
		Assert.Equal(Vector3.zero, rock.velocity);
		// The TNT object is gone after one frame.
		Player.Step();
		Assert.False(tnt);
	}

	[Fact]
	public void J20_SoftHitDoesNotExplodeAndABodyWithTwoCollidersIsPushedOnce()
	{
		Rigidbody crate;
		TNT tnt = LoadTnt(out crate);
		// The crate gets an extra BoxCollider, which is used to check that it is pushed only once.
		crate.gameObject.AddComponent<BoxCollider>();
		TruckScene.Hit(tnt, crate.gameObject, new Vector3(2f, 0f, 0f));
		Player.Step();
		Assert.True(tnt);
		Assert.Null(GameObject.FindWithTag("Explosion"));
		// A hit at 2 does not explode the TNT, but 2.1 does. The crate ends at 50 along x despite
		// its extra collider.
		TruckScene.Hit(tnt, crate.gameObject, new Vector3(2.1f, 0f, 0f));
		Assert.Equal(new Vector3(50f, 0f, 0f), crate.velocity);
	}
}
