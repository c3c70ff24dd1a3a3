/*
 * A component that keeps an active material, an inactive material and a cached Renderer.
 * SetMaterial takes a flag for which state to show.
 */
using UnityEngine;

public class ToggleMaterials : MonoBehaviour
{
	public Material activeMaterial;
	public Material inactiveMaterial;
	private Renderer rend;
	
	private void Awake ()
	{
	}
	
	public void SetMaterial (bool _active)
	{
	}
}
