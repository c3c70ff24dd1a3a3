// The GUI of the Snuggle options.
public class SnuggleController : GUIController
{
}
