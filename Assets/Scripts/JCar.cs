/*
 * Drives a four-wheeled car through wheel colliders. HandleMotor turns the current gear ratio and
 * the throttle into motor torque for the wheels that match wheelDrive. ShiftUp and ShiftDown move
 * through the gears array, and ResetWheels snaps each wheel object back to its reference
 * transform. Awake fills in the transforms and types of the first two wheel entries.
 */
using UnityEngine;

public partial class JCar : MonoBehaviour {
    public JRecordRoute recordRoute;
    public class WheelData
    {
	    public Transform transform;
	    public GameObject go;
	    public WheelCollider col;
	    public float rotation;
	    public JWheelType wheeltype;
	    public bool floorcontact;
    }
    public float wheelDampValue = 1.0f;
    public bool carControlsAudioPitch = true;
    public Transform wheelFR;
    public Transform wheelBR;
    public AnimationCurve power1;
    public AnimationCurve power2;
    public AnimationCurve power3;
    public AnimationCurve power4;
    public AnimationCurve power5;
    public float suspensionDistance = 1f;
	public float springs = 45000f;
	public float dampers = 4000f;
	public float wheelRadius = 0.7f;

    // Dynamic vars
    public float torque = 5f;
    public float brakeTorque = 5000f;
    public float wheelWeight = 0f;

    // Wheels
    public JWheelType wheelDrive = JWheelType.Back;
    public float idleRPM = 110f;
    public float fwdStiffnessFront = 0.2f;
    public float fwdStiffnessBack = 0.2f;
    public float swyStiffnessFront = 2.5f;
    public float swyStiffnessBack = 2.5f;

    // Transmission
    public float[] gears = new float[9] { -2.86f, 0f, 2.5f, 2f, 1.6f, 1.25f, 1f, 0.8f, 0.6f};
    public float maxRPMIncrease = 5000f;
    public float maxRPMDecrease = 10000f;

    /// <summary>
    /// Index into gears: 0 is reverse (-2.86), 1 is neutral (0), and 2 is the first forward ratio
    /// (2.5).
    /// </summary>
    protected int currentGear = 2;

    protected AudioSource audioSource;
    public float enginePitchVelocityFactor = 0.008f;
    public float lowestEnginePitch = 0.85f;
    public float highestEnginePitch = 3.5f;
    public float highEnginePitchVariation = 0.3f;
    public float killEngineSoundTimeout = 0.15f;

    float totaldist;
    float rpmtodist;
    public float greatestWheelHitForce;

    public WheelData[] wheels = new WheelData[] {
    new WheelData() {  },
    new WheelData() {  },
	new WheelData() {  },
	new WheelData() {  } };

    public void ShiftUp()
    {
        // Shifting stops at the ends of gears and does not wrap.
        if (currentGear < gears.Length - 1)
            currentGear++;
    }

    public void ShiftDown()
    {
        if (currentGear > 0)
            currentGear--;
    }

    float motorRPM;
    float killEngine;
    int slowUpdate = 0;


    public void HandleMotor(float accel, bool brake)
    {
        // Do some calculations only every 4th frame of physics.
        if (slowUpdate == 0)
        {
            // RPM
            motorRPM = 500 * gears[currentGear];

            // killEngine 0 gives full force and 1 leaves 20%. Example: accel 1, torque 5 and gear
            // 2 give 1 × 5 × 2.5 = 12.5 at RPM 1250; in neutral both are 0.
            float force = Mathf.Lerp((accel * torque * gears[currentGear]), 0, killEngine * 0.8f);
    
			for (int i = 0; i < 4; i++) {

                setWheelData(wheels[i], force, accel);
			}
    
        }
        slowUpdate++;
        // slowUpdate cycles through 0 to 3, so torque is recomputed on one call in four and stays
        // on the colliders in between.
        if (slowUpdate > 3)
        {
            slowUpdate = 0;
        }
    }

	
    // Motor torque on the wheels that wheelDrive drives, none on the others.
    private void setWheelData(WheelData w, float force, float accel)
    {
        // A wheel is driven when its type and wheelDrive share a bit. With the default Back, the
        // entry typed Back gets the force and the Front entry gets 0.
        w.col.motorTorque = (wheelDrive & w.wheeltype) != 0 ? force : 0f;
    }

    public void ResetWheels()
    {
		// The body is kinematic while the wheel objects are moved, then released and woken.
		GetComponent<Rigidbody>().isKinematic = true;
		foreach (JCar.WheelData wheel in wheels) {
			wheel.go.transform.rotation = wheel.transform.rotation;
			wheel.go.transform.position = wheel.transform.position;
		}
		GetComponent<Rigidbody>().isKinematic = false;
		GetComponent<Rigidbody>().WakeUp();
    }

    private void Awake()
    {
		// Only entries 0 and 1 are set here; while the other two keep wheeltype 0, setWheelData
		// gives them no torque.
		wheels [0].transform = wheelFR;
		wheels [1].transform = wheelBR;
		wheels[0].wheeltype = JWheelType.Front;
		wheels[1].wheeltype = JWheelType.Back;
    }
}
