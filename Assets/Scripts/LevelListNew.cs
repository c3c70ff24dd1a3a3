using UnityEngine;
using System.Collections.Generic;

public class LevelListNew : LevelList
{
	[System.Serializable]
	public class LevelListNewSettings
	{
		//the orthographic size of the camera
		public float orthographicSize;
		
		//font types
		public Font normalFont;
		public Font boldFont;
		
		//font materials for the 3 types of fonts
		public Material normalBlackFontMaterial;
		public Material boldBlackFontMaterial;
		public Material boldWhiteFontMaterial;
		
		//text postion of bold and regular font
		public float normalTextPos;
		public float selectedTextPos;
		
		//the amount between each list item
		public float levelItemGap;
		public float bucketItemGap;
	}
	
	//a click duration threshold, every duration longer than this threshold is considered a drag
	private const float clickTimeThreshold = 0.5f;
	//a click scroll position threshold, scroll positions smaller than this are accepted as clicks
	private const float clickScrollPositionThreshold = 2f;
	
	//number of bucket items to be created at the start
	private const int initialBucketItemCount = 5;
	//number of level items to be created at the start
	private const int initialLevelItemCount = 42;
	//number of level separators to be created at the start
	private const int initialLevelSeparatorCount = 37;
	
	//this determines whether we've calculated the height params
	//before or not
	private bool heightParamsCalculated = false;
	
	//the initial hit collider
	private Collider initialCollider;
	//the initial hit time
	private float initialTime;
	//the initial scroll position, the scroll position when touch begins
	private float initialScrollPosition;
	
	//the last selected level item, used to deselect previously selected item
	private LevelItem lastSelectedLevelItem;
	
	//contains information about the height of the level list item group
	//how many real levels, how many items
	private float itemStartHeight;
	
	//contains information about the height of the visible area
	//(the items outside of this area won't be visible)
	private float viewportHeight;

	//this determines the maximum area we can see (the visible area)
	private float topCamHeight;
	private float bottomCamHeight;
	
	//rubber band related variables
	private float rubberbandDistance;
	private float rubberbandSpeed;
	private bool rubberbandReturning = false;
	
	//a scaling factor for the scrollwheel
	public float scrollWheelSpeedModifier;
	//a scaling factor for drag gesutre
	public float dragScrollSpeedModifier;
	
	//holds other list settings like font sizes, positions, etc.
	public LevelListNewSettings mySettings;
	//contains medal materials for levels
	public Material[] medalMaterials;
	
	//prefabs
	public GameObject levelItemPrefab;
	public GameObject bucketItemPrefab;
	public GameObject levelSeparatorPrefab;
	
	//empty gameobject that holds all level list items
	//all level items (level item, bucket item, separator)
	//are parented to this
	private Transform levelListItemsT;
	
	//if this is not true, CalculateViewportRectangle is called
	//every Update, if this is false however, it isn't called
	//after the first call to it.
	private bool viewportRectangleCalculated = false;
	
	//the collider and the TextMesh component of the bounds
	public Renderer boundsRenderer;
	//this resizes the viewport depending on the current background
	public BoundsResizer boundsResizer;
	
	//the camera that's used to display the level list items
	public Camera cam;
	//cam.transform
	public Transform camT;
	
	//the list of all bucket items both used, and unused(free, but in the pool)
	private List<BucketItem> bucketItems;
	//the last free bucket item in the pool
	private IEnumerable<BucketItem> freeBucketItemQuery;

	//the list of all level items both used, and unused(free, but in the pool)
	private List<LevelItem> levelItems;
	//the last free level item in the pool
	private IEnumerable<LevelItem> freeLevelItemQuery;

	//the list of all level separators both used, and unused(free, but in the pool)
	private List<GameObject> levelSeparators;
	//the last free level separator in the pool
	private IEnumerable<GameObject> freeLevelSeparatorQuery;
	
	//this'll be true when the gui is initialized
	//and the user should be able to make a call to
	//"ScrollToLevel"
	private bool trackInput = false;
	
	//the position of the lock icon
	private float lockIconPosX;
	//world.y + percentage * viewportHeight + offset
	private float lockIconPosYOffset;
	
	//faster to not call gameobject.transform, but store it once
	private Transform t;

	/// <summary>
	/// Write-only; setting it moves the item group on its local y axis and leaves x and z
	/// unchanged.
	/// </summary>
	public float ScrollPosition
	{
		set
		{
			SetScrollPosition(value);
		}
	}
	
	/// <summary>
	/// Only the y of levelListItemsT changes, so items scroll together while keeping their
	/// horizontal layout and depth.
	/// </summary>
	private void SetScrollPosition(float val)
	{	
		//set the scroll position of the LevelGroup
		levelListItemsT.localPosition = new Vector3(levelListItemsT.localPosition.x, val,
			levelListItemsT.localPosition.z);
	}
	
	public override bool Draw
	{
		set
		{
		}
	}
	
	public override float Darkness
	{
		set
		{
		}
	}
	
	public override float Alpha
	{
		set
		{
		}
	}
	
	private void Awake()
	{	
    }
	
    private void Start()
    {
    }
	
	private void OnDestroy()
	{
	}
	
	void SnuggleSwitchHandler()
	{
	}
	
	void CalculateViewportRectangle()
	{
	}
	
    private void Update()
	{
    }
	
	/// <summary>
	/// Selects without playing audio.
	/// </summary>
	private void SelectLevelItem(LevelItem levelItem, bool notifyLevelSelect)
	{
		SelectLevelItem(levelItem, notifyLevelSelect, false);
	}
	
	private void SelectLevelItem(LevelItem levelItem, bool notifyLevelSelect, bool playAudio)
	{
	}
	
	private void DeselectLevelItem()
	{
	}
	
	public override void ScrollToLevel(int bucketIdx, int levelIdx, bool selectLevel, bool playAudio)
	{
	}
	
	public override void ScrollToMoreLevels ()
	{
	}
	
	public override void ActivateInput()
	{
	}
	
	public override void RefreshLastMedalAchieved (int selectedBucketIdx, int selectedLevelIdx)
	{
	}
	
	private void SetLevelItemMedal(LevelItem levelItem)
	{
	}
	
	public override void ShowGUI()
	{
	}

    void OnGUI()
    {
	}
	
	public override void SetBuckets(List<Bucket> _buckets, bool smaller)
	{
	}
	
	public override void SnuggleChangeLevelNames ()
	{
	}
	
	void CalculateHeightParams()
	{
	}
	
	void SetFadeItemsColor(float color)
	{
	}
	
	void SetItemsAlpha(float alpha)
	{
	}
}
