/*
 * Builds the export options window. It has three multi-select lists with fixed choices (spaces,
 * layer states, entity kinds), a layer list with no items, a status line, a progress bar and Close
 * and Export buttons. Export reads the format options and inputs from MainForm2's shared instance
 * and passes them, with this window's lists, status and progress, to
 * AttributeExporter.ExportListItems. The static instance field is shared by the constructor and
 * GetInstance.
 */
using System;
using System.Diagnostics;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
using BralaDex;
using UpgradeHelpers.Gui;

/// <summary>
/// Export options window, opened by MainForm2's Run: which spaces, layer states, entity kinds and
/// layers the export takes from MainForm2's drawings. One shared instance is tracked through
/// GetInstance, SetInstance and CreateInstance.
/// </summary>
internal sealed class MainForm3 : Form
{
	private static MainForm3 instance;

	/// <summary>
	/// True only while GetInstance runs CreateInstance, so the constructor registers the new form
	/// as the shared instance.
	/// </summary>
	private static bool creatingInstance;

	public ListBox SpaceList;

	public ListBox LayerStateList;

	public ListBox EntityList;

	public ListBox LayerList;

	public ProgressBar Progress;

	public Label StatusLabel;

	public Button CloseButton;

	public Button ExportButton;

	public MainForm3()
	{
		if (instance == null)
		{
			if (creatingInstance)
			{
				instance = this;
			}
			else
			{
				try
				{
					// Outside GetInstance, the form registers itself only if this type declares
					// the entry point; failures are ignored.
					if (Assembly.GetExecutingAssembly().EntryPoint != null && Assembly.GetExecutingAssembly().EntryPoint.DeclaringType == GetType())
					{
						instance = this;
					}
				}
				catch (Exception)
				{
				}
			}
		}
		InitializeComponent();
	}

	public static MainForm3 GetInstance()
	{
		// A disposed form is replaced, so reopening after Close gives a fresh window with every
		// option selected again.
		if (instance == null || instance.IsDisposed)
		{
			creatingInstance = true;
			instance = CreateInstance();
			creatingInstance = false;
		}
		return instance;
	}

	public static void SetInstance(MainForm3 argInstance)
	{
		instance = argInstance;
	}

	public static MainForm3 CreateInstance()
	{
		// The selection is applied here, not in the constructor, so a form made directly with new
		// starts with nothing selected. LayerList is left out, as it has no items.
		MainForm3 form = new MainForm3();
		// Every option starts selected, as the export without this window takes them all.
		foreach (ListBox list in new ListBox[] { form.SpaceList, form.LayerStateList, form.EntityList })
		{
			for (int index = 0; index < list.Items.Count; index++)
			{
				// This works because InitializeComponent set MultiSimple, so each call adds to the
				// selection instead of moving it.
				list.SetSelected(index, true);
			}
		}
		return form;
	}

