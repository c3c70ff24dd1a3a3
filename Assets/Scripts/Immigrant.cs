/*
 * Physics-driven immigrant that tracks whether it is alive and in cargo. It dies after more than
 * 10 s standing still or after a hard truck hit, and other fast hits shove it. Update checks
 * stillness every 0.2 s, and collisions go through HandleCollision, which Baby also calls. Die
 * notifies ImmigrantManager and raises the static NewImmigrantDiedEvent.
 */
using UnityEngine;

public class Immigrant : MonoBehaviour {
	
	public bool alive = true;
	public bool isInCargo = false;
	
	public int audioIdx = 0;
	public TrailRenderer rainbowTrail;
	public Transform t;

	public Rigidbody rb;

	private float timeAliveAndNotMoving;
	private float updateTime;
	private float lastUpdateTime;
	private float timeGap = 0.2f;

	private static float downwardStayForce = 0f;

	[HideInInspector]
	public float timeLeftCargo = 0f;
	private static float activeSpringForce;
	private static float activeSpringDampening;
	
	// Raised by Die for every immigrant that dies.
	public delegate void NewImmigrantDiedHandler(Immigrant immigrant);
	public static event NewImmigrantDiedHandler NewImmigrantDiedEvent;
	
	void Awake(){
		rb = GetComponent<Rigidbody>();
		t = transform;
	}
	
	protected virtual void Start(){
		// stop the sound for all immigrants in the scene
		if(audio)
		{
			audio.pitch = 1f;
			audio.Stop();
		}
		LevelEditorController.LevelEditorModeEvent += HandleLevelEditorModeChanged;
	}

	protected virtual void HandleLevelEditorModeChanged (bool editModeEntered)
	{		
	}

	void OnDestroy()
	{
		LevelEditorController.LevelEditorModeEvent -= HandleLevelEditorModeChanged;
	}
	
	void Update(){
		updateTime = Time.time;

		// The checks run at most once per timeGap (0.2 s), and the whole elapsed gap is added when
		// they do.
		if(updateTime - lastUpdateTime < timeGap)
		{
			return;
		}

		// Only low speed together with low spin counts as not moving.
		if(alive && (rb.velocity.sqrMagnitude < 0.05f && rb.angularVelocity.sqrMagnitude < 0.05f))
		{
			timeAliveAndNotMoving += updateTime - lastUpdateTime;
		}else
		{
			timeAliveAndNotMoving = 0f;
		}

		// A sleeping body gets the "immigrants" physic material and an awake one gets "immigrants
		// active"; both are loaded from Resources at each check.
		if(rb.IsSleeping()){
			collider.material = (PhysicMaterial)Resources.Load("Physics Materials/immigrants");
		}else{
			collider.material = (PhysicMaterial)Resources.Load("Physics Materials/immigrants active");
		}

		if(alive && (timeAliveAndNotMoving > 10f)){
			Die();
		}

		lastUpdateTime = updateTime;
	}

	private void OnCollisionEnter(Collision aCollision)
	{
		HandleCollision(aCollision);
	}

	protected void HandleCollision(Collision aCollision)
	{
		// Any collision, even one ignored below, resets the stillness timer.
		timeAliveAndNotMoving = 0f;

		if(isInCargo || !alive){
			return;
		}
		
		string parentTag = aCollision.transform.parent ? aCollision.transform.parent.tag : "NO_PARENT";
		if(aCollision.transform.CompareTag("Immigrant") || parentTag == "Immigrant") // never apply jostle forces to other immigrants
		{
			return;
		}

		// This is a squared speed: the other rigidbody's own velocity if it has one, otherwise the
		// relative velocity. 400 means 20 units/s and 220 about 14.8 units/s.
		float magnitude = aCollision.rigidbody ? aCollision.rigidbody.velocity.sqrMagnitude : aCollision.relativeVelocity.sqrMagnitude;
	
		if(aCollision.transform.CompareTag("Truck") && magnitude > 400f){
			
			CarUtil.singleton.PlayHorn();
			Die();
			return;
		}
		if(magnitude > 220 ){
			CarUtil.singleton.PlayHorn();
			if(aCollision.transform.CompareTag("Truck"))
			{
				// Example: a truck at 18 units/s gives 324, which is not fatal. The factor 0.4 -
				// 0.0018 = 0.3982 scales it to about 129, giving an impulse of about (774, 194,
				// 258).
				magnitude *= 0.4f - (0.0001f * aCollision.gameObject.rigidbody.velocity.magnitude);
			}else
			{
				magnitude *= 0.2f - (0.0001f * (aCollision.rigidbody ? aCollision.rigidbody.velocity.magnitude : 0f));
			}
			rigidbody.AddForce(new Vector3(6f, 1.5f, 2f) * magnitude, ForceMode.Impulse);
		}
		
	}

	private void OnCollisionStay(Collision aCollision)
	{
		// Apply active physics forces if immigrant is in the air
		if(!isInCargo && CargoHeightCheck.IsImmigrantOutOfCargo(this) && alive)
		{
			// The x acceleration is this object's local x minus the parent's local x, so a parent
			// is required. Example: 3 and 1 give 2.
			rb.AddForce((t.localPosition.x - transform.parent.localPosition.x), 0f, 0f, ForceMode.Acceleration);
		}
	}
	
	private void Die()
	{
		alive = false;

		// The manager is looked up on every death; without one, only the local state changes and
		// the static event fires.
		ImmigrantManager immigrantManager = FindObjectOfType(typeof(ImmigrantManager)) as ImmigrantManager;
		// ImmigrantDied runs before the retag below, so its Player check sees the original tag.
		if(immigrantManager != null)
			immigrantManager.ImmigrantDied(this);

		rb.constraints = RigidbodyConstraints.None;
		tag = "DeadImmigrant"; // change tag to reflect prevention of replays

		if(immigrantManager != null)
			immigrantManager.PlayRandomScreamClip(this);

		if(NewImmigrantDiedEvent != null)
			NewImmigrantDiedEvent(this);
	}

	public void ToggleInCargoPhysics(bool inCargo)
	{
		if(rb == null)
			rb = rigidbody;

		if(inCargo)
		{
			rb.constraints = RigidbodyConstraints.FreezeAll;
		}else
		{
			rb.constraints = RigidbodyConstraints.None;
		}
	}
	
}
