/*
 * Drives the export windows through their buttons and checks the static helpers that the export
 * uses. Forms come from their GetInstance methods, are shown, filled through their public controls
 * and closed at the end. Any button that shows a message box is pressed inside
 * MessageBoxes.CloseDuring, which closes each box and returns its text.
 */
using System;
using System.Collections.Specialized;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using BralaDex;
using UpgradeHelpers.Gui;
using Xunit;

public class ExportTests
{
	[Fact]
	public void RemoveTakesOutTheSelectedDrawingAndClearEmptiesTheList()
	{
		MainForm form = MainForm.GetInstance();
		form.Show();
		foreach (string name in new[] { "a.dwg", "b.dwg", "c.dwg" })
		{
			ListControl_Extenders.AddItem(form.FileList, name);
		}
		form.FileList.SelectedIndex = 1;
		// With index 1 selected, Remove deletes b.dwg. With no selection (-1), the next click
		// leaves both items in place.
		form.RemoveButton.PerformClick();
		Assert.Equal(new[] { "a.dwg", "c.dwg" }, form.FileList.Items.Cast<string>());
		form.FileList.SelectedIndex = -1;
		form.RemoveButton.PerformClick();
		Assert.Equal(2, form.FileList.Items.Count);
		form.ClearButton.PerformClick();
		Assert.Empty(form.FileList.Items);
		form.Close();
	}

	[Fact]
	public void RunRefusesAnEmptyListAndABlankFolder()
	{
		MainForm form = MainForm.GetInstance();
		form.Show();
		// The first run has an empty file list, and the second has one drawing but a folder of
		// only spaces. Each run must show exactly one message, with the given resource text.
		Assert.Equal(new[] { Resources2.ox(828657230) }, MessageBoxes.CloseDuring(form.RunButton.PerformClick));
		ListControl_Extenders.AddItem(form.FileList, "a.dwg");
		form.PathTextBox.Text = "  ";
		Assert.Equal(new[] { Resources2.ox(828657265) }, MessageBoxes.CloseDuring(form.RunButton.PerformClick));
		Assert.Equal(Resources2.ox(828657544), form.StatusLabel.Text);
		form.Close();
	}

	[Fact]
	public void OptionsWindowExportsMainForm2sDrawingsUntilTheHiddenCadClassIdStopsIt()
	{
		MainForm2 source = MainForm2.GetInstance();
		source.Show();
		ListControl_Extenders.AddItem(source.itemsListBox, "a.dwg");
		source.pathTextBox.Text = Path.GetTempPath();
		source.languageCheckBox.Checked = true;
		source.sourceLanguageComboBox.Text = "en";
		source.targetLanguageComboBox.Text = "de";
		// Running MainForm2 with a filled list, folder and language pair opens the options window
		// MainForm3, which is checked by its visibility.
		source.runButton.PerformClick();
		MainForm3 options = MainForm3.GetInstance();
		Assert.True(options.Visible);
		// The exporter itself refuses an incomplete language pair of MainForm2.
		source.targetLanguageComboBox.Text = string.Empty;
		Assert.Equal(new[] { Resources2.GetString(828653615) }, MessageBoxes.CloseDuring(options.ExportButton.PerformClick));
		Assert.Equal(string.Empty, options.StatusLabel.Text);
		source.languageCheckBox.Checked = false;
		// With the language option off, the export gets past the language check but ends in a
		// FormatException, and by then it has set the status label to the resource text.
		Assert.Throws<FormatException>(() => options.ExportButton.PerformClick());
		Assert.Equal(Resources2.GetString(828659807), options.StatusLabel.Text);
		options.Close();
		source.Close();
	}

	[Fact]
	public void IsSelectedItemAnswersFromTheSelectionAndThenFromItsCache()
	{
		AttributeExporter.SetLayerSelectionStore(null);
		ListBox layers = new ListBox { SelectionMode = SelectionMode.MultiSimple };
		layers.Items.AddRange(new object[] { "L1", "L2", "L3" });
		layers.SetSelected(0, true);
		layers.SetSelected(2, true);
		Assert.True(AttributeExporter.IsSelectedItem(layers, "L3"));
		Assert.False(AttributeExporter.IsSelectedItem(layers, "L2"));
		// Names match by exact case, so "l3" is not "L3", and a blank name matches no item.
		Assert.False(AttributeExporter.IsSelectedItem(layers, "l3"));
		Assert.False(AttributeExporter.IsSelectedItem(layers, " "));
		// The answers hold for the drawing: a later change of the selection is not seen.
		layers.SetSelected(1, true);
		Assert.False(AttributeExporter.IsSelectedItem(layers, "L2"));
		AttributeExporter.GetLayerSelectionStore().Clear();
		Assert.True(AttributeExporter.IsSelectedItem(layers, "L2"));
	}

	[Fact]
	public void StartsWithAnyValueMatchesWholePrefixesOnly()
	{
		// The keys compare without case, yet "abc" is still refused, so the prefix check on the
		// values keeps case. "A" fails because it is shorter than every prefix, and "CAB" fails
		// because AB is not at its start.
		OrderedDictionary prefixes = new OrderedDictionary(StringComparer.OrdinalIgnoreCase);
		Assert.False(PathUtils.StartsWithAnyValue(prefixes, "ABC"));
		prefixes.Add("XY", "XY");
		prefixes.Add("AB", "AB");
		Assert.True(PathUtils.StartsWithAnyValue(prefixes, "ABC"));
		Assert.True(PathUtils.StartsWithAnyValue(prefixes, "AB"));
		Assert.False(PathUtils.StartsWithAnyValue(prefixes, "A"));
		Assert.False(PathUtils.StartsWithAnyValue(prefixes, "abc"));
		Assert.False(PathUtils.StartsWithAnyValue(prefixes, "CAB"));
	}
}
