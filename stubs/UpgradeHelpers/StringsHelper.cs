// Stand-in for the migration helper library (UpgradeHelpers): only the members the program calls.
using System.Globalization;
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

		/// <summary>
		/// The number the text holds, 0 when it holds none.
		/// </summary>
		public static double ToDoubleSafe(string text)
		{
			double value;
			return double.TryParse(text, NumberStyles.Any, CultureInfo.CurrentCulture, out value) ? value : 0;
		}
	}
}
