/*
 * Declares state for stepping through frames of a sheet on a material: frame counters, speed, grid
 * counts, loop and enable flags, and sections.
 */
using UnityEngine;

public class SheetSingleAnimation : MonoBehaviour
{
	private int currentAnimationFrame;
	private int previousAnimationFrame;
	public float animationSpeed;
	private float animationOffset;
	public int numFramesInRow;
	public int numFramesTotal;
	public bool isEnabled;
	private Material mat;
	public bool loopAnimation;
	private SheetSingleAnimation.Section currentSection;
	private SheetSingleAnimation.Section[] sections;
	private int sectionState;
	private int lastEnteredSectionStart;

	/// <summary>
	/// Start, end and repeat ints; as a struct, assigning it to currentSection copies it.
	/// </summary>
	public struct Section
	{
		public int sectionStart;
		public int sectionEnd;
		public int sectionRepeat;
	}
}
