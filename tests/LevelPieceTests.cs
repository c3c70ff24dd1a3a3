/*
 * Drives one level piece or builder per test in a small scene from Player.Load or TruckScene.Load.
 * Time moves forward with Player.Step and Player.Run, trigger entries are simulated with
 * TruckScene.Enter, and the tests then assert on positions, parents, sizes and counters. The
 * elevator tests share the lift and jump fields; Lifts refills them on each call, so each of those
 * tests calls Lifts before touching them. Piece, Maker and Bolliders are static helpers for the
 * box-collider tests: they make tagged bare colliders, make a creator with fixed sizes, and look
 * up the generated colliders.
 */
using UnityEngine;
using Xunit;

public class LevelPieceTests : GameTest
{
	/// <summary>
	/// Counts OnEnable calls on the light object, which is how J21 detects LightFlicker switching
	/// that object back on without reading LightFlicker itself.
	/// </summary>
	class Probe : MonoBehaviour
	{
		public int on;
		void OnEnable() { on++; }
	}

	Elevator lift;
	JumpPlatform jump;

	/// <summary>
	/// Builds an elevator and a jump platform whose moving part is their own transform, both with
	/// speed 10 and height delta 2. It steps one frame so the scene has run once before a test
	/// enters them.
	/// </summary>
	TruckScene Lifts()
	{
		TruckScene s = TruckScene.Load(t => {
			lift = new GameObject("Elevator").AddComponent<Elevator>();
			lift.elevator = lift.transform;
			jump = new GameObject("JumpPlatform").AddComponent<JumpPlatform>();
			jump.platform = jump.transform;
			lift.speed = jump.speed = 10f;
			lift.heightDelta = jump.heightDelta = 2f;
		});
		Player.Step();
		return s;
	}

	[Fact]
	public void J13_ElevatorAndJumpPlatformRiseHoldAndComeBack()
	{
		TruckScene s = Lifts();
		// The elevator is entered by the truck and the jump platform by an immigrant; the next
		// test swaps these pairings and expects neither piece to move.
		TruckScene.Enter(lift, s.truck.transform);
		TruckScene.Enter(jump, s.immigrants[0]);
		// The durations add up: at 0.3 s and at 1.8 s after the entries both pieces are expected
		// within 0.21 of the raised height 2, and at 2.8 s back within 0.21 of 0, so they rise,
		// hold and return.
		foreach(float t in new float[] { 0.3f, 1.5f, 1f })
		{
			Player.Run(t);
			float top = t == 1f ? 0f : 2f;
			Assert.InRange(lift.transform.position.z, top - 0.21f, top + 0.21f);
			Assert.InRange(jump.transform.position.z, top - 0.21f, top + 0.21f);
		}
	}

	[Fact]
	public void J13_OtherLayersAndEntriesWhileRaisedOrRisingDoNothing()
	{
		TruckScene s = Lifts();
		TruckScene.Enter(lift, s.immigrants[0]);
		TruckScene.Enter(jump, s.truck.transform);
		Player.Run(0.3f);
		// Both z values are expected to stay at 0, so neither piece reacts to the other piece's
		// kind of entry.
		Assert.Equal(0f, lift.transform.position.z + jump.transform.position.z);

		// Repeated entries 0.1 s and 0.3 s into the rise must not disturb the cycle, so 2.3 s
		// after the first entry both pieces are expected partway down, between 0.5 and 1.7.
		TruckScene.Enter(lift, s.truck.transform);
		TruckScene.Enter(jump, s.immigrants[0]);
		Player.Run(0.1f);
		TruckScene.Enter(lift, s.truck.transform);
		TruckScene.Enter(jump, s.immigrants[0]);
		Player.Run(0.2f);
		TruckScene.Enter(lift, s.truck.transform);
		Player.Run(2f);
		Assert.InRange(lift.transform.position.z, 0.5f, 1.7f);
		Assert.InRange(jump.transform.position.z, 0.5f, 1.7f);
		// An entry during the descent is expected not to send the elevator back up; half a second
		// later it is at or just under its start height.
		TruckScene.Enter(lift, s.truck.transform);
		Player.Run(0.5f);
		Assert.InRange(lift.transform.position.z, -0.21f, 0f);
	}

