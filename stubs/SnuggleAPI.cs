// Stand-in for the SnuggleAPI sign-in service: there is no account here, so a login fails
// unless a test sets acceptLogins.
public class SnuggleAPI
{
	public static bool acceptLogins;
	static SnuggleAPI instance = new SnuggleAPI();
	bool loggedIn;

	public static SnuggleAPI getInstance()
	{
		return instance;
	}

	public void init()
	{
	}

	public bool IsLoggedIn
	{
		get { return loggedIn; }
	}

	public void RequestLogin(System.Action onLoggedIn, System.Action onFailed)
	{
		loggedIn = acceptLogins;
		if (loggedIn)
		{
			onLoggedIn();
		}
		else
		{
			onFailed();
		}
	}
}
