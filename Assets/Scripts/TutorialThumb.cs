/*
 * Plays a thumb animation at regular or double speed, switches to double once the game is running,
 * then fades its material alpha out and destroys itself.
 */
using UnityEngine;
using System.Collections;

public class TutorialThumb : MonoBehaviour 
{
	public bool left = false;
	private bool disappearing = false;
	
	private Animation anim;
	
	public AnimationClip regularClip;
	public AnimationClip doubleClip;
	
	void Awake()
	{
		//Get regular speed speed.
		anim = GetComponent<Animation>();
		// The double clip is used from the start when the game is already running, when the
		// tutorial is done and this is the left thumb, or when the level is a replay.
		if(Level.CurrentLevel().gameRunning || 
            (PlayerPrefs.GetInt(PrefKeys.tutorialCompleted, 0) == 1 && left) ||
            (Level.CurrentLevel().levelEditorReplay))
		{
			anim.clip = doubleClip;	
		}
		else
		{
			anim.clip = regularClip;
		}
		anim.Play();
	}
	
	// Update is called once per frame
	void Update () 
	{
		//Switch between double and regular speed on gameRunning event.
        
		if( Level.CurrentLevel().gameRunning && !disappearing )
		{
			anim.clip = doubleClip;
			anim.Play();
			StartCoroutine(Disappear());
			// Set in the same frame as the coroutine starts, so Disappear starts only once.
			disappearing = true;
		}
	}
	
	IEnumerator Disappear()
	{
		yield return new WaitForSeconds(0.5f);
		
		// renderer.material gives this renderer its own material instance, so the fade does not
		// touch other objects using the same material.
		Material mat = renderer.material;
		float f = 1;
		// Eleven steps lower alpha from 1 by 0.1 each frame end; float rounding leaves the last
		// value near zero rather than exactly zero.
		for(int i = 0; i <= 10; ++i)
		{
			renderer.material.color = new Color (mat.color.r, mat.color.g, mat.color.b, f);
			f -= 0.1f;
			yield return new WaitForEndOfFrame();
		}
		
		Destroy(this.gameObject);
	}
}
