// An item of the DLC store.
public class DLCItem
{
	public string name;
}
