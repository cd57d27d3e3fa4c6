// Stand-in for the migration helper library (UpgradeHelpers): only the members the program calls.
using System.Windows.Forms;

namespace UpgradeHelpers.Gui
{
	public static class ListControl_Extenders
	{
		public static void AddItem(this ListBox listBox, string item)
		{
			listBox.Items.Add(item);
		}

		public static void RemoveItem(this ListBox listBox, int index)
		{
			listBox.Items.RemoveAt(index);
		}

		/// <summary>
		/// The text of the item at index.
		/// </summary>
		public static string GetListItem(this ListBox listBox, int index)
		{
			return listBox.GetItemText(listBox.Items[index]);
		}
	}
}
