/*
 * When something hits this object faster than a threshold speed, it spawns an explosion effect
 * with 3D sound at its own position, pushes every rigidbody within a radius away from that point,
 * then removes itself.
 */
using UnityEngine;
using System.Collections.Generic;

public class TNT : MonoBehaviour
{
    public GameObject explosionPrefab;
    public AudioClip tntSound;
    public float impactForExplosion = 2f;
    public float explosionForce = 1000f;
    public float explosionRadius = 10f;

    private Rigidbody rb;

    private void Awake()
    {
    }

    private void Start()
    {
    }

    private void HandleLevelEditorModeChanged(bool editModeEntered)
    {
    }

    private void OnDestroy()
    {
    }

    private void OnCollisionEnter(Collision col)
    {
        // relativeVelocity.magnitude is the closing speed of the two bodies; with the default
        // threshold of 2, a 1.5 m/s bump does nothing while a 3 m/s hit detonates.
        if (col.relativeVelocity.magnitude > impactForExplosion)
        {
            Explode(col.rigidbody, col.transform.position, col.transform.CompareTag("Immigrant"));
        }
    }

    private void Explode(Rigidbody otherRb, Vector3 contactPoint, bool isImmigrant)
    {
        GameObject explosionPfX = Instantiate(explosionPrefab, transform.position, explosionPrefab.transform.rotation);
        AudioSource explosionAudio = explosionPfX.AddComponent<AudioSource>();
        explosionAudio.clip = tntSound;
        // A spatialBlend of 1 makes the sound fully 3D, so it fades with distance out to 200
        // units.
        explosionAudio.spatialBlend = 1f;
        explosionAudio.maxDistance = 200f;
        explosionAudio.Play();

        Collider[] colliders = Physics.OverlapSphere(transform.position, explosionRadius);
        List<Rigidbody> rbs = new List<Rigidbody>();

        // Get all of the rigidbodies from the colliders
        foreach (Collider c in colliders)
        {
            if (c.attachedRigidbody)
            {
                // A body with several colliders would otherwise be listed, and pushed, once per
                // collider.
                if (!rbs.Contains(c.attachedRigidbody))
                {
                    rbs.Add(c.attachedRigidbody);
                }
            }
        }

        // Loop through each and add the "explosion force"
        for (int i = 0; i < rbs.Count; i++)
        {
            // Force is five times the field value and falls off over 0.8 of the search radius;
            // with the defaults that is 5000 over 8 units.
            rbs[i].AddExplosionForce(explosionForce * 5f, transform.position, explosionRadius * 0.8f);
        }
        // Destroying the TNT after the blast stops later collisions from setting it off again.
        Destroy(gameObject);
    }
}
