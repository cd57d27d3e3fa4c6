/*
 * Builds a fixed-size window with a list-file path box, three pairs of radio options (replace or
 * add copies, below or above, keep colour or white), a status line, a progress bar and Close and
 * Import buttons. Import hands these controls to AttributeExporter.ImportFileLines. The static
 * instance field is shared by the constructor and GetInstance, and CreateInstance only constructs
 * a form. Activating the window records it in ActivateHelper.myActiveForm.
 */
using System;
using System.Diagnostics;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
using BralaDex;
using UpgradeHelpers.Gui;

/// <summary>
/// Import window: applies a translated file back to the drawings named in the list file that the
/// export wrote. One shared instance is tracked through GetInstance, SetInstance and CreateInstance.
/// </summary>
internal sealed class ConversionForm : Form
{
	private static ConversionForm instance;

	/// <summary>
	/// True only while GetInstance runs CreateInstance, so the constructor knows to register itself
	/// as the shared instance.
	/// </summary>
	private static bool creatingInstance;

	public TextBox ListFileTextBox;

	public GroupBox ReplaceGroupBox;

	public RadioButton ReplaceOption;

	public RadioButton AddCopyOption;

	public GroupBox PlaceGroupBox;

	public RadioButton PlaceBelowOption;

	public RadioButton PlaceAboveOption;

	public GroupBox ColorGroupBox;

	public RadioButton KeepColorOption;

	public RadioButton WhiteColorOption;

	public ProgressBar Progress;

	public Label StatusLabel;

	public Button CloseButton;

	public Button RunButton;

	public ConversionForm()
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
					// A form built outside GetInstance becomes the shared instance only if this
					// type declares the program's entry point; a reflection failure is swallowed
					// and leaves the instance unset.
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

	public static ConversionForm GetInstance()
	{
		// A closed form is disposed, so GetInstance builds a new one instead of returning it.
		if (instance == null || instance.IsDisposed)
		{
			creatingInstance = true;
			instance = CreateInstance();
			creatingInstance = false;
		}
		return instance;
	}

	public static void SetInstance(ConversionForm argInstance)
	{
		instance = argInstance;
	}

	public static ConversionForm CreateInstance()
	{
		return new ConversionForm();
	}

