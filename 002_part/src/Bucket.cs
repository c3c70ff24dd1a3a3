public class Bucket
{
}
