using UnityEngine;

/// <summary>
/// Tool for comparing platform collider setups. BoxColliderCreator checks for this component on its
/// own object to choose which platform colliders stay enabled.
/// </summary>
public class BoxVsMeshCollider : MonoBehaviour 
{
    Rigidbody[] rigidbodies;
    public GameObject[] colliders;
    int colliderIdx = 0;
	// Use this for initialization
    
    void Awake()
    {
    }
	
    // Update is called once per frame
    // Launch spheres on ENTER key press.
    void Update () 
    {
        if( Input.GetKeyDown(KeyCode.Return) )
        {
            LaunchSpheres();
        }
    }

    /// <summary>
    /// Moves every object tagged "Immigrant" one unit right. The rigidbodies field ends up holding
    /// only the last sphere's rigidbodies.
    /// </summary>
    private void LaunchSpheres()
    {
        // Find all spheres.
        GameObject[] spheres = GameObject.FindGameObjectsWithTag("Immigrant");

        foreach (GameObject sphere in spheres)
        {
            // Find any rigidbody for a sphere.
            rigidbodies = sphere.GetComponents<Rigidbody>();

            // Set move dir for sphere.
            sphere.transform.position += Vector3.right;
        }
    }

    private void SwitchColliders()
    {
    }

    private void ResetRigidbodies()
    {
        foreach( Rigidbody rb in rigidbodies )
        {
            rb.velocity = Vector3.zero;
            rb.angularVelocity = Vector3.zero;
        }
    }

    void OnGUI()
    {
        if( GUILayout.Button("Switch Colliders") )
        {
            SwitchColliders();
        }
    }
}