	[Fact]
	public void J14_PistonsAreBuiltAcrossTheLevelAndPump()
	{
		PistonBuilder b = null;
		Player.Load(() => {
			new GameObject("Level").AddComponent<Level>();
			// Two strips tagged ground: one at x 50 with x scale 100, and one at x 102.5 with x
			// scale 5. The builder is expected to lay its pistons across them.
			foreach(float x in new float[] { 50f, 102.5f })
			{
				GameObject g = new GameObject("Ground");
				g.tag = "ground";
				g.AddComponent<Renderer>();
				g.transform.position = new Vector3(x, 0f, 0f);
				g.transform.localScale = new Vector3(x < 100f ? 100f : 5f, 1f, 1f);
			}
			b = new GameObject("Pistons").AddComponent<PistonBuilder>();
			b.pistonToSpawn = Player.Prefab("Piston");
			// The Piston component sits on the prefab, so each spawned copy carries distance 1 and
			// speed 10.
			Piston p = b.pistonToSpawn.AddComponent<Piston>();
			p.distanceDownToMove = 1f;
			p.speed = 10f;
		});
		Player.Step();
		// There is one piston after the first frame and ten after 0.4 s more, so spawning is
		// spread over frames; the tenth is expected at local x 92.
		Assert.Equal(1, b.transform.childCount);
		Player.Run(0.4f);
		Assert.Equal(10, b.transform.childCount);
		Assert.Equal(92f, b.transform.GetChild(9).localPosition.x);

		Transform first = b.transform.GetChild(0);
		float low = 0f;
		int tops = 0;
		// Watches the first piston for 50 frames. Its lowest z should be about -1, matching
		// distanceDownToMove, and it should sit at its rest height of 0 on only 4 to 6 of those
		// frames.
		for(int f = 0; f < 50; f++)
		{
			Player.Step();
			low = Mathf.Min(low, first.position.z);
			tops += first.position.z > -1e-4f ? 1 : 0;
		}
		Assert.InRange(low, -1.21f, -0.99f);
		Assert.InRange(tops, 4, 6);
	}

	[Fact]
	public void J15_DropShipDropsItsCargoWithParachutes()
	{
		DropShip ship = null;
		GameObject[] crates = new GameObject[2];
		TruckScene s = TruckScene.Load(t => {
			ship = new GameObject("Ship").AddComponent<DropShip>();
			ship.parachutePrefab = Player.Prefab("Parachute");
			ship.parachutePrefab.AddComponent<BoxCollider>();
			for(int i = 0; i < 2; i++)
			{
				// Each crate starts parented to the ship with its collider off, set as a trigger
				// and kinematic, so it rides along until dropped.
				crates[i] = TruckScene.Body("Crate" + i, "Cargo", 0, ship.transform, Vector3.zero);
				crates[i].collider.enabled = false;
				crates[i].collider.isTrigger = crates[i].rigidbody.isKinematic = true;
			}
			ship.cargos = crates;
		});
		Player.Step();
		// Saved before the drop because the truck's drag is expected to change to 0.5 during the
		// drop and come back to this value afterwards.
		float drag = s.truck.rigidbody.drag;
		TruckScene.Enter(ship, crates[0].transform);
		// Crate 0 must still be aboard at 1.28 s and free by 1.38 s, and crate 1 leaves 0.1 s
		// later, so the cargo drops one crate at a time.
		Player.Run(1.28f);
		Assert.Equal(ship.transform, crates[0].transform.parent);
		Player.Run(0.1f);
		Assert.Null(crates[0].transform.parent);
		Assert.Equal(ship.transform, crates[1].transform.parent);
		Player.Run(0.1f);
		Assert.Null(crates[1].transform.parent);

		Rigidbody rb = crates[0].rigidbody;
		// A dropped crate becomes a solid, non-kinematic body with velocity (6, -0.8, 0), a spin
		// of 20 to 40 about x, and a parachute child placed 2.8 above it.
		Assert.True(crates[0].collider.enabled && !crates[0].collider.isTrigger && !rb.isKinematic);
		Assert.Equal(new Vector3(6f, -0.8f, 0f), rb.velocity);
		Assert.InRange(Mathf.Abs(rb.angularVelocity.x), 20f, 40f);
		Assert.Equal(0.5f, s.truck.rigidbody.drag);
		Transform chute = crates[0].transform.GetChild(0);
		Assert.Equal(new Vector3(0f, 2.8f, 0f), chute.localPosition);

		// Entering the ship with the parachute cancels only the vertical part of the crate's
		// velocity, keeping x at 6 and z at 2.
		rb.velocity = new Vector3(6f, -5f, 2f);
		TruckScene.Enter(ship, chute);
		Assert.Equal(new Vector3(6f, 0f, 2f), rb.velocity);
		Player.Run(2f);
		Assert.Equal(drag, s.truck.rigidbody.drag);
	}

