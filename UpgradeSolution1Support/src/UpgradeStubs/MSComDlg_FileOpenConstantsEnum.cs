/*
 * Holds the one file-open flag value the dialog stubs hand back.
 */
namespace UpgradeStubs
{
	public enum MSComDlg_FileOpenConstantsEnum
	{
		cdlOFNExplorer = 524288,
	}
}
