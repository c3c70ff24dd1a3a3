// Stand-in for the ConvoX platform SDK: its game handler, Snuggle content off.
namespace ConvoX
{
	public class GameHandler
	{
		static GameHandler instance = new GameHandler();
		public bool snuggleEnabled;

		public static GameHandler GetInstance()
		{
			return instance;
		}
	}
}
