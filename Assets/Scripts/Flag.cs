using UnityEngine;

public class Flag : MonoBehaviour 
{
	public Transform flagT;
	public Renderer flagPoleRenderer;
	public FireworkSpawner fireworkSpawner;

	public Transform maxFlagHeightTransform;
	private float flagTop; // in world coordinate space
	private float flagBottom; // in world coordinate space

	void Awake()
	{
	}
	
	// Use this for initialization
	void Start () 
	{
		flagPoleRenderer.enabled = GameController.level.levelModeOn;
		CalculateFlagBounds();

		LevelEditorController.LevelEditorModeEvent += HandleLevelEditorModeChanged;
	}

	private void HandleLevelEditorModeChanged (bool editModeEntered)
	{		
		flagPoleRenderer.enabled = GameController.level.levelModeOn;
		CalculateFlagBounds();
	}

	void OnDestroy()
	{
		LevelEditorController.LevelEditorModeEvent -= HandleLevelEditorModeChanged;
	}

	private void CalculateFlagBounds()
	{
		if(flagT == null) return;

		// Bottom is taken at pole top plus half height, as the comment after this line notes.
		flagBottom = flagT.position.y + flagPoleRenderer.bounds.extents.y; // this isnt quite right. The difference mostly affects the player since the cartop is lower

		if(maxFlagHeightTransform != null)
		{
			flagTop = maxFlagHeightTransform.position.y;
		}else
		{
			// With no marker, top is 20 below the bottom value.
			flagTop = flagT.position.y + flagPoleRenderer.bounds.extents.y - 20f;
		}
	}
	
	void OnTriggerEnter(Collider aCollider)
	{
		// Needs an attached rigidbody; a collider without one throws here.
		float hitHeight = aCollider.attachedRigidbody.transform.position.y;
		
		RaiseFlag(hitHeight);
	}

    float flagHeightPerc = 0.7f;
	public void RaiseFlag(float hitHeight)
	{
        float adjFlagTop = flagTop - (flagBottom * (1f - flagHeightPerc));
        // New height is the hit height, but not below top minus 30% of bottom. E.g. top 50, bottom
        // 40 gives a floor of 38.
        float newY = Mathf.Max(hitHeight, adjFlagTop);
		// The flag never goes down.
		if(flagT.position.y >= newY)
		{
			return; // The flag is already at an equal or higher height
		}else
		{
			flagT.position = new Vector3(flagT.position.x, newY, flagT.position.z);
		}
		
		// Fireworks need an h_trigger other than 8 and a hit above the level minimum.
		if(GameController.level.h_trigger != 8f && (int)hitHeight > Level.min_flag_height)
			StartCoroutine(fireworkSpawner.SpawnFirework());
	}
}
