// Stand-in for the platform input SDK (GameStateManager, ControllerInputManager, SureController):
// it keeps the handlers registered with it; no platform events come here.
using System.Collections.Generic;

public class GameStateManager
{
	static GameStateManager instance = new GameStateManager();
	public List<System.Action<bool>> handlers = new List<System.Action<bool>>();

	public static GameStateManager GetInstance()
	{
		return instance;
	}

	public void AddHandlers(bool inUse, System.Action<bool> listener)
	{
		handlers.Add(listener);
	}

	public void RemoveHandlers(bool inUse, System.Action<bool> listener)
	{
		handlers.Remove(listener);
	}
}

public class ControllerInputManager
{
	static ControllerInputManager instance = new ControllerInputManager();
	public List<System.Action<string>> handlers = new List<System.Action<string>>();

	public static ControllerInputManager GetInstance()
	{
		return instance;
	}

	public void AddHandlers(bool inUse, System.Action<string> listener)
	{
		handlers.Add(listener);
	}

	public void RemoveHandlers(bool inUse, System.Action<string> listener)
	{
		handlers.Remove(listener);
	}
}

public class SureController
{
	public static bool initialized;

	public static void InitializeComponent()
	{
		initialized = true;
	}
}
