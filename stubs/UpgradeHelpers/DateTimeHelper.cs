// Stand-in for the migration helper library (UpgradeHelpers): only the members the program calls.
using System;
using Microsoft.VisualBasic.CompilerServices;

namespace UpgradeHelpers.Helpers
{
	public static class DateTimeHelper
	{
		/// <summary>
		/// The date and time as Visual Basic writes them as text.
		/// </summary>
		public static string ToString(DateTime value)
		{
			return Conversions.ToString(value);
		}
	}
}
