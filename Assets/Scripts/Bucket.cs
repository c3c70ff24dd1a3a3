/// <summary>
/// Plain class with no members; LevelList.SetBuckets takes a list of them.
/// </summary>
public class Bucket
{
}