	/// <summary>
	/// Makes a tagged object with a bare Collider at the given position, rotated by angle degrees
	/// about z; the tag decides whether the creator treats it as a platform or a ceiling.
	/// </summary>
	static GameObject Piece(string tag, Vector3 position, float angle)
	{
		GameObject go = new GameObject(tag);
		go.tag = tag;
		go.AddComponent<Collider>();
		go.transform.position = position;
		go.transform.localEulerAngles = new Vector3(0f, 0f, angle);
		return go;
	}

	/// <summary>
	/// Creator with expandValue 3 and boxThickness 2; the expected sizes in the J16 tests depend on
	/// these values, for example the depth of 2 on the platform's own box.
	/// </summary>
	static BoxColliderCreator Maker()
	{
		BoxColliderCreator maker = new GameObject("Maker").AddComponent<BoxColliderCreator>();
		maker.expandValue = 3f;
		maker.boxThickness = 2f;
		return maker;
	}

	/// <summary>
	/// Collects every BoxCollider whose object is named Bollider, which is how the J16 tests find
	/// the separate colliders the creator makes.
	/// </summary>
	static BoxCollider[] Bolliders()
	{
		return System.Array.FindAll((BoxCollider[])Object.FindObjectsOfType(typeof(BoxCollider)), c => c.name == "Bollider");
	}

