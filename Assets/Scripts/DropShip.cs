/*
 * Cargo drop ship. The first Cargo-tagged collider to enter its trigger starts Drop, which waits
 * 1.3 s and then releases each cargo in cargos 0.15 s apart. Cargo that enters later is released
 * at once. Releasing unparents the cargo, pushes and spins it, attaches a parachute and raises the
 * car's drag to 0.5 for 2 s. A parachute entering the trigger strips its cargo's vertical
 * velocity.
 */
using UnityEngine;
using System.Collections;

public class DropShip : MonoBehaviour 
{
	public bool dropped = false;
	
	public GameObject[] cargos;
	public GameObject parachutePrefab;

	private Rigidbody carRigidbody;
	
	private GameObject parachute;

	private Rigidbody rb;
	
	private float oldRigidbodyDrag;

	// Use this for initialization
	void Start () 
	{
		rb = GetComponent<Rigidbody>();
	}
	
	
	
	private void DropCargo(GameObject cargo)
	{
		BoxCollider bc = cargo.GetComponent<BoxCollider>();
		bc.enabled = true;

		carRigidbody = CarUtil.singleton.GetComponent<Rigidbody>();

		// Stores the car's drag so ResetRbDrag can restore it after 2 seconds; while a reset is
		// pending the drag stored by the earlier drop is kept.
		if(!IsInvoking("ResetRbDrag"))
		{
			oldRigidbodyDrag = carRigidbody.drag; // the drag from the car - take on it's drag settings
		}
		
		cargo.transform.parent = null;
		Rigidbody crb = cargo.GetComponent<Rigidbody>();
		crb.WakeUp();
		crb.AddForce(transform.rotation * new Vector3(300f, -40f, 0f));
		crb.isKinematic = false;
		float torque = 0.0f;
		// A random sign times 20 to 40 gives an impulse torque about x of plus or minus 20 to 40.
		float direction = Random.Range(0.0f, 1.0f) < 0.5f ? -1 : 1;
		torque = Random.Range(20f, 40f) * direction;
		crb.AddTorque(new Vector3(torque, 0f, 0f), ForceMode.Impulse);
		crb.drag = 0.2f;
		
		bc.isTrigger = false;
		
		parachute = Instantiate(parachutePrefab) as GameObject;
		// Instantiate appends "(Clone)" to the name, so copying the prefab name lets
		// OnTriggerEnter recognise this parachute by name.
		parachute.name = parachutePrefab.name;
		parachute.transform.position = new Vector3(0f, 8000f, 0f);
		parachute.transform.parent = cargo.transform;
		parachute.transform.rotation = cargo.transform.rotation;
		parachute.transform.localPosition = new Vector3(0f, 2.8f, 0f);
		
		// Example: with car drag 0.1, the first drop stores 0.1 and sets 0.5. A drop 0.15 s later
		// keeps 0.1 stored, and each reset, 2 s after its drop, writes 0.1 back.
		SetRbDrag(0.5f);
		
		Invoke("ResetRbDrag", 2f);
	}
	
	void OnTriggerEnter(Collider col)
	{
		if(col.name == parachutePrefab.name)
		{
			Vector3 inheritedVelocity = new Vector3(col.transform.parent.rigidbody.velocity.x, 0f, col.transform.parent.rigidbody.velocity.z);
			col.transform.parent.gameObject.rigidbody.velocity = inheritedVelocity;
			return;
		}
		if(col.CompareTag("Cargo"))
		{
			if(!dropped)
			{
				dropped = true;
				StartCoroutine(Drop());
			}else
			{
				DropCargo(col.gameObject);
			}
		}
	}
	
	private void SetRbDrag(float drag)
	{
		carRigidbody.drag = drag;
	}
	
	private void ResetRbDrag()
	{
		carRigidbody.drag = oldRigidbodyDrag;
	}
	
	IEnumerator Drop()
	{
		yield return new WaitForSeconds(1.3f);
		
		foreach(GameObject cargo in cargos)
		{
			DropCargo(cargo);
			yield return new WaitForSeconds(0.15f);
		}
		
		
	}
}
