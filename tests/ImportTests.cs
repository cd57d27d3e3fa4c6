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
}
