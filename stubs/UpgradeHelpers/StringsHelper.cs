// Stand-in for the migration helper library (UpgradeHelpers): only the members the program calls.
using Microsoft.VisualBasic;

namespace UpgradeHelpers.Helpers
{
	public static class StringsHelper
	{
		/// <summary>
		/// Visual Basic's Replace, except that an empty text gives an empty text, as the old Replace did.
		/// </summary>
		public static string Replace(string text, string find, string replacement, int start, int count, CompareMethod compare)
		{
			if (string.IsNullOrEmpty(text))
			{
				return string.Empty;
			}
			return Strings.Replace(text, find, replacement, start, count, compare);
		}
	}
}
