/// <summary>
/// Every field except defaultLayer stays 0, the default layer, until assigned.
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
}
