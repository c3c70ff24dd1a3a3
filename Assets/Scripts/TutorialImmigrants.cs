/*
 * In sub-level 2 of tutorial level 1, the first immigrant death pauses the score timer, grows a
 * bubble from near zero to full size over one second and shows a press-space prompt; later deaths
 * do nothing.
 */
using UnityEngine;

public class TutorialImmigrants : MonoBehaviour 
{
	public bool triggeredImmigrantBubble = false;
	public GameObject bubble;
	public GameObject pressSpace;
	
	private TutorialBubble tb;
	// Use this for initialization
	void Start () 
	{
		// Subscribed in Start and removed in OnDestroy, so deaths that happen before Start go
		// unseen.
		Immigrant.NewImmigrantDiedEvent += ImmigrantDied;
	}
	
	void ImmigrantDied (Immigrant immigrant)
	{
		if( (Level.CurrentLevel().gameMode == GameMode.TutorialLevel_1 && Level.CurrentLevel().levelSubIndex == 2) && !triggeredImmigrantBubble )
		{
			SpawnBubble();
		}
	}
	
	void OnDestroy()
	{
		Immigrant.NewImmigrantDiedEvent -= ImmigrantDied;
	}

	void SpawnBubble()
	{
		ScoreBoard.singleton.pauseTime = true;
		// Setting the flag before spawning limits this to one bubble per component.
		triggeredImmigrantBubble = true;
		GameObject spawnedBubble = (GameObject)Instantiate(bubble, new Vector3(-3.5f, 1.8f, 0), Quaternion.identity);
		// Starts tiny so the ScaleTo below reads as the bubble growing open.
		spawnedBubble.transform.localScale = new Vector3 (0.01f, 0.01f, 1.0f);
		
		iTween.ScaleTo (spawnedBubble, iTween.Hash ("scale", new Vector3 (1.5f, 0.3f, 1), "time", 1));
		
		ShowPressSpace ();
	}
	
	void ShowPressSpace ()
	{
		Instantiate(pressSpace, new Vector3(0.16f, -2, -2.57f), Quaternion.identity);
	}
}
