// Stand-in for the Facebook SDK's FB class: the game only asks whether the player is logged in to the
// social network, and here nobody is.
public static class FB
{
	public static bool IsLoggedIn
	{
		get { return false; }
	}
}
