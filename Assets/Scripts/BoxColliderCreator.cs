using UnityEngine;
using System.Collections.Generic;

public partial class BoxColliderCreator : MonoBehaviour 
{
	public float boxThickness;
	public float expandValue;
	private Level level;
	private Transform boxColliderContainer;
	private Transform boxColliderCeilingContainer;
	private List<BoxCollider> colliderList;
	private List<BoxCollider> ceilingColliderList;
	public static BoxColliderCreator singleton;
	
	private bool doCeiling;
	
	void Awake() 
	{
		singleton = this;
	}
	
	// Use this for initialization
	void Start () 
	{
#if UNITY_EDITOR
		// When entering level editor mode, recreate the box colliders.
		LevelEditor.instance.LevelEditorModeChangedHandler += HandleLevelEditorModeChanged;
#endif
	}
	
	void OnDestroy()
	{
#if UNITY_EDITOR
		LevelEditor.instance.LevelEditorModeChangedHandler -= HandleLevelEditorModeChanged;
#endif
	}

	void HandleLevelEditorModeChanged (bool editModeEntered)
	{
		if( editModeEntered )
		{
			GenerateColliders();
		}
		else
		{
			//Destroy box colliders.
			DestroyExistingColliders(true);
			DestroyExistingColliders(false);
		}
	}
	
	public void GenerateColliders()
	{
		CheckForCeiling();
		DestroyExistingColliders(doCeiling);
		GatherPositions(doCeiling);
		SortPositions(doCeiling);
		BuildBoxes(doCeiling);
		ExpandColliders(doCeiling);
	}
	
	private void CheckForCeiling()
	{
		doCeiling = false;
		GameObject[] listOfCeilings = GameObject.FindGameObjectsWithTag(GameTags.ceiling);
		
		if( listOfCeilings.Length > 0 )
		{
			doCeiling = true;
		}
	}
	
	void DestroyExistingColliders(bool doCeiling)
	{
		if( doCeiling )
		{
			if( boxColliderCeilingContainer )
			{
				Destroy(boxColliderCeilingContainer.gameObject);
			}
		}
		else //!doCeiling
		{
			if( boxColliderContainer )
			{
				Destroy(boxColliderContainer.gameObject);
			}
		}
	}
	
