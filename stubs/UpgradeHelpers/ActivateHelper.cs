// Stand-in for the migration helper library (UpgradeHelpers): only the members the program calls.
using System.Windows.Forms;

namespace UpgradeHelpers.Gui
{
	public static class ActivateHelper
	{
		/// <summary>
		/// The form that was activated last; the forms set it in their Activated handlers.
		/// </summary>
		public static Form myActiveForm;
	}
}
