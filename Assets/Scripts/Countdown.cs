/*
 * Runs the pre-level countdown. It shows each numbered prefab 0.75 s apart with a beep that rises
 * in pitch, then a Go prefab with a second beep. After that the level timer runs and the level is
 * marked as running.
 */
using UnityEngine;
using System.Collections;

public class Countdown : MonoBehaviour 
{
	public GameObject[] countdownNumberPrefabs;
	public GameObject goPrefab;

	public LevelTimer levelTimer;
	
	public AudioClip beep1;
	public AudioClip beep2;
	
	// Use this for initialization
	void Start () 
	{
	
	}

	public void StartCountdown()
	{
		StartCoroutine(DoCountdown());
	}
	
	IEnumerator DoCountdown()
	{
		for(int i = countdownNumberPrefabs.Length; i >= 1; --i)
		{
			GetComponent<AudioSource>().Stop();
			// Example with three prefabs: i runs 3, 2, 1 and shows prefabs 2, 1, 0 at pitch 2, 3,
			// 4, raised by 0, 0.6 and 1.2. Go then sits at 1.8.
			GetComponent<AudioSource>().pitch = (countdownNumberPrefabs.Length+2 - i); // treat beep1 as pitch 1
			GetComponent<AudioSource>().PlayOneShot(beep1);
			
			GameObject number = Instantiate(countdownNumberPrefabs[i-1], new Vector3(transform.position.x, (transform.position.y+((countdownNumberPrefabs.Length - i) * 0.6f)), transform.position.z), transform.rotation) as GameObject;
			number.transform.parent = transform;
			Destroy(number, 4f);
			
			yield return new WaitForSeconds(0.75f);
		}
		
		GameObject go = Instantiate(goPrefab, new Vector3(transform.position.x, (transform.position.y+((countdownNumberPrefabs.Length)*0.6f)), transform.position.z), transform.rotation) as GameObject;
		go.transform.parent = transform;
		Destroy(go, 4f);
		
		GetComponent<AudioSource>().Stop();
		GetComponent<AudioSource>().pitch = 1;
		GetComponent<AudioSource>().PlayOneShot(beep2);
		
		levelTimer.running = true;
		Level.CurrentLevel().gameRunning = true;
		
		yield return null;
	}
}
