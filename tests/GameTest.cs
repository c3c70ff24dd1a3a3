using System;
using System.IO;
using System.Reflection;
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
		// As in a fresh program, the game's static events hold no handlers.
		foreach(Type type in typeof(GameController).Assembly.GetTypes())
			foreach(FieldInfo field in type.GetFields(BindingFlags.Static | BindingFlags.NonPublic | BindingFlags.Public))
				if(typeof(Delegate).IsAssignableFrom(field.FieldType) && !type.IsGenericTypeDefinition)
					field.SetValue(null, null);
	}

	public void Dispose()
	{
		Player.Reset();
	}
}
