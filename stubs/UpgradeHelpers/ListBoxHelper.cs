// Stand-in for the migration helper library (UpgradeHelpers): only the members the program calls.
using System.ComponentModel;
using System.Windows.Forms;

namespace UpgradeHelpers.Gui
{
	public class ListBoxHelper : Component
	{
		public ListBoxHelper(IContainer container)
		{
			container.Add(this);
		}

		public void SetSelectionMode(ListBox listBox, SelectionMode mode)
		{
			listBox.SelectionMode = mode;
		}

		/// <summary>
		/// The index of the selected item, -1 when none is selected.
		/// </summary>
		public static int GetSelectedIndex(ListBox listBox)
		{
			return listBox.SelectedIndex;
		}

		public static bool GetSelected(ListBox listBox, int index)
		{
			return listBox.GetSelected(index);
		}
	}
}
