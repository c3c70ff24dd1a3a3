using UnityEngine;

public class SupporterBadge : MonoBehaviour
{
	//the 3 level materials of the supporter
	//determines whether the user donated
	public Material bronzeMat, silverMat, goldMat;
	
	//a helper for knowing whether the crate should be shown
	private bool isIndieSupporter;
	private bool isSolidSupporter;
	private bool isHardcoreSupporter;
	
	private Renderer r;

	public static SupporterBadge singleton;
	
	private void Awake()
	{
    }
	
	private void OnDestroy()
	{	
	}

    private void Start ()
    {	
	}
	
	public void RefreshBadge()
	{ 
	}
	
	public void Show(bool show)
	{
	}
}
