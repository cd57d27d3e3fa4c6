/*
 * Checks that what SettingsForm saves is what AttributeExporter.LoadExportSettings reads back, and
 * how loading treats a missing file and unusual lines. Dispose deletes the settings file after
 * each test, so no test sees a file left by another.
 */
using System;
using System.Collections.Specialized;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using BralaDex;
using Xunit;

public class SettingsTests : IDisposable
{
	// Where the program keeps its settings: the exe's folder path with the hidden name appended.
	private readonly string settingsPath = Path.GetDirectoryName(Application.ExecutablePath) + Resources2.ox(828656356);

	public void Dispose()
	{
		File.Delete(settingsPath);
	}

	private void Load(out CheckState flag, out int minLength, out string[] prefixes)
	{
		// These start values show whether a load changed anything: Indeterminate and -1 survive
		// only when no file is read.
		flag = CheckState.Indeterminate;
		minLength = -1;
		OrderedDictionary exclusions = new OrderedDictionary(StringComparer.OrdinalIgnoreCase);
		AttributeExporter.LoadExportSettings(ref flag, ref minLength, exclusions);
		prefixes = exclusions.Values.Cast<string>().ToArray();
	}

	[Fact]
	public void SavedSettingsAreWhatTheExportLoads()
	{
		SettingsForm form = SettingsForm.GetInstance();
		form.Show();
		form.FlagCheckBox.Checked = true;
		form.NumberTextBox.Text = "4";
		form.NotesTextBox.Text = "AB" + Environment.NewLine + "CD";
		form.SaveButton.PerformClick();
		// Saving also closes and disposes the form.
		Assert.True(form.IsDisposed);
		Load(out CheckState flag, out int minLength, out string[] prefixes);
		Assert.Equal(CheckState.Checked, flag);
		Assert.Equal(4, minLength);
		Assert.Equal(new[] { "AB", "CD" }, prefixes);
	}

	[Fact]
	public void LoadingKeepsTheValuesWithoutAFileAndSkipsBlankLines()
	{
		File.Delete(settingsPath);
		Load(out CheckState flag, out int minLength, out string[] prefixes);
		Assert.Equal(CheckState.Indeterminate, flag);
		Assert.Equal(-1, minLength);
		Assert.Empty(prefixes);
		// A length that is no number counts as 0; blank and white lines are no prefixes.
		File.WriteAllText(settingsPath, "0\r\nabc\r\nX1\r\n\r\n   \r\nY2\r\n");
		Load(out flag, out minLength, out prefixes);
		Assert.Equal(CheckState.Unchecked, flag);
		Assert.Equal(0, minLength);
		Assert.Equal(new[] { "X1", "Y2" }, prefixes);
	}
}