	[Fact]
	public void J16_PlatformsGetExpandedBoxCollidersOnEveryPass()
	{
		GameObject flat = null, upright = null, cast = null;
		CenterPointCollider center = null;
		Player.Load(() => {
			flat = Piece("platform", new Vector3(10f, 0f, 0f), 0f);
			upright = Piece("platform", new Vector3(20f, 5f, 0f), 90f);
			cast = Piece("platform", Vector3.zero, 0f);
			// A platform under a parent named CastGroup is expected to be skipped by the creator.
			cast.transform.parent = new GameObject("CastGroup").transform;
			center = upright.AddComponent<CenterPointCollider>();
			center.extraSize = new Vector3(2f, 4f, 0f);
			center.size = new Vector3(3f, 3f, 0f);
			center.col = new GameObject("Center").AddComponent<BoxCollider>();
		});
		Maker().GenerateColliders();

		BoxCollider box = flat.GetComponent<BoxCollider>();
		// The flat platform gets its own enabled BoxCollider, and its bare Collider is switched
		// off.
		Assert.True(box.enabled && !flat.GetComponent<Collider>().enabled);
		Assert.Equal(new Vector3(3f, 1f, 2f), box.size);
		Assert.Equal(new Vector3(1.5f, 0f, 0f), box.center);
		Assert.Null(cast.GetComponent<BoxCollider>());
		// Two Bolliders are made for the two handled platforms, both solid and under a Box
		// Colliders object. The second has the upright platform's rotation and its x and y sizes
		// swapped.
		BoxCollider[] set = Bolliders();
		Assert.Equal(2, set.Length);
		Assert.All(set, c => Assert.True(c.transform.parent.name == "Box Colliders" && !c.isTrigger));
		Assert.Equal(new Vector3(3.5f, 1.5f, 2f), set[0].size);
		Assert.Equal(new Vector3(1.5f, 3.5f, 2f), set[1].size);
		Assert.Equal(upright.transform.rotation, set[1].transform.rotation);
		// The centre collider's size matches size plus extraSize in x and y, 3+2 and 3+4, with z
		// set to 1.
		Assert.Equal(new Vector3(5f, 7f, 1f), center.col.size);
		Assert.Equal(new Vector3(-1.5f, 2.5f, 0f), center.col.center);

		// A second pass through the singleton must reuse the platform's BoxCollider rather than
		// add another, and must leave its size and centre as they were.
		BoxColliderCreator.singleton.GenerateColliders();
		Assert.Equal(box, Assert.Single(flat.GetComponents<BoxCollider>()));
		Assert.Equal(new Vector3(3f, 1f, 2f), box.size);
		Assert.Equal(new Vector3(1.5f, 0f, 0f), box.center);
	}

	[Fact]
	public void J16_CeilingsReplacePlatformsAndAnOldSetIsDestroyed()
	{
		GameObject roof = null, flat = null;
		Player.Load(() => {
			flat = Piece("platform", Vector3.zero, 0f);
			roof = Piece("ceiling", new Vector3(5f, 8f, 0f), 0f);
			roof.transform.localScale = new Vector3(4f, 2f, 1f);
		});
		BoxColliderCreator maker = Maker();
		// With a ceiling present, only one Bollider is made, placed under Box Colliders Ceiling at
		// the roof's position, and the platform gets no BoxCollider.
		maker.GenerateColliders();
		BoxCollider bollider = Assert.Single(Bolliders());
		Assert.Null(flat.GetComponent<BoxCollider>());
		Assert.Equal("Box Colliders Ceiling", bollider.transform.parent.name);
		Assert.Equal(new Vector3(5f, 8f, 0f), bollider.transform.position);
		Assert.Equal(new Vector3(1.1f, 2.1f, 1.95f), bollider.size);
		Assert.True(roof.GetComponent<BoxCollider>().enabled && !roof.GetComponent<Collider>().enabled);
		// A second pass replaces the whole set. Unity destroys objects at the end of the frame, so
		// the step is needed before the old Bollider's parent reads as gone. The new Bollider has
		// the same size, and the roof still has one BoxCollider.
		maker.GenerateColliders();
		Player.Step();
		Assert.False(bollider.transform.parent);
		BoxCollider again = Assert.Single(Bolliders());
		Assert.NotEqual(bollider, again);
		Assert.Equal(bollider.size, again.size);
		Assert.Single(roof.GetComponents<BoxCollider>());
	}

