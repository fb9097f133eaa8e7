namespace UNWYYND
{
	/// <summary>
	/// The languages a player can pick. The names are compared with Localization.language, which
	/// also takes SystemLanguage names, so they are spelled as those are.
	/// </summary>
	public class localizedLanguages {

		public enum languages { English, Russian, Chinese, Japanese }
	}
}
