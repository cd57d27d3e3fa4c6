/*
 * Drives the import window ConversionForm. A list file that does not exist is refused with one
 * message and leaves the status label empty. A list file that exists leads into setup, whose
 * failure is shown as a single message.
 */
using System.IO;
using Xunit;

public class ImportTests
{
	[Fact]
	public void ImportWindowRefusesAMissingListFile()
	{
		ConversionForm form = ConversionForm.GetInstance();
		form.Show();
		form.ListFileTextBox.Text = Path.Combine(Path.GetTempPath(), "no such list.txt");
		Assert.Equal(new[] { Resources2.GetString(828660450) }, MessageBoxes.CloseDuring(form.RunButton.PerformClick));
		Assert.Equal(string.Empty, form.StatusLabel.Text);
		form.Close();
	}

	[Fact]
	public void ImportWindowReportsAFailedSetupAndStops()
	{
		string listPath = Path.Combine(Path.GetTempPath(), "import list.txt");
		File.WriteAllLines(listPath, new[] { "translated.txt", "a.dwg" });
		ConversionForm form = ConversionForm.GetInstance();
		form.Show();
		form.ListFileTextBox.Text = listPath;
		// Creating the CAD program fails here (its class id is hidden); that error is shown once.
		Assert.Single(MessageBoxes.CloseDuring(form.RunButton.PerformClick));
		form.Close();
		File.Delete(listPath);
	}
}
