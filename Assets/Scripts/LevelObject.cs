// A level of the level list.
public class LevelObject
{
	public string name;
}