	[Fact]
	public void J17_BorderTakesTheThemeAndSmashesOnce()
	{
		AudioClip fence = AudioClip.Create("fence", 4410, 1, 44100, false);
		BorderThemeManager border = null;
		BorderTriggerAnimation smash = null;
		TruckScene s = TruckScene.Load(t => {
			t.game.gameSettings.levelTheme = GameData.LevelTheme.Desert;
			border = new GameObject("Border").AddComponent<BorderThemeManager>();
			border.gameObject.AddComponent<Renderer>();
			border.forestMat = Player.Material("forest");
			border.desertMat = Player.Material("desert");
			smash = TruckScene.Body("BorderTrigger", "Untagged", 0, null, Vector3.zero).AddComponent<BorderTriggerAnimation>();
			smash.anim = smash.gameObject.AddComponent<Animation>();
			smash.anim.enabled = false;
			smash.anim.clip = new AnimationClip();
			smash.anim.Play();
			smash.fence = true;
			smash.smashFenceClip = fence;
		});
		// The border picks the material for the current theme. A copy instantiated after the theme
		// switches to forest has the forest material at once, without a frame step.
		Assert.Equal(border.desertMat, border.renderer.sharedMaterial);
		s.game.gameSettings.levelTheme = GameData.LevelTheme.Forest;
		Assert.Equal(border.forestMat, ((GameObject)Object.Instantiate(border.gameObject)).renderer.sharedMaterial);

		Player.Step();
		// Two entries in a row smash only once: the camera shakes, the animation is enabled, and
		// one fence sound plays at a pitch between 0.7 and 1.3, with the source's pitch back at 1
		// afterwards.
		TruckScene.Enter(smash, s.truck.transform);
		TruckScene.Enter(smash, s.truck.transform);
		Assert.True(s.cam.shakeCamera && smash.anim.enabled);
		Assert.Equal(fence, smash.audio.lastPlayed);
		Assert.Equal(1, smash.audio.playCount);
		Assert.InRange(smash.audio.lastPitch, 0.7f, 1.3f);
		Assert.Equal(1f, smash.audio.pitch);
		// The animation stays enabled and playing through 5.9 s and is off and stopped by 6.1 s.
		Player.Run(5.9f);
		Assert.True(smash.anim.enabled && smash.anim.isPlaying);
		Player.Run(0.2f);
		Assert.False(smash.anim.enabled || smash.anim.isPlaying);
	}

	[Fact]
	public void J18_BabyIndicatorAndHudBabyFollowTheBabyAndDlc()
	{
		GameData.showDLCcontent = true;
		Material snuggle = Player.Material("snuggle"), brony = Player.Material("brony");
		Camera hud = null;
		BabyHUDTextureChooser hudBaby = null;
		TruckScene s = TruckScene.Load(t => {
			hud = new GameObject("HUD Camera").AddComponent<Camera>();
			hud.tag = "HUDCamera";
			hud.orthographic = true;
			hud.transform.position = new Vector3(500f, 0f, 0f);
			BabyIndicator ind = new GameObject("Indicator").AddComponent<BabyIndicator>();
			ind.transform.position = new Vector3(10f, 2f, -30f);
			ind.babyIndicator = Player.Prefab("BabyIcon");
			ind.babyIndicator.tag = "babyMarker";
			ind.babyIndicator.AddComponent<Renderer>();
			ind.babyIndicator.transform.position = new Vector3(3f, 4f, 10f);
			hudBaby = new GameObject("HUD Baby").AddComponent<BabyHUDTextureChooser>();
			ind.indicatorSnuggle = hudBaby.snuggle = snuggle;
			ind.indicatorBrony = hudBaby.brony = brony;
			hudBaby.gameObject.AddComponent<Renderer>();
		});
		Player.Step();
		Immigrant baby = null;
		// The launcher's event hands over the baby that is born once the truck is moved to x 21.
		s.launcher.BabyBornEvent += b => baby = b;
		s.truck.transform.position = new Vector3(21f, 2f, 0f);
		Player.Run(0.2f);
		// Made kinematic so physics leaves the baby where it is placed for the indicator to read.
		baby.rigidbody.isKinematic = true;
		baby.transform.position = new Vector3(3f, 4f, 10f);
		Player.Step();
		GameObject icon = GameObject.FindWithTag("babyMarker");
		Camera main = Camera.main;
		Assert.Equal(snuggle, icon.renderer.sharedMaterial);
		Assert.True(icon.renderer.enabled);
		// The icon's position is the baby's viewport point from the main camera, mapped into the
		// HUD camera's world, and the icon is turned 90 degrees about z.
		Assert.Equal(hud.ViewportToWorldPoint(main.WorldToViewportPoint(new Vector3(3f, 4f, 10f))), icon.transform.position);
		Assert.Equal(Quaternion.Euler(0f, 0f, 90f), icon.transform.rotation);

		baby.transform.position = new Vector3(3f, 4f, -40f);
		Vector3 aside = hud.ViewportToWorldPoint(main.WorldToViewportPoint(baby.transform.position)) + new Vector3(-8f, 4f, 0f);
		// With the baby moved and dead, the icon is expected at its mapped point shifted by (-8,
		// 4, 0) and hidden.
		baby.alive = false;
		Player.Step();
		Assert.Equal(aside, icon.transform.position);
		Assert.False(icon.renderer.enabled);

		// The HUD baby shows the snuggle material while DLC content is on, and the brony material
		// after Refresh with it off.
		Assert.Equal(snuggle, hudBaby.renderer.sharedMaterial);
		GameData.showDLCcontent = false;
		hudBaby.Refresh();
		Assert.Equal(brony, hudBaby.renderer.sharedMaterial);
	}

