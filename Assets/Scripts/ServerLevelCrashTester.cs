using UnityEngine;
using System.Collections;

public class ServerLevelCrashTester : MonoBehaviour 
{
	/// <summary>
	/// After this many completed runs, the next Backspace first deletes the downloaded and cache
	/// folders and resets the count.
	/// </summary>
	private int numRunsUntilClearSavedLevels = 2;
	private int numTimesRun = 0;
	
	private bool testRunning = false;
	
	void Awake()
	{
	}
	
	void OnLevelWasLoaded(int levelNum)
	{
		
	}
	
	void Update () 
	{
		//After this many loads through, we will clear the server level files.
		if(Input.GetKeyDown(KeyCode.Backspace))
		{
			if(numTimesRun >= numRunsUntilClearSavedLevels)
			{
				Debug.Log("clearing server levels at this node");
				
				LevelEditor.DeleteDirAndFile(Application.persistentDataPath + "/downloaded");
				LevelEditor.DeleteDirAndFile(Application.persistentDataPath + "/cache");
				
				numTimesRun = 0;
			}
			
			// Also bound to Backspace in TestFixes, so both respond if both are in the scene.
			StartCoroutine(RunServerLevelDownload());
		}
	}
	
	IEnumerator RunServerLevelDownload() 
	{
		// testRunning stops a second press from starting an overlapping run.
		if(!testRunning)
		{
			VectorLine.ClearReallocations();
			yield return null;
			
			testRunning = true;
			Connectivity.connectToInternet = false;
			
			//Load level bucket from the server.
			LevelEditor.instance.LoadPreviews(LevelBucket.Buckets[0]);
			// Waits until previews report loaded or onlineMode leaves 1. The flag is then forced
			// true in either case.
			while(LevelEditor.SaveDir.onlineMode == 1)
			{
				yield return null;
				if(LevelEditor.SaveDir.onlineLevelEditorPreviewsLoaded)
				{
					break;
				}
			}
			
			LevelEditor.SaveDir.onlineLevelEditorPreviewsLoaded = true;
			
			for(int i = 0; i < LevelBucket.Buckets.Length; ++i)
			{
				// Restores cleared counts from the saved prefs "bucketLevelsCleared" plus the
				// bucket index.
				LevelBucket.Buckets[i].levelsCleared = PlayerPrefs.GetInt("bucketLevelsCleared" + i);
			}
			
			//Run through all buckets, and play each level briefly.
			for(int k = 1; k < LevelBucket.Buckets.Length; k++)
			{
				LevelBucket currentBucket = LevelBucket.Buckets[k];
				
				for(int i = 0; i < currentBucket.levelStates.Length; i++)
				{
					currentBucket.levelStates[i].locked = false;
				}
				
				//This loop will iterate through all levels for this bucket, playing them a short time and then closing.
				for (int j = 0; j < currentBucket.levelStates.Length; j++) 
				{
					ExamplePlayLevel playLevel = new ExamplePlayLevel ();
					playLevel.levelFileName = currentBucket.levelStates[j].levelID;
					playLevel.playForThisLong = 0.01f;
					yield return StartCoroutine (playLevel.Run ( () => {}, () => {} ));
				}
			}
			
			// Cleared so the second wait below waits for a fresh load, not the earlier one.
			LevelEditor.SaveDir.onlineLevelEditorPreviewsLoaded = false;
			
			//After iterating through, re-download the buckets from the server.
			LevelEditor.instance.LoadPreviews(LevelBucket.Buckets[0]);
			while(LevelEditor.SaveDir.onlineMode == 1)
			{
				yield return null;
				if(LevelEditor.SaveDir.onlineLevelEditorPreviewsLoaded)
				{
					break;
				}
			}
			
			for(int i = 1; i < LevelBucket.Buckets.Length; ++i)
			{
				Debug.Log(LevelBucket.Buckets[i].levelStates.Length);
			}
			
			testRunning = false;
			numTimesRun++;
			
			Debug.Log("<color=yellow>Finished server level test! #" + numTimesRun + "</color>");
			
			// Cleared again one frame later as well.
			VectorLine.ClearReallocations();
			yield return null;
			VectorLine.ClearReallocations();
		}
	}
}
