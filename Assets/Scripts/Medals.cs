/// <summary>
/// Medal ranks saved as ints, so None (0) is what an unsaved level reads.
/// </summary>
public enum Medals
{
	None,
	Bronze,
	Silver,
	Gold
}
