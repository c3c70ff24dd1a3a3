/*
 * Runs one scripted sequence: reset, load, one step, then three seconds of countdown. The drive
 * loop takes the place of physics, moving the truck and Immigrant2 by velocity × 0.02 each
 * iteration and firing three one-time events as the truck's x passes 40, 60 and 70. It then sends
 * the truck into the flag trigger and runs fifteen more seconds, reporting everything through
 * Debug.Log.
 */
using UnityEngine;

// The start: plays Unity's part for a truck level through the engine stand-in. It builds the
// level, runs the countdown, drives the truck to the flag as physics would, and delivers the
// physics messages met on the way; the game's own scripts do the rest.
public static class Program
{
	public static void Main()
	{
		Player.Reset();
		TruckScene s = TruckScene.Load();
		Player.Step();

		Debug.Log("== Countdown");
		Debug.Log("level timer running: " + s.timer.running);
		s.countdown.StartCountdown();
		Player.Run(3f);
		Debug.Log("level timer running: " + s.timer.running + ", last beep " + s.countdown.audio.lastPlayed.name);

		Debug.Log("== Driving to the flag");
		Rigidbody rb = s.truck.rigidbody;
		// From x 0, each iteration adds 25 × 0.02 = 0.5, so these moves alone bring the truck to
		// the flag's x of 200 in 400 iterations.
		rb.velocity = new Vector3(25f, 0f, 0f);
		Debug.Log("Immigrant2 tumbles toward the truck; the others stand still (still for over 10 s, they die)");
		s.immigrants[2].rb.velocity = new Vector3(-1f, 0f, 0f);
		s.immigrants[2].rb.angularVelocity = new Vector3(0f, 0f, 1f);
		// Each flag lets its event fire only once, on the first iteration past its threshold.
		bool entered = false, left = false, hit = false;
		while(s.truck.transform.position.x < s.level.flag_root_position.x)
		{
			s.truck.transform.position += rb.velocity * 0.02f;
			s.immigrants[2].transform.position += s.immigrants[2].rb.velocity * 0.02f;
			float x = s.truck.transform.position.x;
			// Immigrant0 stands at x 40 and Immigrant1 at x 70, so the enter and hit thresholds
			// match where they wait.
			if(!entered && x > 40f)
			{
				entered = true;
				Debug.Log("Immigrant0 jumps into the cargo");
				TruckScene.Enter(s.cargo, s.immigrants[0]);
				Debug.Log("Immigrant0 constraints: " + s.immigrants[0].rb.constraints);
			}
			if(!left && x > 60f)
			{
				left = true;
				Debug.Log("Immigrant0 falls out of the cargo");
				TruckScene.Exit(s.cargo, s.immigrants[0]);
				Debug.Log("Immigrant0 in cargo: " + s.immigrants[0].isInCargo + ", left at " + s.immigrants[0].timeLeftCargo.ToString("F2"));
			}
			if(!hit && x > 70f)
			{
				hit = true;
				Debug.Log("The truck hits Immigrant1 at 25 m/s");
				// The truck's velocity is passed as the relative velocity because Immigrant1
				// itself is not moving.
				TruckScene.Hit(s.immigrants[1], s.truck, rb.velocity);
				Debug.Log("Immigrant1 alive: " + s.immigrants[1].alive + ", tag " + s.immigrants[1].tag + ", scream " + s.immigrants[1].audio.clip.name);
			}
			Player.Step();
		}
		Debug.Log("The truck reaches the flag at " + Time.time.ToString("F2") + " s");
		Debug.Log("== State at the flag");
		foreach(Baby b in Object.FindObjectsOfType(typeof(Baby)))
			Debug.Log(b.name + " at " + b.transform.position + (b.transform.parent ? " in the truck, local " + b.transform.localPosition : ", waiting"));
		foreach(Immigrant i in s.immigrants)
			Debug.Log(i.name + ": " + (i.alive ? "alive" : "dead") + ", tag " + i.tag + ", in cargo " + i.isInCargo);
		Debug.Log("flag height before: " + s.flag.flagT.position.y);
		// The flag gets OnTriggerEnter with the truck's collider; the next fifteen seconds let
		// that hit play out.
		TruckScene.Enter(s.flag, s.truck.transform);
		Player.Run(15f);

		Debug.Log("== State after the fireworks");
		Debug.Log("flag height: " + s.flag.flagT.position.y);
		Debug.Log("player points: " + PlayerPrefs.GetInt(PrefKeys.playerPoints));
		Debug.Log("level timer running: " + s.timer.running + ", " + s.timer.seconds.ToString("F1") + " s");
		Debug.Log("car flip menu shown: " + s.gui.carFlipMenu.activeSelf);
		Debug.Log("truck skin: " + s.truck.renderer.sharedMaterial.name);
	}
}
