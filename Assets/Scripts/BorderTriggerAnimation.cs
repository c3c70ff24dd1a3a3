/*
 * Border piece that is shown only in level mode. On the first truck entry, when Level allows
 * border triggers, it shakes the camera, enables its animation and plays the fence or wood smash
 * clip at a random pitch from 0.7 to 1.3.
 */
using UnityEngine;

public class BorderTriggerAnimation : MonoBehaviour {

	public Animation anim;
	public AudioClip smashFenceClip;
	public AudioClip smashWoodClip;
	public bool fence = false;
	
	private bool played = false;

	// Use this for initialization
	void Start () 
	{
		renderer.enabled = GameController.level.levelModeOn;
		
		// ResetAnim runs once, 6 s after Start; if the trigger fires after that, the animation
		// stays enabled.
		Invoke("ResetAnim", 6f);
		LevelEditorController.LevelEditorModeEvent += HandleLevelEditorModeChanged;
	}

	private void HandleLevelEditorModeChanged (bool editModeEntered)
	{		
		renderer.enabled = GameController.level.levelModeOn;
	}
	
	void OnTriggerEnter(Collider acollider)
	{
		if(!played && acollider.tag == "Truck" && Level.shouldBorderTriggersFireForLevelEditor)
		{
			
			
			GameController.singleton.gameCamScript.shakeCamera = true;
			anim.enabled = true;
			played = true;

			if(fence)
			{
				if(smashFenceClip != null && GetComponent<AudioSource>() != null)
				{
					audio.pitch = Random.Range(0.7f, 1.3f);
					audio.PlayOneShot(smashFenceClip);
					audio.pitch = 1f;
				}
			}else
			{
				if(smashWoodClip != null && GetComponent<AudioSource>() != null)
				{
					audio.pitch = Random.Range(0.7f, 1.3f);
					audio.PlayOneShot(smashWoodClip);
					audio.pitch = 1f;
				}
			}
		}
	}

	void OnDestroy()
	{
		LevelEditorController.LevelEditorModeEvent -= HandleLevelEditorModeChanged;
	}
	
	void ResetAnim()
	{
		if(played)
		{
			foreach(AnimationState state in anim)
			{
				state.time = 0f;
				state.enabled = false;
			}
			anim.enabled = false;
		}
	}
}
