/*
 * True for any Japanese UI culture, such as "ja" or "ja-JP".
 */
namespace GarleTra
{
	using System.Globalization;

	public static class Culture
	{
		public static bool IsJapanese
		{
			get
			{
				return CultureInfo.CurrentUICulture.TwoLetterISOLanguageName == "ja";
			}
		}
	}
}
