using UnityEngine;

// The game camera: follows its target, turns smoothly to an angle (with slow motion if asked) and
// shakes when shakeCamera is set.
public class TruckCamera : MonoBehaviour
{
	public Transform target;
	public Transform defaultTarget;
	public bool showingTree;
	public bool shakeCamera;

	private Quaternion defaultRotation;
	private Vector3 turnFrom;
	private Vector3 turnTo;
	private float turnTime;
	// 1 when no turn runs.
	private float turnProgress = 1f;
	private Vector3 shakeOffset;
	private int shakeFrames;

	void Awake()
	{
		defaultRotation = transform.rotation;
	}

	void Update()
	{
		// Follows the target in x and y, keeping its own z.
		Vector3 pos = transform.position - shakeOffset;
		if(target)
			pos = new Vector3(target.position.x, target.position.y, pos.z);
		shakeOffset = Vector3.zero;
		if(shakeCamera)
		{
			shakeOffset = new Vector3(Random.Range(-0.3f, 0.3f), Random.Range(-0.3f, 0.3f), 0f);
			if(++shakeFrames >= 10)
			{
				shakeCamera = false;
				shakeFrames = 0;
			}
		}
		transform.position = pos + shakeOffset;

		if(turnProgress < 1f)
		{
			turnProgress = Mathf.Min(1f, turnProgress + Time.deltaTime / turnTime);
			transform.rotation = Quaternion.Lerp(Quaternion.Euler(turnFrom), Quaternion.Euler(turnTo), turnProgress);
		}
	}

	private void Turn(Vector3 from, Vector3 to, float time)
	{
		turnFrom = from;
		turnTo = to;
		turnTime = time;
		turnProgress = 0f;
	}

	// Sets up a turn of time seconds from the angle rotate (fromRotate) or from the current angle;
	// without slowmo the time scale goes back to 1.
	public void InitSmoothTruckCam(Vector3 rotate, float time, bool slowmo, bool fromRotate)
	{
		turnFrom = fromRotate ? rotate : transform.eulerAngles;
		turnTime = time;
		if(!slowmo)
			Time.timeScale = 1f;
	}

	// Starts the turn set up by InitSmoothTruckCam toward toAngle, slowing time to slowFactor.
	public void StartSmoothTruckCamWithSlowmo(Vector3 toAngle, float time, bool slowmo, float slowFactor)
	{
		if(slowmo)
			Time.timeScale = slowFactor;
		Turn(turnFrom, toAngle, time);
	}

	// Stops any turn, at the given angle.
	public void EndSmoothTruckCam(Vector3 angle)
	{
		turnProgress = 1f;
		transform.rotation = Quaternion.Euler(angle);
	}

	// Turns back to the given angle at normal speed.
	public void EndSmoothTruckCamWithSlowmo(Vector3 angle, float time)
	{
		Time.timeScale = 1f;
		Turn(transform.eulerAngles, angle, time);
	}

	// Puts the target, the angle and the time scale back.
	public void ResetCamSettings()
	{
		target = defaultTarget;
		turnProgress = 1f;
		transform.rotation = defaultRotation;
		Time.timeScale = 1f;
	}
}
