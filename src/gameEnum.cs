// The older menu's PlayerPrefs keys. The *unlocked strings hold one '0'/'1' a item (9 items).
public class gameEnum {

	/// <summary>
	/// Each value is a PlayerPrefs key: changing a string makes the game read the default instead
	/// of what players already saved under the old name.
	/// </summary>
	public const string Score = "Score";
	/// <summary>
	/// No two keys may share a string, or their saved values would overwrite each other.
	/// </summary>
	public const string LevelsUnlocked = "LevelsUnlocked";
	public const string Earnedcash = "Earnedcash";
	public const string Bikesunlocked = "Bikesunlocked";
	public const string Helmetsunlocked = "Helmetsunlocked";
	public const string Packsunlocked = "Packsunlocked";
	public const string Jerseyunlocked = "Jerseyunlocked";
	public const string Trouserunlocked = "Trouserunlocked";
	public const string Likeus = "Likeus";
	public const string Share = "Share";
	public const string Download = "Download";
	public const string Booster = "Booster";
	public const string Pro = "Pro";
	public const string Super = "Super";
	public const string Mega = "Mega";
}