	void GatherPositions(bool doCeiling)
	{
		GameObject[] listOfPlatforms = null;
		GameObject[] listOfCeilings = null;
		
		if( doCeiling )
		{
			//Find all of the platforms.
			listOfCeilings = GameObject.FindGameObjectsWithTag(GameTags.ceiling);
			listOfCeilings = GroupingSystem.FilterOutCastGroup(listOfCeilings);
			
			boxColliderCeilingContainer = new GameObject ("Box Colliders Ceiling").transform;
			boxColliderCeilingContainer.position = new Vector3 (0, 0, 0);
			
			foreach (GameObject obj in listOfCeilings) 
			{	
				//Add the box colliders to the BOX COLLIDER CONTAINER; a later pass reuses the one added before.
				BoxCollider boxCollider = obj.GetComponent<BoxCollider>();
				if( boxCollider == null )
					boxCollider = (BoxCollider)obj.AddComponent(typeof(BoxCollider));
				boxCollider.size = new Vector3 (1f, 1f, boxThickness);
				boxCollider.center = new Vector3 (0.1f * boxCollider.transform.localScale.x, -0.1f * boxCollider.transform.localScale.y, 0) / 2;
				//Box collider is second in the list on the ceiling platform, since I add the invisible collider first.
				boxCollider.GetComponent<BoxCollider>().enabled = false;
				
				if( singleton.gameObject.GetComponent<BoxVsMeshCollider>() == null )
				{
					boxCollider.enabled = true;
					obj.GetComponent<Collider>().enabled = false;
				}
			}
			
			ceilingColliderList = new List<BoxCollider>();
			foreach (GameObject obj in listOfCeilings)
			{
				//Add the box colliders to the BOX COLLIDER CONTAINER.
				GameObject newPlat = new GameObject();
				newPlat.AddComponent<BoxCollider>();
				BoxCollider newPlatCollider = newPlat.GetComponent<BoxCollider>();
				
				//Box collider is second in the list on the ceiling platform, since I add the invisible collider first.
				BoxCollider collider = obj.GetComponent<BoxCollider>();
				ExpandCollider(collider);
				
				Vector3 scale = obj.transform.localScale;
				Vector3 scaleDiff = new Vector3 (collider.size.x/scale.x + 0.1f, collider.size.y/scale.y + 0.1f, boxThickness-0.05f);
				newPlatCollider.size = scaleDiff;
				newPlatCollider.center = new Vector3 (-0.5f-(0.05f/scale.x), -0.5f-(0.05f/scale.y), 0);
				newPlatCollider.name = "Bollider";
				
				newPlat.transform.position = new Vector3 (obj.transform.position.x, obj.transform.position.y, obj.transform.position.z);
				newPlat.transform.localScale = new Vector3 (scale.x, scale.y, 2);
				newPlat.transform.rotation = obj.transform.rotation;
				newPlat.transform.parent = boxColliderCeilingContainer;
				
				ceilingColliderList.Add(newPlatCollider);
				
				if( singleton.gameObject.GetComponent<BoxVsMeshCollider>() != null )
				{
					obj.GetComponent<BoxCollider>().enabled = false;
				}
			}
		}
		else //!doCeiling
		{
			//Find all of the platforms.
			listOfPlatforms = GameObject.FindGameObjectsWithTag(GameTags.platform);
			listOfPlatforms = GroupingSystem.FilterOutCastGroup(listOfPlatforms);
			
			boxColliderContainer = new GameObject ("Box Colliders").transform;
			boxColliderContainer.position = new Vector3 (0, 0, 0);
			
			foreach (GameObject obj in listOfPlatforms) 	
			{	
				//Add the box colliders to the BOX COLLIDER CONTAINER; a later pass reuses the one added before.
				BoxCollider boxCollider = obj.GetComponent<BoxCollider>();
				if( boxCollider == null )
					boxCollider = (BoxCollider)obj.AddComponent(typeof(BoxCollider));
				boxCollider.size = new Vector3 (1f, 1f, boxThickness);
				boxCollider.center = new Vector3 (-0.0f, 0.0f, 0) / 2;
				BoxCollider collider = boxCollider.GetComponent<BoxCollider>();
				collider.isTrigger = false;
				
				if( singleton.gameObject.GetComponent<BoxVsMeshCollider>() == null )
				{
					boxCollider.enabled = true;
					obj.GetComponent<Collider>().enabled = false;
				}
			}
			
			colliderList = new List<BoxCollider>();
			foreach (GameObject obj in listOfPlatforms)
			{
				//Add the box colliders to the BOX COLLIDER CONTAINER.
				GameObject newPlat = new GameObject();
				newPlat.AddComponent<BoxCollider>();
				BoxCollider newPlatCollider = newPlat.GetComponent<BoxCollider>();
				BoxCollider collider = obj.GetComponent<BoxCollider>();
				newPlatCollider.isTrigger = false;
				
				// Expand collider to include parts on faces.
				if( Mathf.Approximately(obj.transform.localEulerAngles.z, 0) )
				{
					collider.size = new Vector3 (expandValue, collider.size.y, collider.size.z);
					collider.center = new Vector3 (collider.center.x + expandValue / 2, collider.center.y, collider.center.z);
				}
				if( Mathf.Approximately(obj.transform.localEulerAngles.z, 90) )
				{
					collider.size = new Vector3 (collider.size.x, expandValue, collider.size.z);
					collider.center = new Vector3 (collider.center.x, collider.center.y - expandValue / 2, collider.center.z);
				}
				if( Mathf.Approximately(obj.transform.localEulerAngles.z, 180) )
				{
					collider.size = new Vector3 (expandValue, collider.size.y, collider.size.z);
					collider.center = new Vector3 (collider.center.x - expandValue / 2, collider.center.y, collider.center.z);
				}
				if( Mathf.Approximately(obj.transform.localEulerAngles.z, 270) )
				{
					collider.size = new Vector3 (collider.size.x, expandValue, collider.size.z);
					collider.center = new Vector3 (collider.center.x, collider.center.y + expandValue / 2, collider.center.z);
				}
				
				Vector3 scaleDiff = new Vector3 (collider.size.x + 0.5f, collider.size.y + 0.5f, boxThickness);
				newPlatCollider.size = scaleDiff;
				newPlatCollider.center = new Vector3 (-0.05f, 0.05f, 0);
				newPlatCollider.name = "Bollider";
				
				newPlat.transform.position = new Vector3 (obj.transform.position.x, obj.transform.position.y, obj.transform.position.z);
				newPlat.transform.localScale = new Vector3 (1, 1, 2);
				newPlat.transform.rotation = obj.transform.rotation;
				newPlat.transform.parent = boxColliderContainer;
				
				colliderList.Add(newPlatCollider);
				
				if( singleton.gameObject.GetComponent<BoxVsMeshCollider>() != null )
				{
					obj.GetComponent<BoxCollider>().enabled = false;
				}
				
				// If this platform, adjust to the centerpoint.
				CenterPointCollider centerPoint = obj.GetComponent<CenterPointCollider>();
				if( centerPoint )
				{
					Vector3 extraSize = centerPoint.extraSize;
					centerPoint.transform.localPosition = new Vector3 (extraSize.x/2+0.5f, -extraSize.y/2+0.5f, 0);
					centerPoint.col.center = new Vector3 (-0.5f-extraSize.x/2, 0.5f+extraSize.y/2, 0);
					centerPoint.col.size = new Vector3 (centerPoint.size.x+extraSize.x, centerPoint.size.y+extraSize.y, 1);
				}
			}
		}
	}
	
