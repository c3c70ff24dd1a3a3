/*
 * Tag names are kept as string constants so callers share one spelling. Because they are const,
 * each value is compiled into the code that uses it.
 */
using UnityEngine;

public class Tags
{
	public const string groundTag = "ground";
	public const string decorationTag = "decoration";
	public const string obstacleTag = "obstacle";
	public const string specialTag = "special";
	public const string babyMarkerTag = "babyMarker";
	public const string frontTag = "front";
	public const string crustTag = "crust";
	public const string ceilingTag = "ceiling";
	public const string levelEditorNoSelect = "noSelect";
	public const string obstacleNoScaleTag = "obstacleNoScale";
}
