// Stand-in for the migration helper library (UpgradeHelpers): only the members the program calls.
using System.Diagnostics;

namespace UpgradeHelpers.Helpers
{
	public static class NotUpgradedHelper
	{
		/// <summary>
		/// Reports, through the trace listeners, that an element of the old program was not migrated.
		/// </summary>
		public static void NotifyNotUpgradedElement(string element, params object[] args)
		{
			Trace.TraceWarning("Not upgraded: " + element);
		}
	}
}