	void SortPositions(bool doCeiling)
	{
		//Sorting function for identifying groups:
		if( doCeiling )
		{
			//No need for these since Ceiling platforms do not have groups.
			return;
		}
		
		foreach (BoxCollider collider in colliderList) 
		{
			GameObject parentObj = collider.gameObject.transform.parent.gameObject;
			if( parentObj.layer == LayerMask.NameToLayer("NoCollision") )
			{
				continue;
			}
			
			// Change order of platfrom based on the center box collider of the same non empty object hierarchy
			//   adjascent to it's edges, corners is optional
			if( Mathf.Approximately(parentObj.transform.localEulerAngles.z, 90) )
			{
				colliderList.Add(colliderList[0]);
				colliderList.RemoveAt(0);
			}
			else if( Mathf.Approximately(parentObj.transform.localEulerAngles.z, 180) )
			{
				colliderList.Add(colliderList[0]);
				colliderList.RemoveAt(0);
				colliderList.Add(colliderList[0]);
				colliderList.RemoveAt(0);
			}
			else if( Mathf.Approximately(parentObj.transform.localEulerAngles.z, 270) )
			{
				colliderList.Add(colliderList[0]);
				colliderList.Add(colliderList[1]);
				colliderList.RemoveAt(0);
				colliderList.RemoveAt(0);
			}
		}
	}
	
	void BuildBoxes(bool doCeiling)
	{
		if( !doCeiling )
		{
			foreach (BoxCollider collider in colliderList) 
			{
				// In the even of some box colliders having a triggered hierarchy,
				//   change those box colliders to a trigger!
				if( collider.transform.parent.gameObject.layer == Layers.noCollisionLayer )
				{
					collider.isTrigger = true;
				}
			}
		}
	}
	
	// Grows the collider by expandValue in x and y.
	void ExpandCollider(BoxCollider collider)
	{
		collider.size = new Vector3(collider.size.x + expandValue, collider.size.y + expandValue, collider.size.z);
	}
	
	void ExpandColliders(bool doCeiling)
	{
		if( doCeiling )
		{
			return;
		}
		
		foreach (BoxCollider collider in colliderList) 
		{
			int layer = collider.transform.parent.gameObject.layer;
			if( layer == Layers.noCollisionLayer )
			{
				ExpandCollider(collider);
			}
		}
	}
}