	[Fact]
	public void J19_TruckShiftsDrivesAndResetsItsWheels()
	{
		JCar car = TruckScene.Load().jcar;
		// One upshift at full throttle drives wheel 1 with torque 10, while wheel 0 gets none.
		car.ShiftUp();
		car.HandleMotor(1f, false);
		Assert.Equal(10f, car.wheels[1].col.motorTorque);
		Assert.Equal(0f, car.wheels[0].col.motorTorque);

		JCar.WheelData wheel = car.wheels[2];
		wheel.go.transform.position = new Vector3(9f, 9f, 9f);
		// Putting the body to sleep first lets the test check that ResetWheels wakes it, besides
		// moving the wheel object back onto its wheel transform.
		car.rigidbody.Sleep();
		car.ResetWheels();
		Assert.Equal(wheel.transform.position, wheel.go.transform.position);
		Assert.False(car.rigidbody.IsSleeping() || car.rigidbody.isKinematic);
	}

	[Fact]
	public void J19_GearsStayInRangeAndTheMotorActsEveryFourthCall()
	{
		JCar car = TruckScene.Load().jcar;
		WheelCollider back = car.wheels[1].col;
		// Five downshifts are expected to reach reverse, giving -14.3 at full throttle.
		for(int i = 0; i < 5; i++)
			car.ShiftDown();
		car.HandleMotor(1f, false);
		Assert.Equal(-14.3f, back.motorTorque, 4);
		for(int i = 0; i < 12; i++)
			car.ShiftUp();
		// After twelve upshifts, calls two to four leave the reverse torque in place and the fifth
		// call sets 3. So only the first call and every fourth call after it apply the gear.
		for(int i = 0; i < 3; i++)
			car.HandleMotor(1f, false);
		Assert.Equal(-14.3f, back.motorTorque, 4);
		car.HandleMotor(1f, false);
		Assert.Equal(3f, back.motorTorque, 4);
	}

