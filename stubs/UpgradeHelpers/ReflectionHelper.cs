// Stand-in for the migration helper library (UpgradeHelpers): only the members the program calls.
using Microsoft.VisualBasic.CompilerServices;

namespace UpgradeHelpers.Helpers
{
	public static class ReflectionHelper
	{
		/// <summary>
		/// The value as a plain value of type T, converted by the Visual Basic rules.
		/// </summary>
		public static T GetPrimitiveValue<T>(object value, params object[] args)
		{
			return (T)Conversions.ChangeType(value, typeof(T));
		}
	}
}