	[DebuggerStepThrough]
	private void InitializeComponent()
	{
		this.ListFileTextBox = new TextBox();
		this.ReplaceGroupBox = new GroupBox();
		this.ReplaceOption = new RadioButton();
		this.AddCopyOption = new RadioButton();
		this.PlaceGroupBox = new GroupBox();
		this.PlaceBelowOption = new RadioButton();
		this.PlaceAboveOption = new RadioButton();
		this.ColorGroupBox = new GroupBox();
		this.KeepColorOption = new RadioButton();
		this.WhiteColorOption = new RadioButton();
		this.Progress = new ProgressBar();
		this.StatusLabel = new Label();
		this.CloseButton = new Button();
		this.RunButton = new Button();
		this.ReplaceGroupBox.SuspendLayout();
		this.PlaceGroupBox.SuspendLayout();
		this.ColorGroupBox.SuspendLayout();
		this.SuspendLayout();
		this.ListFileTextBox.Location = new Point(11, 10);
		this.ListFileTextBox.Margin = new Padding(4);
		this.ListFileTextBox.Name = "ListFileTextBox";
		this.ListFileTextBox.Size = new Size(500, 22);
		this.ListFileTextBox.TabIndex = 0;
		this.ReplaceGroupBox.Controls.Add(this.ReplaceOption);
		this.ReplaceGroupBox.Controls.Add(this.AddCopyOption);
		this.ReplaceGroupBox.Location = new Point(11, 45);
		this.ReplaceGroupBox.Name = "ReplaceGroupBox";
		this.ReplaceGroupBox.Size = new Size(160, 85);
		this.ReplaceGroupBox.TabIndex = 1;
		this.ReplaceGroupBox.TabStop = false;
		this.ReplaceGroupBox.Text = "Texts";
		this.ReplaceOption.Checked = true;
		this.ReplaceOption.Location = new Point(10, 20);
		this.ReplaceOption.Name = "ReplaceOption";
		this.ReplaceOption.Size = new Size(140, 25);
		this.ReplaceOption.TabIndex = 0;
		this.ReplaceOption.TabStop = true;
		this.ReplaceOption.Text = "Replace";
		this.AddCopyOption.Location = new Point(10, 50);
		this.AddCopyOption.Name = "AddCopyOption";
		this.AddCopyOption.Size = new Size(140, 25);
		this.AddCopyOption.TabIndex = 1;
		this.AddCopyOption.Text = "Add copies";
		this.PlaceGroupBox.Controls.Add(this.PlaceBelowOption);
		this.PlaceGroupBox.Controls.Add(this.PlaceAboveOption);
		this.PlaceGroupBox.Location = new Point(181, 45);
		this.PlaceGroupBox.Name = "PlaceGroupBox";
		this.PlaceGroupBox.Size = new Size(160, 85);
		this.PlaceGroupBox.TabIndex = 2;
		this.PlaceGroupBox.TabStop = false;
		this.PlaceGroupBox.Text = "Copy position";
		this.PlaceBelowOption.Checked = true;
		this.PlaceBelowOption.Location = new Point(10, 20);
		this.PlaceBelowOption.Name = "PlaceBelowOption";
		this.PlaceBelowOption.Size = new Size(140, 25);
		this.PlaceBelowOption.TabIndex = 0;
		this.PlaceBelowOption.TabStop = true;
		this.PlaceBelowOption.Text = "Below";
		this.PlaceAboveOption.Location = new Point(10, 50);
		this.PlaceAboveOption.Name = "PlaceAboveOption";
		this.PlaceAboveOption.Size = new Size(140, 25);
		this.PlaceAboveOption.TabIndex = 1;
		this.PlaceAboveOption.Text = "Above";
		this.ColorGroupBox.Controls.Add(this.KeepColorOption);
		this.ColorGroupBox.Controls.Add(this.WhiteColorOption);
		this.ColorGroupBox.Location = new Point(351, 45);
		this.ColorGroupBox.Name = "ColorGroupBox";
		this.ColorGroupBox.Size = new Size(160, 85);
		this.ColorGroupBox.TabIndex = 3;
		this.ColorGroupBox.TabStop = false;
		this.ColorGroupBox.Text = "Copy colour";
		this.KeepColorOption.Checked = true;
		this.KeepColorOption.Location = new Point(10, 20);
		this.KeepColorOption.Name = "KeepColorOption";
		this.KeepColorOption.Size = new Size(140, 25);
		this.KeepColorOption.TabIndex = 0;
		this.KeepColorOption.TabStop = true;
		this.KeepColorOption.Text = "Keep colour";
		this.WhiteColorOption.Location = new Point(10, 50);
		this.WhiteColorOption.Name = "WhiteColorOption";
		this.WhiteColorOption.Size = new Size(140, 25);
		this.WhiteColorOption.TabIndex = 1;
		this.WhiteColorOption.Text = "White";
		this.StatusLabel.Location = new Point(11, 140);
		this.StatusLabel.Margin = new Padding(4, 0, 4, 0);
		this.StatusLabel.Name = "StatusLabel";
		this.StatusLabel.Size = new Size(500, 31);
		this.StatusLabel.TabIndex = 4;
		this.Progress.Location = new Point(11, 175);
		this.Progress.Margin = new Padding(4);
		this.Progress.Name = "Progress";
		this.Progress.Size = new Size(500, 31);
		this.Progress.TabIndex = 5;
		this.CloseButton.Font = new Font(Resources2.ox(828656610), 8f, FontStyle.Bold, GraphicsUnit.Point, 0);
		this.CloseButton.Location = new Point(285, 220);
		this.CloseButton.Margin = new Padding(4);
		this.CloseButton.Name = "CloseButton";
		this.CloseButton.Size = new Size(108, 41);
		this.CloseButton.TabIndex = 6;
		this.CloseButton.Text = Resources2.ox(828656637);
		this.CloseButton.Click += new EventHandler(this.CloseButton_Click);
		this.RunButton.Font = new Font(Resources2.ox(828656610), 8f, FontStyle.Bold, GraphicsUnit.Point, 0);
		this.RunButton.Location = new Point(403, 220);
		this.RunButton.Margin = new Padding(4);
		this.RunButton.Name = "RunButton";
		this.RunButton.Size = new Size(108, 41);
		this.RunButton.TabIndex = 7;
		this.RunButton.Text = "Import";
		this.RunButton.Click += new EventHandler(this.RunButton_Click);
		this.AutoScaleDimensions = new SizeF(8f, 16f);
		this.AutoScaleMode = AutoScaleMode.Font;
		base.ClientSize = new Size(522, 272);
		base.Controls.Add(this.ListFileTextBox);
		base.Controls.Add(this.ReplaceGroupBox);
		base.Controls.Add(this.PlaceGroupBox);
		base.Controls.Add(this.ColorGroupBox);
		base.Controls.Add(this.StatusLabel);
		base.Controls.Add(this.Progress);
		base.Controls.Add(this.CloseButton);
		base.Controls.Add(this.RunButton);
		base.FormBorderStyle = FormBorderStyle.FixedSingle;
		base.MaximizeBox = false;
		base.MinimizeBox = false;
		this.Name = "ConversionForm";
		base.StartPosition = FormStartPosition.CenterScreen;
		this.Text = "Import translations";
		this.Activated += new EventHandler(this.Form_Activated);
		this.ReplaceGroupBox.ResumeLayout(false);
		this.PlaceGroupBox.ResumeLayout(false);
		this.ColorGroupBox.ResumeLayout(false);
		this.ResumeLayout(false);
		this.PerformLayout();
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

	private void RunButton_Click(object eventSender, EventArgs eventArgs)
	{
		// Only Below, Keep colour and Replace are passed. Each pair sits in its own group box,
		// where its radio buttons exclude each other, so one button's Checked state tells which
		// option of the pair is chosen.
		AttributeExporter.ImportFileLines(ListFileTextBox, StatusLabel, PlaceBelowOption, Progress, KeepColorOption, ReplaceOption);
	}
}
