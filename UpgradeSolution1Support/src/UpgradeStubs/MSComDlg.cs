/*
 * Stubs for common dialog members: each getter, setter and constant accessor reports its member
 * name through NotUpgradedHelper.NotifyNotUpgradedElement and does nothing more. Setters discard
 * their argument, getFileName returns null, and the explorer-flag accessor returns the enum
 * constant after reporting.
 */
using UpgradeHelpers.Helpers;

namespace UpgradeStubs
{
	public class MSComDlg_FileOpenConstants
	{
		public static MSComDlg_FileOpenConstantsEnum getcdlOFNExplorer()
		{
			NotUpgradedHelper.NotifyNotUpgradedElement("MSComDlg.FileOpenConstants.cdlOFNExplorer");
			return MSComDlg_FileOpenConstantsEnum.cdlOFNExplorer;
		}
	}
	public class AxMSComDlg_AxCommonDialog : System.Windows.Forms.Control
	{
		public string getFileName()
		{
			NotUpgradedHelper.NotifyNotUpgradedElement("MSComDlg.CommonDialog.FileName");
			return null;
		}

		public void setFileName(string FileName)
		{
			NotUpgradedHelper.NotifyNotUpgradedElement("MSComDlg.CommonDialog.FileName");
		}

		public void setFilter(string Filter)
		{
			NotUpgradedHelper.NotifyNotUpgradedElement("MSComDlg.CommonDialog.Filter");
		}

		public void setFlags(int Flags)
		{
			NotUpgradedHelper.NotifyNotUpgradedElement("MSComDlg.CommonDialog.Flags");
		}
	}
}
