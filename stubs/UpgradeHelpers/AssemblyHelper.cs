// Stand-in for the migration helper library (UpgradeHelpers): only the members the program calls.
using System.Reflection;

namespace UpgradeHelpers.Helpers
{
	public static class AssemblyHelper
	{
		/// <summary>
		/// The assembly's title, or its name when it has none, as the old App.Title gave.
		/// </summary>
		public static string GetTitle(Assembly assembly)
		{
			AssemblyTitleAttribute title = (AssemblyTitleAttribute)System.Attribute.GetCustomAttribute(assembly, typeof(AssemblyTitleAttribute));
			return title != null && title.Title != string.Empty ? title.Title : assembly.GetName().Name;
		}
	}
}
