// Stand-in for the SnuggleAPI sign-in service: there is no account here, so a login always fails.
public class SnuggleAPI
{
	static SnuggleAPI instance = new SnuggleAPI();

	public static SnuggleAPI getInstance()
	{
		return instance;
	}

	public void init()
	{
	}

	public bool IsLoggedIn
	{
		get { return false; }
	}

	public void RequestLogin(System.Action onLoggedIn, System.Action onFailed)
	{
		onFailed();
	}
}
