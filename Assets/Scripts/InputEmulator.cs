public class InputEmulator
{
	// The touch device an editor run pretends to be.
	public enum OverrideTouchType
	{
		None,
		iPhone3,
		iPhone4
	}
}
