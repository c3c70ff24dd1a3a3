/*
 * Sets the texture x offset to world x divided by tileLength, where ScaledLength sets tileLength
 * to 1.56 times its value. Example: a length of 10 at x 25 gives an offset of 2.5.
 */
using UnityEngine;

public class GroundTile : MonoBehaviour 
{
	public float tileLength; // in world units
	private Transform t;

	public float ScaledLength
	{
		set{
			tileLength = 1.56f * value;
		}
	}

	void Awake()
	{
		t = transform;
	}


	public void UV()
	{
		Vector2 uvOffset = new Vector2(t.position.x/tileLength, 0f);
		renderer.material.mainTextureOffset = uvOffset;

	}
}
