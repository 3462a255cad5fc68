// Stand-in for the ArabicSupport plug-in (shapes Arabic text for display): Fix returns the text as given.
// No package served here shapes Arabic text, and writing the shaping would outgrow its single caller
// (setLanguageText, when the language is Arabic).
namespace ArabicSupport
{
	public class ArabicFixer
	{
		public static string Fix(string str, bool showTashkeel, bool useHinduNumbers)
		{
			return str;
		}
	}
}
