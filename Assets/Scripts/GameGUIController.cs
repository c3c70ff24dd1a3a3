/*
 * Part of the in-game HUD controller. It holds the speech bubble, the caught-count text and
 * effects, the pause and car-flip menus, and a static singleton set in Awake. JiggleHorn briefly
 * rescales the HUD horn when CarUtil plays the horn.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public partial class GameGUIController : GUIController
{
	public GameObject bubbleGroup;
	public TextMesh bubbleText;
	public Animation bubbleAnimation;
	public TextMesh numCaughtImmigrantsText;
	private Animation numCaughtImmigrantsAnimation;
	private List<Renderer> immigrantCountFXRenderers;
	public GameObject immigrantCountFXPrefab;
	public int initialFXCount;
	public Material positiveCountMaterial;
	public Material negativeCountMaterial;
	private IEnumerable<Renderer> freeRendererQuery;
	public GameObject pauseMenu;
	public GameObject carFlipMenu;
	public float menuMoveTime;
	public GameObject bottomHUD;
	public Transform pauseParentT;

	public static GameGUIController singleton;
	// The HUD horn that JiggleHorn shakes.
	public Transform hornT;

	void Awake()
	{
		singleton = this;
	}

	// Jiggles the HUD horn over a few frames, then puts it back.
	public IEnumerator JiggleHorn()
	{
		Vector3 scale = hornT.localScale;
		for(int i = 0; i < 6; i++)
		{
			// Even steps scale by 1.2 and odd steps by 0.9, so a scale of 1 goes 1.2, 0.9, 1.2,
			// 0.9, 1.2, 0.9 and then back to 1.
			hornT.localScale = scale * (i % 2 == 0 ? 1.2f : 0.9f);
			yield return null;
		}
		hornT.localScale = scale;
	}
}
