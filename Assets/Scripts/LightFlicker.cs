/*
 * Checks every ten seconds whether to flicker, switching the object off and back on within one
 * frame, which makes its components run OnDisable and then OnEnable.
 */
using UnityEngine;

public class LightFlicker : MonoBehaviour {
    int chance = 1;
    float timeBetweenFlickers = 10f;
    float startTime;
    // Use this for initialization
    void Start()
    {
        startTime = Time.time;
    }

    // Update is called once per frame
    void Update()
    {
        if( Time.time > startTime + timeBetweenFlickers )
        {
            // The int overload of Random.Range excludes its maximum, so with chance 1
            // Random.Range(0, 1) returns only 0 and each check flickers.
            if( Random.Range(0, chance) == 0 )
            {
                Flicker();
            }
            // The timer restarts after each check, whether or not it flickered.
            startTime = Time.time;
        }
    }

    void Flicker()
    {
        this.gameObject.SetActive(false);

        this.gameObject.SetActive(true);
    }
}
