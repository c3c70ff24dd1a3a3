using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using System.IO;

public class LevelEditor : MonoBehaviour
{
	public static LevelEditor instance;
	// The level server.
	public static string levelServerUrl = "http://localhost:8085/";

	public static class SaveDir
	{
		// 1 while the bucket lists are being downloaded.
		public static int onlineMode;
		public static bool onlineLevelEditorPreviewsLoaded;
	}

	void Awake()
	{
		instance = this;
	}

	// The iPhone 4 controls are never needed on a standalone build.
	public bool CheckNeedIPhone4Controls()
	{
		return false;
	}

	// Deletes the directory at path with all it holds, and a file at path, where present.
	public static void DeleteDirAndFile(string path)
	{
		if(Directory.Exists(path))
			Directory.Delete(path, true);
		if(File.Exists(path))
			File.Delete(path);
	}

	// Downloads the bucket lists from the level server into LevelBucket.Buckets, after bucket.
	public void LoadPreviews(LevelBucket bucket)
	{
		SaveDir.onlineMode = 1;
		SaveDir.onlineLevelEditorPreviewsLoaded = false;
		StartCoroutine(DownloadBuckets(bucket));
	}

	// buckets.txt holds one bucket name a line, and <name>.txt one level ID a line.
	IEnumerator DownloadBuckets(LevelBucket bucket)
	{
		WWW www = new WWW(levelServerUrl + "buckets.txt");
		yield return www;
		if(Failed(www))
			yield break;

		string dir = Application.persistentDataPath + "/downloaded/";
		Directory.CreateDirectory(dir);
		List<LevelBucket> buckets = new List<LevelBucket>();
		buckets.Add(bucket);
		foreach(string bucketName in Lines(www.text))
		{
			WWW list = new WWW(levelServerUrl + bucketName + ".txt");
			yield return list;
			if(Failed(list))
				yield break;
			File.WriteAllText(dir + bucketName + ".txt", list.text);

			string[] ids = Lines(list.text);
			LevelBucket served = new LevelBucket();
			served.levelStates = new LevelBucket.LevelState[ids.Length];
			for(int i = 0; i < ids.Length; i++)
				served.levelStates[i] = new LevelBucket.LevelState { levelID = ids[i], locked = true };
			buckets.Add(served);
		}
		LevelBucket.Buckets = buckets.ToArray();
		SaveDir.onlineLevelEditorPreviewsLoaded = true;
		SaveDir.onlineMode = 0;
	}

	// On an error: logs it, leaves online mode and says so.
	private static bool Failed(WWW www)
	{
		if(www.error == null)
			return false;
		Debug.Log("Level server: " + www.error);
		SaveDir.onlineMode = 0;
		return true;
	}

	private static string[] Lines(string text)
	{
		return text.Split(new char[] { '\r', '\n' }, System.StringSplitOptions.RemoveEmptyEntries);
	}
}
