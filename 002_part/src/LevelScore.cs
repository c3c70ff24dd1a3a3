public class LevelScore
{
}
