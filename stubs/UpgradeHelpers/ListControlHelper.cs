// Stand-in for the migration helper library (UpgradeHelpers): only the members the program calls.
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;

namespace UpgradeHelpers.Gui
{
	/// <summary>
	/// Keeps the item data of the list controls, as the old list controls held it.
	/// </summary>
	public class ListControlHelper : Component, ISupportInitialize
	{
		private readonly Dictionary<ListControl, int[]> itemData = new Dictionary<ListControl, int[]>();

		public ListControlHelper(IContainer container)
		{
			container.Add(this);
		}

		public void SetItemData(ListControl control, int[] data)
		{
			itemData[control] = data;
		}

		public void BeginInit()
		{
		}

		public void EndInit()
		{
		}
	}
}
