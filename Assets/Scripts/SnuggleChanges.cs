/*
 * Declares per-Platform overrides for materials, local positions and text strings, each in its own
 * serializable class, plus a platform restriction list and renderer flags.
 */
using UnityEngine;

public class SnuggleChanges : MonoBehaviour
{
	public Platform[] restrictPlatform;
	public bool rendererSwitchOn;
	public bool dontFlipRenderer;
	public bool showForPress;
	public SnuggleChanges.SnuggleMaterial[] snuggleMaterial;
	public SnuggleChanges.LocalPositionSnuggle[] localPositionSnuggle;
	public SnuggleChanges.TextMeshTextPerPlatformSnuggle[] textMeshTextPerPlatformSnuggle;

	[System.Serializable]
	public class SnuggleMaterial
	{
		public Platform platform;
		public Material mat;
	}

	[System.Serializable]
	public class LocalPositionSnuggle
	{
		/// <summary>
		/// Carries only a Platform and no position value of its own.
		/// </summary>
		public Platform platform;
	}

	[System.Serializable]
	public class TextMeshTextPerPlatformSnuggle
	{
		public Platform platform;
		public string text;
	}
}
