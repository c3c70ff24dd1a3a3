// Stand-in for the platform input SDK (GameStateManager, ControllerInputManager, SureController):
// it keeps the handlers registered with it; no platform events come here.
using System.Collections.Generic;

public class HandlerRegistry<T>
{
	public List<T> handlers = new List<T>();

	public void AddHandlers(bool inUse, T listener)
	{
		handlers.Add(listener);
	}

	public void RemoveHandlers(bool inUse, T listener)
	{
		handlers.Remove(listener);
	}
}

public class GameStateManager : HandlerRegistry<System.Action<bool>>
{
	static GameStateManager instance = new GameStateManager();

	public static GameStateManager GetInstance()
	{
		return instance;
	}
}

public class ControllerInputManager : HandlerRegistry<System.Action<string>>
{
	static ControllerInputManager instance = new ControllerInputManager();

	public static ControllerInputManager GetInstance()
	{
		return instance;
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