	[Fact]
	public void J21_SmallComponentsDoTheirPart()
	{
		RotateMe spin = null, body = null;
		Probe light = null;
		GameObject hidden = null, item = null, debris = null;
		DeleteItemOnTriggerEnter trap = null;
		GroundTile tile = null;
		Player.Load(() => {
			spin = new GameObject("Spin").AddComponent<RotateMe>();
			spin.gameObject.AddComponent<BoxCollider>();
			spin.y = true;
			body = new GameObject("SpinBody").AddComponent<RotateMe>();
			body.gameObject.AddComponent<Rigidbody>();
			body.doRigidbody = body.z = true;
			spin.speed = body.speed = 90f;
			light = new GameObject("Light").AddComponent<Probe>();
			light.gameObject.AddComponent<LightFlicker>();
			hidden = new GameObject("Hidden");
			hidden.AddComponent<DeactivateOnAwake>();
			trap = new GameObject("Trap").AddComponent<DeleteItemOnTriggerEnter>();
			trap.itemToDelete = item = new GameObject("Item");
			debris = new GameObject("Debris");
			debris.AddComponent<RemoveOnSlow>();
			tile = new GameObject("Tile").AddComponent<GroundTile>();
			tile.gameObject.AddComponent<Renderer>().sharedMaterial = Player.Material("ground");
			tile.transform.position = new Vector3(312f, 0f, 0f);
		});
		// DeactivateOnAwake has turned its object off by the time loading ends.
		Assert.False(hidden.activeSelf);
		tile.ScaledLength = 100f;
		// With ScaledLength 100 and the tile at x 312, the texture offset is expected to be 2.
		tile.UV();
		Assert.Equal(2f, tile.renderer.material.mainTextureOffset.x, 4);

		// The spinner enters the trap. After one second the item is gone, the debris still exists,
		// and each spinner has turned 90 degrees at speed 90: one by its transform about y, the
		// other by its rigidbody about z.
		TruckScene.Enter(trap, spin);
		Player.Run(1f);
		Assert.False(item);
		Assert.Equal(Quaternion.Euler(0f, 90f, 0f), spin.transform.rotation);
		Assert.Equal(Quaternion.Euler(0f, 0f, 90f), body.rigidbody.rotation);
		Assert.True(debris);
		// Retargeting the trap at the spinning body and entering again leaves the body alive, so
		// the trap deletes only once.
		trap.itemToDelete = body.gameObject;
		TruckScene.Enter(trap, spin);
		Player.Run(9f);
		// By 10 s the light object has been enabled once and the debris removed; within 0.1 s more
		// the light is enabled again.
		Assert.Equal(1, light.on);
		Assert.True(body);
		Assert.False(debris);
		Player.Run(0.1f);
		Assert.Equal(2, light.on);
	}

	[Fact]
	public void J22_DebugKeysMoveObjectsAndPresentMedals()
	{
		GameObject player = null;
		TruckScene s = TruckScene.Load(t => {
			new GameObject("Fixes").AddComponent<TestFixes>();
			player = new GameObject("Player");
			player.tag = "Player";
			new GameObject("BoxVsMesh").AddComponent<BoxVsMeshCollider>();
			MedalScale medals = new GameObject("Medals").AddComponent<MedalScale>();
			medals.medalPlanes = new GameObject[] { null, null, Player.Prefab("Medal") };
			medals.medalPlanes[2].tag = "special";
			medals.medalPlanes[2].transform.localScale = new Vector3(3f, 3f, 3f);
		});
		// All five keys are pressed before one frame, and PageUp again before a second. Only the
		// combined result is checked: the player and immigrants 0 and 2 have moved, and two
		// special medals show at scale 1 although the prefab is scaled 3.
		foreach(KeyCode key in new KeyCode[] { KeyCode.Backspace, KeyCode.Alpha6, KeyCode.Alpha7, KeyCode.Return, KeyCode.PageUp })
			Player.Press(key);
		Player.Step();
		Player.Press(KeyCode.PageUp);
		Player.Step();

		Assert.Equal(new Vector3(-400.1f, 26.9f, 0f), player.transform.position);
		Assert.Equal(41f, s.immigrants[0].transform.position.x);
		Assert.Equal(101f, s.immigrants[2].transform.position.x);
		GameObject[] shown = GameObject.FindGameObjectsWithTag("special");
		Assert.Equal(2, shown.Length);
		Assert.All(shown, m => Assert.Equal(Vector3.one, m.transform.localScale));
		Assert.Equal(new Vector3(2f, -4.7f, -2.15f), shown[0].transform.position);
		Assert.Equal(new Vector3(-3.5f, -1.9f, -2.15f), shown[1].transform.position);
	}
}
