using Snuggle;
using UnityEngine;

public class CreateMesh:MonoBehaviour
{	
	//the flag to be placed after the world
	public GameObject flagPrefab;
	
	//rocks to be spawned
	public GameObject rockPrefab;

	public GameObject tilePrefab;

	public float yBottom;
	//keep track of last tile's height

	private float lastTileEndHeight;
	//keep track of last horizontal point

	private float lastHorizontalPoint;
	//keep track of how many tiles we've added

	private int numTiles;
	
	//how far away from the camera border should we add new bits
	public float camHorizontalTolerance;

	//the camera and transform befitting the world
	private Camera cam;
	private Transform camT;

	private void Start()
	{
    }

    private void AddTile()
    {
	}

    private void Update()
	{
	}

    private void SpawnRock (Vector3 pos)
    {
	}
}
