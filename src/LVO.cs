/// <summary>
/// One level of the levels server's list: its code (levelname), its author and how often it was
/// played. UserLevel_BM shows it and loads the level by its code.
/// </summary>
[System.Serializable]
public class LVO
{
	public string levelname = string.Empty;
	public string uname = string.Empty;
	public int played;
}
