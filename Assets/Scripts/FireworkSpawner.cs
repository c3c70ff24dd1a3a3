/*
 * Coroutine that sets off 4 to 9 random explosions above the level's flag root. Each is parented
 * here, removed after 4.45 s, and adds 100 to 250 saved points in steps of 50.
 */
using UnityEngine;
using System.Collections;

public class FireworkSpawner : MonoBehaviour
{

	public GameObject[] explosions;
	
	public float range;
	
	public IEnumerator SpawnFirework()
	{
		float flagHeight = GameController.level.flag_root_position.y;
		
		// Reseeding uses the current second (0 to 59) and changes the shared Unity Random state
		// for all later calls.
		Random.seed = System.DateTime.Now.Second;
		
		int numBursts = Random.Range(4, 10);
		
		for(int i = 0; i < numBursts; i++){
			
			// The wait between bursts is 0.9 to 2.9 s.
			float randTime = (Random.Range(1f, 3f)) - 0.1f;
			
			GameObject explosion = Instantiate(explosions[Random.Range(0, explosions.Length)], new Vector3(transform.position.x + Random.Range(1f, range), flagHeight + 40f + (Random.Range(0, 100f)), transform.position.z + Random.Range(-3f, 3f)), transform.rotation) as GameObject;
			
			GameController.AddToPlayerPoints(Random.Range(2, 6) * 50);
			
			explosion.transform.parent = transform;
			
			Destroy(explosion, 4.45f);
			
			yield return new WaitForSeconds(randTime);
		}
		
	}

}
