using Snuggle;
using UnityEngine;

public class EveryplayBubble : MonoBehaviour
{
	public static EveryplayBubble singleton;
	
	public Renderer textRenderer;
	
	private void Awake()
	{	
    }
	
	//every time the main menu is shown, call this function
	public void CheckForBubble ()
    {
	}
}