	[DebuggerStepThrough]
	private void InitializeComponent()
	{
		this.SpaceList = new ListBox();
		this.LayerStateList = new ListBox();
		this.EntityList = new ListBox();
		this.LayerList = new ListBox();
		this.Progress = new ProgressBar();
		this.StatusLabel = new Label();
		this.CloseButton = new Button();
		this.ExportButton = new Button();
		this.SuspendLayout();
		this.SpaceList.Items.AddRange(new object[4] { "Header", "Footer", "Other containers", "All blocks" });
		this.SpaceList.Location = new Point(11, 10);
		this.SpaceList.Name = "SpaceList";
		this.SpaceList.SelectionMode = SelectionMode.MultiSimple;
		this.SpaceList.Size = new Size(160, 84);
		this.SpaceList.TabIndex = 0;
		this.LayerStateList.Items.AddRange(new object[2] { "Active layers", "Unlocked layers" });
		this.LayerStateList.Location = new Point(181, 10);
		this.LayerStateList.Name = "LayerStateList";
		this.LayerStateList.SelectionMode = SelectionMode.MultiSimple;
		this.LayerStateList.Size = new Size(160, 84);
		this.LayerStateList.TabIndex = 1;
		this.EntityList.Items.AddRange(new object[4] { "Rects", "Fields", "Attributes", "Blocks" });
		this.EntityList.Location = new Point(351, 10);
		this.EntityList.Name = "EntityList";
		this.EntityList.SelectionMode = SelectionMode.MultiSimple;
		this.EntityList.Size = new Size(160, 84);
		this.EntityList.TabIndex = 2;
		this.LayerList.Location = new Point(521, 10);
		this.LayerList.Name = "LayerList";
		this.LayerList.SelectionMode = SelectionMode.MultiSimple;
		this.LayerList.Size = new Size(160, 84);
		this.LayerList.TabIndex = 3;
		this.StatusLabel.Location = new Point(11, 105);
		this.StatusLabel.Margin = new Padding(4, 0, 4, 0);
		this.StatusLabel.Name = "StatusLabel";
		this.StatusLabel.Size = new Size(670, 31);
		this.StatusLabel.TabIndex = 4;
		this.Progress.Location = new Point(11, 140);
		this.Progress.Margin = new Padding(4);
		this.Progress.Name = "Progress";
		this.Progress.Size = new Size(670, 31);
		this.Progress.TabIndex = 5;
		this.CloseButton.Font = new Font(Resources2.ox(828656610), 8f, FontStyle.Bold, GraphicsUnit.Point, 0);
		this.CloseButton.Location = new Point(455, 185);
		this.CloseButton.Margin = new Padding(4);
		this.CloseButton.Name = "CloseButton";
		this.CloseButton.Size = new Size(108, 41);
		this.CloseButton.TabIndex = 6;
		this.CloseButton.Text = Resources2.ox(828656637);
		this.CloseButton.Click += new EventHandler(this.CloseButton_Click);
		this.ExportButton.Font = new Font(Resources2.ox(828656610), 8f, FontStyle.Bold, GraphicsUnit.Point, 0);
		this.ExportButton.Location = new Point(573, 185);
		this.ExportButton.Margin = new Padding(4);
		this.ExportButton.Name = "ExportButton";
		this.ExportButton.Size = new Size(108, 41);
		this.ExportButton.TabIndex = 7;
		this.ExportButton.Text = "Export";
		this.ExportButton.Click += new EventHandler(this.ExportButton_Click);
		this.AutoScaleDimensions = new SizeF(8f, 16f);
		this.AutoScaleMode = AutoScaleMode.Font;
		base.ClientSize = new Size(692, 237);
		base.Controls.Add(this.SpaceList);
		base.Controls.Add(this.LayerStateList);
		base.Controls.Add(this.EntityList);
		base.Controls.Add(this.LayerList);
		base.Controls.Add(this.StatusLabel);
		base.Controls.Add(this.Progress);
		base.Controls.Add(this.CloseButton);
		base.Controls.Add(this.ExportButton);
		base.FormBorderStyle = FormBorderStyle.FixedSingle;
		base.MaximizeBox = false;
		base.MinimizeBox = false;
		this.Name = "MainForm3";
		base.StartPosition = FormStartPosition.CenterScreen;
		this.Text = "Export options";
		this.Activated += new EventHandler(this.Form_Activated);
		this.ResumeLayout(false);
	}

	private void Form_Activated(object eventSender, EventArgs eventArgs)
	{
		if ((object)ActivateHelper.myActiveForm != eventSender)
		{
			ActivateHelper.myActiveForm = (Form)eventSender;
		}
	}

	private void CloseButton_Click(object eventSender, EventArgs eventArgs)
	{
		Close();
	}

	private void ExportButton_Click(object eventSender, EventArgs eventArgs)
	{
		// MainForm2 is read at click time, so option changes made there after this window opened
		// are used.
		MainForm2 source = MainForm2.GetInstance();
		// The same format rule as MainForm's Run: Word 1, Excel 0, text 2.
		int outputFormat = source.wordFormatOption.Checked ? 1 : (source.textFormatOption.Checked ? 2 : 0);
		AttributeExporter.ExportListItems(source.itemsListBox, source.pathTextBox, source.sourceLanguageComboBox, source.targetLanguageComboBox, Progress, source.languageCheckBox, StatusLabel, outputFormat, SpaceList, LayerStateList, EntityList, LayerList);
	}
}
