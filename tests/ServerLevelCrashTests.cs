/*
 * Runs ServerLevelCrashTester against a local LevelServer serving a temporary folder, where
 * buckets.txt names buckets a and b and each bucket file lists its levels. The constructor writes
 * the files, points LevelEditor at the server and sets LevelBucket.Buckets to one locked bucket.
 * It keeps the old values in fields, and Dispose puts them back along with other statics before
 * deleting the folder.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Threading;
using UnityEngine;
using Xunit;

public class ServerLevelCrashTests : GameTest, IDisposable
{
	string served = Path.Combine(Path.GetTempPath(), "served-" + Guid.NewGuid());
	string oldUrl = LevelEditor.levelServerUrl;
	LevelBucket[] oldBuckets = LevelBucket.Buckets;
	LevelServer server;

	public ServerLevelCrashTests()
	{
		Directory.CreateDirectory(served);
		File.WriteAllText(Path.Combine(served, "buckets.txt"), "a\nb\n");
		File.WriteAllText(Path.Combine(served, "a.txt"), "a1\na2\n");
		File.WriteAllText(Path.Combine(served, "b.txt"), "b1\n");
		server = new LevelServer(served);
		LevelEditor.levelServerUrl = server.Url;
		LevelBucket.Buckets = new[] { new LevelBucket { levelStates = new[] { new LevelBucket.LevelState { levelID = "own", locked = true } } } };
		Player.Load(() =>
		{
			new GameObject("LevelEditor").AddComponent<LevelEditor>();
			new GameObject("Tester").AddComponent<ServerLevelCrashTester>();
		});
	}

	public new void Dispose()
	{
		base.Dispose();
		server.Dispose();
		Directory.Delete(served, true);
		LevelEditor.levelServerUrl = oldUrl;
		LevelBucket.Buckets = oldBuckets;
		LevelEditor.SaveDir.onlineMode = 0;
		LevelEditor.SaveDir.onlineLevelEditorPreviewsLoaded = false;
		Connectivity.connectToInternet = true;
	}

	// Steps frames (pressing Backspace on the given ones) until the lists have come twice; the levels played and the lists.
	(List<string>, List<LevelBucket[]>) Run(params int[] pressAt)
	{
		List<string> played = new List<string>();
		List<LevelBucket[]> fetched = new List<LevelBucket[]>();
		LevelBucket[] last = LevelBucket.Buckets;
		Level seen = null;
		// Stops after two new bucket lists or 3000 frames. Each change of the Level object records
		// one played level, and each new Buckets array records one fetched list.
		for(int i = 0; i < 3000 && fetched.Count < 2; i++)
		{
			if(Array.IndexOf(pressAt, i) >= 0)
				Player.Press(KeyCode.Backspace);
			Player.Step();
			Level level = (Level)UnityEngine.Object.FindObjectOfType(typeof(Level));
			if(level != seen)
				played.Add((seen = level).name);
			if(LevelBucket.Buckets != last)
				fetched.Add(last = LevelBucket.Buckets);
			// Waiting a millisecond per frame gives the server real time to answer.
			Thread.Sleep(1);
		}
		Player.Run(0.04f);
		return (played, fetched);
	}

	[Fact]
	public void J23_BackspacePlaysEveryServedLevelOnceFetchesTwiceAndClearsAfterTwoRuns()
	{
		var (played, fetched) = Run(0);
		Assert.Equal(new[] { "a1", "a2", "b1" }, played);
		Assert.Equal(2, fetched.Count);
		// Every bucket after the first in the first list is unlocked, and the second list has
		// three buckets.
		Assert.All(fetched[0][1..], b => Assert.All(b.levelStates, s => Assert.False(s.locked)));
		Assert.Equal(3, fetched[1].Length);

		string downloaded = Application.persistentDataPath + "/downloaded", cache = Application.persistentDataPath + "/cache";
		Directory.CreateDirectory(cache);
		File.WriteAllText(downloaded + "/old.txt", "");
		// When only bucket b is served, with two levels, a second run plays just those; one more
		// Backspace then removes the cache and downloaded folders.
		File.WriteAllText(Path.Combine(served, "buckets.txt"), "b\n");
		File.WriteAllText(Path.Combine(served, "b.txt"), "b1\nb2\n");
		Assert.Equal(new[] { "b1", "b2" }, Run(0).Item1);
		Assert.True(Directory.Exists(cache));
		Player.Press(KeyCode.Backspace);
		Player.Step();
		Assert.False(Directory.Exists(cache));
		Assert.False(Directory.Exists(downloaded));
	}

	[Fact]
	public void Backspace_DuringARunStartsNoSecondRun()
	{
		// Backspace pressed again on frame 5, mid-run, must not start a second run, so a further
		// Run sees no new levels and no new lists.
		var (played, fetched) = Run(0, 5);
		Assert.Equal(new[] { "a1", "a2", "b1" }, played);
		var (more, again) = Run();
		Assert.Empty(more);
		Assert.Empty(again);
	}
}
