using UnityEngine;
using System.Collections.Generic;

public class CargoTrigger : MonoBehaviour 
{
	/// <summary>
	/// Immigrants inside the trigger; an exit is acted on only for those already listed here.
	/// </summary>
	List<Immigrant> inCargoImmigrants;
	
	// Use this for initialization
	void Awake () 
	{
		inCargoImmigrants = new List<Immigrant>();
	}
	void Start()
	{
		LevelEditorController.LevelEditorModeEvent += HandleLevelEditorModeChanged;
	}

	private void HandleLevelEditorModeChanged (bool editModeEntered)
	{
		// On leaving edit mode everyone held in the cargo is released to normal physics and the
		// list is emptied.
		if(!editModeEntered)
		{
			foreach(Immigrant immigrant in inCargoImmigrants)
			{
				immigrant.rb.useGravity = true;
				immigrant.isInCargo = false;
			}
			inCargoImmigrants.Clear();
		}
	}
	
	void OnDestroy()
	{
		LevelEditorController.LevelEditorModeEvent -= HandleLevelEditorModeChanged;
	}
	
	void OnTriggerExit(Collider col)
	{
		if(col.CompareTag("Immigrant"))
		{
			Immigrant immigrant = col.GetComponent<Immigrant>();
			// Objects tagged Immigrant without the component are ignored.
			if(!immigrant) return;

			if(inCargoImmigrants.Contains(immigrant))
			{
				inCargoImmigrants.Remove(immigrant);
			}else
			{
				// invoked when they fall on already dead people
				return;
			}

			// Records when the immigrant left, for code that reads timeLeftCargo.
			immigrant.timeLeftCargo = Time.time;

			immigrant.isInCargo = false;
		}
	}
	
	void OnTriggerEnter(Collider col)
	{
		if(col.CompareTag("Immigrant"))
		{
			Immigrant immigrant = col.GetComponent<Immigrant>();
			if(!immigrant) return;
			
			// Nothing stops a second Add on re-entry, so one immigrant can be listed twice.
			inCargoImmigrants.Add(immigrant);
			
			// toggle cargo physics
			immigrant.ToggleInCargoPhysics(true);
		}
	}
	
	private void ForceEnterCargo()
	{
		// Uses half of the extents, so the range is a quarter of the collider's full z size on
		// each side.
		float cargoZMin = -(collider.bounds.extents.z/2);
		float cargoZMax = collider.bounds.extents.z/2;
		
		Bounds bounds = collider.bounds;
		// Only the local copy changes; the collider's real bounds stay as they are.
		bounds.extents = new Vector3(1.5f, 3f, 1f); // width, height, thickness of the cargo area collider
		Vector3 cargoCenter = transform.position;
		
		// Looks only at the immigrant layer within 8.5 units of the cargo centre.
		Collider[] cols = Physics.OverlapSphere(cargoCenter, 8.5f, (1 << Layers.immigrantLayer));
		
		foreach(Collider _c in cols)
		{
			Immigrant immigrant = _c.GetComponent<Immigrant>();
			if(!immigrant) continue;
			
			if(inCargoImmigrants.Contains(immigrant))
			{
				continue;
				
			}else
			{
				float currentCargoZMin = cargoZMin * transform.localScale.z;
				float currentCargoZMax = cargoZMax * transform.localScale.z;
				
				// Pulls in immigrants behind the centre in x and inside the z range, lifting them
				// 0.5 so they do not sink.
				if(immigrant.t.position.x < cargoCenter.x && immigrant.t.localPosition.z > currentCargoZMin && immigrant.t.localPosition.z < currentCargoZMax){
					immigrant.t.position = new Vector3(cargoCenter.x, immigrant.t.position.y + 0.5f, immigrant.t.position.z);
					// The layer ends as the immigrant layer either way; the default layer is overwritten
					// two lines below.
					immigrant.gameObject.layer = Layers.defaultLayer;
					inCargoImmigrants.Add(immigrant);
					immigrant.gameObject.layer = Layers.immigrantLayer;
				}
				
				// move on to next collider
				continue;
			}			
		}
		
		
	}
}
