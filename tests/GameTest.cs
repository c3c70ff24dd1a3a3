using System;
using System.IO;
using UnityEngine;
using Xunit;

// The engine stand-in keeps one scene, so the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Each test starts from an empty scene, fresh prefs and time.
public abstract class GameTest : IDisposable
{
	static GameTest()
	{
		Environment.SetEnvironmentVariable("UNITY_PERSISTENT_DATA_PATH", Path.Combine(Path.GetTempPath(), "game-tests-" + Environment.ProcessId));
	}

	protected GameTest()
	{
		Player.Reset();
		GameData.showDLCcontent = false;
	}

	public void Dispose()
	{
		Player.Reset();
	}
}
