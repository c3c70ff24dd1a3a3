using UnityEngine;

/// <summary>
/// The static constructor assigns each field but defaultLayer (0) from the project's layer settings.
/// </summary>
public class Layers
{
	public static int cargoTriggerLayer;
	public static int carLayer;
	public static int groundLayer;
	public static int ceilingLayer;
	public static int immigrantLayer;
	public static int noCollisionLayer;
	public static int obstacleLayer;
	public static int TNTLayer;
	public static int wheelLayer;
	public static int levelListLayer;
	public static int hudLayer;
	public static int fadePlaneLayer;
	public static int defaultLayer = 0;

	// Each layer by its name in the project's layer settings (ProjectSettings/TagManager.asset).
	static Layers()
	{
		cargoTriggerLayer = LayerMask.NameToLayer("CargoTrigger");
		carLayer = LayerMask.NameToLayer("Car");
		groundLayer = LayerMask.NameToLayer("Ground");
		ceilingLayer = LayerMask.NameToLayer("Ceiling");
		immigrantLayer = LayerMask.NameToLayer("Immigrant");
		noCollisionLayer = LayerMask.NameToLayer("NoCollision");
		obstacleLayer = LayerMask.NameToLayer("Obstacle");
		TNTLayer = LayerMask.NameToLayer("TNT");
		wheelLayer = LayerMask.NameToLayer("Wheel");
		levelListLayer = LayerMask.NameToLayer("LevelList");
		hudLayer = LayerMask.NameToLayer("HUD");
		fadePlaneLayer = LayerMask.NameToLayer("FadePlane");
	}
}
