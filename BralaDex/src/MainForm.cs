/*
 * Shows a fixed-size window where the user builds a list of files, picks an output folder and
 * format, and starts an export by passing the form's own controls to
 * AttributeExporter.ExportListItems. A single shared form is kept in a static field. GetInstance
 * builds a new one through CreateInstance, which also sets up the file dialog, when none exists or
 * the current one is disposed. The file list is filled by the browse and add-folder buttons and
 * emptied by the remove and clear buttons, and the run button checks its inputs before handing
 * off.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using BralaDex;
using UpgradeHelpers.Gui;
using UpgradeStubs;

internal sealed class MainForm : Form
{
	/// <summary>
	/// The shared form returned by GetInstance; it can be replaced through SetInstance or by the
	/// constructor.
	/// </summary>
	private static MainForm instance;

	/// <summary>
	/// Set only while GetInstance is building a form, so the constructor knows to register itself
	/// as the shared form.
	/// </summary>
	private static bool creatingInstance;

	private IContainer components;

	public ToolTip HelpToolTip;

	public ProgressBar Progress;

	public RadioButton TextFormatOption;

	public RadioButton ExcelFormatOption;

	public RadioButton WordFormatOption;

	public CheckBox LanguageCheck;

	public ComboBox TargetLanguageCombo;

	public ComboBox SourceLanguageCombo;

	public ListBox FileList;

	public Button BrowseButton;

	public Button AddFolderButton;

	public Button RemoveButton;

	public Button ClearButton;

	public Button CloseButton;

	public Button RunButton;

	public TextBox PathTextBox;

	public Button PathPickerButton;

	public OpenFileDialog FileDialog;

	public AxMSComDlg_AxCommonDialog CommonDialogControl;

	public Label StatusLabel;

	public Label TargetLanguageLabel;

	public Label SourceLanguageLabel;

	public Label ResultLabel;

	public Label InstructionLabel;

	public ListBoxHelper ListBoxTools;

	public ListControlHelper ListControlTools;

	/// <summary>
	/// Holds 27 resource strings; many of the same keys are assigned as control names in
	/// InitializeComponent.
	/// </summary>
	private string[] controlNames = new string[27]
	{
		Resources2.ox(828656441),
		Resources2.ox(828656458),
		Resources2.ox(828656374),
		Resources2.ox(828656912),
		Resources2.ox(828656928),
		Resources2.ox(828656947),
		Resources2.ox(828656965),
		Resources2.ox(828656982),
		Resources2.ox(828657001),
		Resources2.ox(828657021),
		Resources2.ox(828657037),
		Resources2.ox(828657054),
		Resources2.ox(828657076),
		Resources2.ox(828657093),
		Resources2.ox(828657108),
		Resources2.ox(828657124),
		Resources2.ox(828657141),
		Resources2.ox(828656652),
		Resources2.ox(828656671),
		Resources2.ox(828656700),
		Resources2.ox(828656725),
		Resources2.ox(828656571),
		Resources2.ox(828656584),
		Resources2.ox(828656738),
		Resources2.ox(828656597),
		Resources2.ox(828656755),
		Resources2.ox(828656776)
	};

	/// <summary>
	/// A new form claims the shared slot only when the slot is empty and either GetInstance is
	/// creating it or the program's entry point is declared in this type.
	/// </summary>
	public MainForm()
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
					// Any exception from the entry-point check is swallowed, and the form is then
					// built without being registered.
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

	public static MainForm GetInstance()
	{
		// A disposed form is treated like a missing one, so a closed window is replaced by a new
		// one rather than returned.
		if (instance == null || instance.IsDisposed)
		{
			creatingInstance = true;
			instance = CreateInstance();
			creatingInstance = false;
		}
		return instance;
	}

	public static void SetInstance(MainForm argInstance)
	{
		instance = argInstance;
	}

	public static MainForm CreateInstance()
	{
		// InitializeDialogs runs only on this path, so a form made with a plain constructor keeps
		// the dialog's default settings, including single selection.
		MainForm form = new MainForm();
		form.InitializeDialogs();
		return form;
	}

	[DebuggerStepThrough]
	private void InitializeComponent()
	{
		this.components = new Container();
		ComponentResourceManager componentResourceManager = new ComponentResourceManager(typeof(MainForm));
		this.HelpToolTip = new ToolTip(this.components);
		this.Progress = new ProgressBar();
		this.TextFormatOption = new RadioButton();
		this.ExcelFormatOption = new RadioButton();
		this.WordFormatOption = new RadioButton();
		this.LanguageCheck = new CheckBox();
		this.TargetLanguageCombo = new ComboBox();
		this.SourceLanguageCombo = new ComboBox();
		this.FileList = new ListBox();
		this.BrowseButton = new Button();
		this.AddFolderButton = new Button();
		this.RemoveButton = new Button();
		this.ClearButton = new Button();
		this.CloseButton = new Button();
		this.RunButton = new Button();
		this.PathTextBox = new TextBox();
		this.PathPickerButton = new Button();
		this.FileDialog = new OpenFileDialog();
		this.CommonDialogControl = new AxMSComDlg_AxCommonDialog();
		this.StatusLabel = new Label();
		this.TargetLanguageLabel = new Label();
		this.SourceLanguageLabel = new Label();
		this.ResultLabel = new Label();
		this.InstructionLabel = new Label();
		this.ListBoxTools = new ListBoxHelper(this.components);
		this.ListControlTools = new ListControlHelper(this.components);
		((ISupportInitialize)this.ListControlTools).BeginInit();
		this.SuspendLayout();
		this.Progress.AllowDrop = true;
		this.Progress.Location = new Point(11, 502);
		this.Progress.Margin = new Padding(4);
		this.Progress.Name = Resources2.ox(828656374);
		this.Progress.Size = new Size(780, 41);
		this.Progress.TabIndex = 20;
		this.TextFormatOption.AllowDrop = true;
		this.TextFormatOption.BackColor = SystemColors.Control;
		this.TextFormatOption.ForeColor = SystemColors.ControlText;
		this.TextFormatOption.Location = new Point(267, 305);
		this.TextFormatOption.Margin = new Padding(4);
		this.TextFormatOption.Name = Resources2.ox(828656912);
		this.TextFormatOption.RightToLeft = RightToLeft.No;
		this.TextFormatOption.Size = new Size(119, 31);
		this.TextFormatOption.TabIndex = 10;
		this.TextFormatOption.Text = Resources2.ox(828656805);
		this.TextFormatOption.UseVisualStyleBackColor = false;
		this.ExcelFormatOption.AllowDrop = true;
		this.ExcelFormatOption.BackColor = SystemColors.Control;
		this.ExcelFormatOption.Checked = true;
		this.ExcelFormatOption.ForeColor = SystemColors.ControlText;
		this.ExcelFormatOption.Location = new Point(139, 305);
		this.ExcelFormatOption.Margin = new Padding(4);
		this.ExcelFormatOption.Name = Resources2.ox(828656928);
		this.ExcelFormatOption.RightToLeft = RightToLeft.No;
		this.ExcelFormatOption.Size = new Size(119, 31);
		this.ExcelFormatOption.TabIndex = 19;
		this.ExcelFormatOption.TabStop = true;
		this.ExcelFormatOption.Text = Resources2.ox(828656815);
		this.ExcelFormatOption.UseVisualStyleBackColor = false;
		this.WordFormatOption.AllowDrop = true;
		this.WordFormatOption.BackColor = SystemColors.Control;
		this.WordFormatOption.ForeColor = SystemColors.ControlText;
		this.WordFormatOption.Location = new Point(11, 305);
		this.WordFormatOption.Margin = new Padding(4);
		this.WordFormatOption.Name = Resources2.ox(828656947);
		this.WordFormatOption.RightToLeft = RightToLeft.No;
		this.WordFormatOption.Size = new Size(119, 31);
		this.WordFormatOption.TabIndex = 18;
		this.WordFormatOption.Text = Resources2.ox(828656830);
		this.WordFormatOption.UseVisualStyleBackColor = false;
		this.LanguageCheck.AllowDrop = true;
		this.LanguageCheck.BackColor = SystemColors.Control;
		this.LanguageCheck.Enabled = false;
		this.LanguageCheck.ForeColor = SystemColors.ControlText;
		this.LanguageCheck.Location = new Point(11, 453);
		this.LanguageCheck.Margin = new Padding(4);
		this.LanguageCheck.Name = Resources2.ox(828656965);
		this.LanguageCheck.RightToLeft = RightToLeft.No;
		this.LanguageCheck.Size = new Size(129, 31);
		this.LanguageCheck.TabIndex = 16;
		this.LanguageCheck.Text = Resources2.ox(828656844);
		this.LanguageCheck.UseVisualStyleBackColor = false;
		this.LanguageCheck.CheckStateChanged += new EventHandler(this.LanguageCheck_CheckStateChanged);
		this.TargetLanguageCombo.AllowDrop = true;
		this.TargetLanguageCombo.BackColor = SystemColors.Window;
		this.TargetLanguageCombo.Enabled = false;
		this.TargetLanguageCombo.ForeColor = SystemColors.WindowText;
		this.ListControlTools.SetItemData(this.TargetLanguageCombo, new int[5]);
		this.TargetLanguageCombo.Items.AddRange(new object[5]
		{
			Resources2.ox(828656865),
			Resources2.ox(828656880),
			Resources2.ox(828656892),
			Resources2.ox(828657418),
			Resources2.ox(828657433)
		});
		this.TargetLanguageCombo.Location = new Point(512, 453);
		this.TargetLanguageCombo.Margin = new Padding(4);
		this.TargetLanguageCombo.Name = Resources2.ox(828656982);
		this.TargetLanguageCombo.RightToLeft = RightToLeft.No;
		this.TargetLanguageCombo.Size = new Size(149, 24);
		this.TargetLanguageCombo.TabIndex = 13;
		this.SourceLanguageCombo.AllowDrop = true;
		this.SourceLanguageCombo.BackColor = SystemColors.Window;
		this.SourceLanguageCombo.Enabled = false;
		this.SourceLanguageCombo.ForeColor = SystemColors.WindowText;
		this.ListControlTools.SetItemData(this.SourceLanguageCombo, new int[5]);
		this.SourceLanguageCombo.Items.AddRange(new object[5]
		{
			Resources2.ox(828656865),
			Resources2.ox(828656880),
			Resources2.ox(828656892),
			Resources2.ox(828657418),
			Resources2.ox(828657433)
		});
		this.SourceLanguageCombo.Location = new Point(267, 453);
		this.SourceLanguageCombo.Margin = new Padding(4);
		this.SourceLanguageCombo.Name = Resources2.ox(828657001);
		this.SourceLanguageCombo.RightToLeft = RightToLeft.No;
		this.SourceLanguageCombo.Size = new Size(149, 24);
		this.SourceLanguageCombo.TabIndex = 12;
		this.FileList.AllowDrop = true;
		this.FileList.BackColor = SystemColors.Window;
		this.FileList.ForeColor = SystemColors.WindowText;
		this.ListControlTools.SetItemData(this.FileList, new int[0]);
		this.FileList.ItemHeight = 16;
		this.FileList.Location = new Point(11, 59);
		this.FileList.Margin = new Padding(4);
		this.FileList.Name = Resources2.ox(828657021);
		this.FileList.RightToLeft = RightToLeft.No;
		this.ListBoxTools.SetSelectionMode(this.FileList, SelectionMode.One);
		this.FileList.Size = new Size(779, 196);
		this.FileList.TabIndex = 9;
		this.BrowseButton.AllowDrop = true;
		this.BrowseButton.BackColor = SystemColors.Control;
		this.BrowseButton.ForeColor = SystemColors.ControlText;
		this.BrowseButton.Location = new Point(21, 10);
		this.BrowseButton.Margin = new Padding(4);
		this.BrowseButton.Name = Resources2.ox(828657037);
		this.BrowseButton.RightToLeft = RightToLeft.No;
		this.BrowseButton.Size = new Size(151, 41);
		this.BrowseButton.TabIndex = 8;
		this.BrowseButton.Text = Resources2.ox(828657447);
		this.BrowseButton.TextImageRelation = TextImageRelation.ImageAboveText;
		this.BrowseButton.UseVisualStyleBackColor = false;
		this.BrowseButton.Click += new EventHandler(this.BrowseButton_Click);
		this.AddFolderButton.AllowDrop = true;
		this.AddFolderButton.BackColor = SystemColors.Control;
		this.AddFolderButton.ForeColor = SystemColors.ControlText;
		this.AddFolderButton.Location = new Point(181, 10);
		this.AddFolderButton.Margin = new Padding(4);
		this.AddFolderButton.Name = Resources2.ox(828657054);
		this.AddFolderButton.RightToLeft = RightToLeft.No;
		this.AddFolderButton.Size = new Size(151, 41);
		this.AddFolderButton.TabIndex = 7;
		this.AddFolderButton.Text = Resources2.ox(828657465);
		this.AddFolderButton.TextImageRelation = TextImageRelation.ImageAboveText;
		this.AddFolderButton.UseVisualStyleBackColor = false;
		this.AddFolderButton.Click += new EventHandler(this.AddFolderButton_Click);
		this.RemoveButton.AllowDrop = true;
		this.RemoveButton.BackColor = SystemColors.Control;
		this.RemoveButton.ForeColor = SystemColors.ControlText;
		this.RemoveButton.Location = new Point(341, 10);
		this.RemoveButton.Margin = new Padding(4);
		this.RemoveButton.Name = Resources2.ox(828657076);
		this.RemoveButton.RightToLeft = RightToLeft.No;
		this.RemoveButton.Size = new Size(151, 41);
		this.RemoveButton.TabIndex = 6;
		this.RemoveButton.Text = Resources2.ox(828657485);
		this.RemoveButton.TextImageRelation = TextImageRelation.ImageAboveText;
		this.RemoveButton.UseVisualStyleBackColor = false;
		this.RemoveButton.Click += new EventHandler(this.RemoveButton_Click);
		this.ClearButton.AllowDrop = true;
		this.ClearButton.BackColor = SystemColors.Control;
		this.ClearButton.ForeColor = SystemColors.ControlText;
		this.ClearButton.Location = new Point(501, 10);
		this.ClearButton.Margin = new Padding(4);
		this.ClearButton.Name = Resources2.ox(828657093);
		this.ClearButton.RightToLeft = RightToLeft.No;
		this.ClearButton.Size = new Size(151, 41);
		this.ClearButton.TabIndex = 5;
		this.ClearButton.Text = Resources2.ox(828657503);
		this.ClearButton.TextImageRelation = TextImageRelation.ImageAboveText;
		this.ClearButton.UseVisualStyleBackColor = false;
		this.ClearButton.Click += new EventHandler(this.ClearButton_Click);
		this.CloseButton.AllowDrop = true;
		this.CloseButton.BackColor = SystemColors.Control;
		this.CloseButton.Font = new Font(Resources2.ox(828656610), 8f, FontStyle.Bold, GraphicsUnit.Point, 0);
		this.CloseButton.ForeColor = SystemColors.ControlText;
		this.CloseButton.Location = new Point(565, 561);
		this.CloseButton.Margin = new Padding(4);
		this.CloseButton.Name = Resources2.ox(828657108);
		this.CloseButton.RightToLeft = RightToLeft.No;
		this.CloseButton.Size = new Size(108, 41);
		this.CloseButton.TabIndex = 4;
		this.CloseButton.Text = Resources2.ox(828656637);
		this.CloseButton.TextImageRelation = TextImageRelation.ImageAboveText;
		this.CloseButton.UseVisualStyleBackColor = false;
		this.CloseButton.Click += new EventHandler(this.CloseButton_Click);
		this.RunButton.AllowDrop = true;
		this.RunButton.BackColor = SystemColors.Control;
		this.RunButton.Font = new Font(Resources2.ox(828656610), 8f, FontStyle.Bold, GraphicsUnit.Point, 0);
		this.RunButton.ForeColor = SystemColors.ControlText;
		this.RunButton.Location = new Point(683, 561);
		this.RunButton.Margin = new Padding(4);
		this.RunButton.Name = Resources2.ox(828657124);
		this.RunButton.RightToLeft = RightToLeft.No;
		this.RunButton.Size = new Size(108, 41);
		this.RunButton.TabIndex = 3;
		this.RunButton.Text = Resources2.ox(828657519);
		this.RunButton.TextImageRelation = TextImageRelation.ImageAboveText;
		this.RunButton.UseVisualStyleBackColor = false;
		this.RunButton.Click += new EventHandler(this.RunButton_Click);
		this.PathTextBox.AcceptsReturn = true;
		this.PathTextBox.AllowDrop = true;
		this.PathTextBox.BackColor = SystemColors.Window;
		this.PathTextBox.Cursor = Cursors.IBeam;
		this.PathTextBox.ForeColor = SystemColors.WindowText;
		this.PathTextBox.Location = new Point(11, 394);
		this.PathTextBox.Margin = new Padding(4);
		this.PathTextBox.MaxLength = 0;
		this.PathTextBox.Name = Resources2.ox(828657141);
		this.PathTextBox.RightToLeft = RightToLeft.No;
		this.PathTextBox.Size = new Size(715, 22);
		this.PathTextBox.TabIndex = 1;
		this.PathPickerButton.AllowDrop = true;
		this.PathPickerButton.BackColor = SystemColors.Control;
		this.PathPickerButton.Font = new Font(Resources2.ox(828656610), 13f, FontStyle.Regular, GraphicsUnit.Point, 0);
		this.PathPickerButton.ForeColor = SystemColors.ControlText;
		this.PathPickerButton.Location = new Point(736, 394);
		this.PathPickerButton.Margin = new Padding(4);
		this.PathPickerButton.Name = Resources2.ox(828656652);
		this.PathPickerButton.RightToLeft = RightToLeft.No;
		this.PathPickerButton.Size = new Size(55, 41);
		this.PathPickerButton.TabIndex = 0;
		this.PathPickerButton.Text = Resources2.ox(828657534);
		this.PathPickerButton.TextImageRelation = TextImageRelation.ImageAboveText;
		this.PathPickerButton.UseVisualStyleBackColor = false;
		this.PathPickerButton.Click += new EventHandler(this.PathPickerButton_Click);
		((Control)this.CommonDialogControl).Location = new Point(0, 0);
		((Control)this.CommonDialogControl).Name = Resources2.ox(828656700);
		((Control)this.CommonDialogControl).Size = new Size(0, 0);
		((Control)this.CommonDialogControl).TabIndex = 0;
		this.StatusLabel.AllowDrop = true;
		this.StatusLabel.BackColor = SystemColors.Control;
		this.StatusLabel.Font = new Font(Resources2.ox(828656610), 9f, FontStyle.Bold, GraphicsUnit.Point, 0);
		this.StatusLabel.ForeColor = SystemColors.ControlText;
		this.StatusLabel.Location = new Point(11, 266);
		this.StatusLabel.Margin = new Padding(4, 0, 4, 0);
		this.StatusLabel.Name = Resources2.ox(828656725);
		this.StatusLabel.RightToLeft = RightToLeft.No;
		this.StatusLabel.Size = new Size(705, 31);
		this.StatusLabel.TabIndex = 17;
		this.StatusLabel.Text = Resources2.ox(828657544);
		this.TargetLanguageLabel.AllowDrop = true;
		this.TargetLanguageLabel.BackColor = SystemColors.Control;
		this.TargetLanguageLabel.ForeColor = SystemColors.ControlText;
		this.TargetLanguageLabel.Location = new Point(448, 453);
		this.TargetLanguageLabel.Margin = new Padding(4, 0, 4, 0);
		this.TargetLanguageLabel.Name = Resources2.ox(828656571);
		this.TargetLanguageLabel.RightToLeft = RightToLeft.No;
		this.TargetLanguageLabel.Size = new Size(44, 21);
		this.TargetLanguageLabel.TabIndex = 15;
		this.TargetLanguageLabel.Text = Resources2.ox(828657570);
		this.SourceLanguageLabel.AllowDrop = true;
		this.SourceLanguageLabel.BackColor = SystemColors.Control;
		this.SourceLanguageLabel.ForeColor = SystemColors.ControlText;
		this.SourceLanguageLabel.Location = new Point(213, 453);
		this.SourceLanguageLabel.Margin = new Padding(4, 0, 4, 0);
		this.SourceLanguageLabel.Name = Resources2.ox(828656584);
		this.SourceLanguageLabel.RightToLeft = RightToLeft.No;
		this.SourceLanguageLabel.Size = new Size(44, 21);
		this.SourceLanguageLabel.TabIndex = 14;
		this.SourceLanguageLabel.Text = Resources2.ox(828657579);
		this.ResultLabel.AllowDrop = true;
		this.ResultLabel.BackColor = SystemColors.Control;
		this.ResultLabel.ForeColor = SystemColors.ControlText;
		this.ResultLabel.Location = new Point(21, 561);
		this.ResultLabel.Margin = new Padding(4, 0, 4, 0);
		this.ResultLabel.Name = Resources2.ox(828656738);
		this.ResultLabel.RightToLeft = RightToLeft.No;
		this.ResultLabel.Size = new Size(524, 41);
		this.ResultLabel.TabIndex = 11;
		this.InstructionLabel.AllowDrop = true;
		this.InstructionLabel.BackColor = SystemColors.Control;
		this.InstructionLabel.Font = new Font(Resources2.ox(828656610), 8f, FontStyle.Bold, GraphicsUnit.Point, 0);
		this.InstructionLabel.ForeColor = SystemColors.ControlText;
		this.InstructionLabel.Location = new Point(11, 354);
		this.InstructionLabel.Margin = new Padding(4, 0, 4, 0);
		this.InstructionLabel.Name = Resources2.ox(828656597);
		this.InstructionLabel.RightToLeft = RightToLeft.No;
		this.InstructionLabel.Size = new Size(780, 31);
		this.InstructionLabel.TabIndex = 2;
		this.InstructionLabel.Text = Resources2.ox(828657590);
		base.AllowDrop = true;
		this.AutoScaleDimensions = new SizeF(8f, 16f);
		this.AutoScaleMode = AutoScaleMode.Font;
		this.BackColor = SystemColors.Control;
		base.ClientSize = new Size(807, 618);
		base.Controls.Add(this.Progress);
		base.Controls.Add(this.TextFormatOption);
		base.Controls.Add(this.ExcelFormatOption);
		base.Controls.Add(this.WordFormatOption);
		base.Controls.Add(this.LanguageCheck);
		base.Controls.Add(this.TargetLanguageCombo);
		base.Controls.Add(this.SourceLanguageCombo);
		base.Controls.Add(this.FileList);
		base.Controls.Add(this.BrowseButton);
		base.Controls.Add(this.AddFolderButton);
		base.Controls.Add(this.RemoveButton);
		base.Controls.Add(this.ClearButton);
		base.Controls.Add(this.CloseButton);
		base.Controls.Add(this.RunButton);
		base.Controls.Add(this.PathTextBox);
		base.Controls.Add(this.PathPickerButton);
		base.Controls.Add(this.StatusLabel);
		base.Controls.Add(this.TargetLanguageLabel);
		base.Controls.Add(this.SourceLanguageLabel);
		base.Controls.Add(this.ResultLabel);
		base.Controls.Add(this.InstructionLabel);
		base.FormBorderStyle = FormBorderStyle.FixedSingle;
		base.Icon = (Icon)componentResourceManager.GetObject(Resources2.ox(828656296));
		base.Location = new Point(3, 29);
		base.Margin = new Padding(4);
		base.MaximizeBox = false;
		base.MinimizeBox = false;
		this.Name = Resources2.ox(828657181);
		base.RightToLeft = RightToLeft.No;
		base.StartPosition = FormStartPosition.CenterScreen;
		this.Text = Resources2.ox(828657197);
		this.Activated += new EventHandler(this.Form_Activated);
		this.Closed += new EventHandler(this.Form_Closed);
		((ISupportInitialize)this.ListControlTools).EndInit();
		this.ResumeLayout(false);
		this.PerformLayout();
	}

	/// <summary>
	/// Records this form in ActivateHelper each time it gains focus, unless it is already recorded
	/// there.
	/// </summary>
	private void Form_Activated(object eventSender, EventArgs eventArgs)
	{
		if ((object)ActivateHelper.myActiveForm != eventSender)
		{
			ActivateHelper.myActiveForm = (Form)eventSender;
		}
	}

	private void PathPickerButton_Click(object eventSender, EventArgs eventArgs)
	{
		PathTextBox.Text = PathUtils.BrowseForFolder(Resources2.ox(828657210));
	}

	private void CloseButton_Click(object eventSender, EventArgs eventArgs)
	{
		Close();
	}

	private void ClearButton_Click(object eventSender, EventArgs eventArgs)
	{
		FileList.Items.Clear();
	}

	private void RunButton_Click(object eventSender, EventArgs eventArgs)
	{
		if (FileList.Items.Count == 0)
		{
			MessageBox.Show(Resources2.ox(828657230), Resources2.ox(828657249), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
			return;
		}
		if (PathTextBox.Text.Trim() == string.Empty)
		{
			MessageBox.Show(Resources2.ox(828657265), Resources2.ox(828657295), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
			return;
		}
		// The source and target languages are only required when the language box is checked.
		if (LanguageCheck.CheckState == CheckState.Checked && (SourceLanguageCombo.Text == string.Empty || TargetLanguageCombo.Text == string.Empty))
		{
			MessageBox.Show(Resources2.ox(828657320), Resources2.ox(828657295), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
			return;
		}
		// The checks run in order and a later one overwrites an earlier one, so outputFormat is 0
		// (Excel), 1 (Word) or 2 (text), and 0 when no option is checked.
		int outputFormat = 0;
		// For example, if only the text option is checked, the value becomes 2.
		if (WordFormatOption.Checked)
		{
			outputFormat = 1;
		}
		if (ExcelFormatOption.Checked)
		{
			outputFormat = 0;
		}
		if (TextFormatOption.Checked)
		{
			outputFormat = 2;
		}
		AttributeExporter.ExportListItems(FileList, PathTextBox, SourceLanguageCombo, TargetLanguageCombo, Progress, LanguageCheck, ResultLabel, outputFormat, null, null, null, null);
	}

	private void InitializeDialogs()
	{
		FileDialog.CheckFileExists = true;
		FileDialog.CheckPathExists = true;
		FileDialog.Multiselect = true;
	}

	private void AddFolderButton_Click(object eventSender, EventArgs eventArgs)
	{
		DirectoryInfo directoryInfo = null;
		string folderPath = PathUtils.BrowseForFolder(Resources2.ox(828657210));
		if (folderPath != string.Empty)
		{
			directoryInfo = new DirectoryInfo(folderPath);
			FileInfo[] files = directoryInfo.GetFiles();
			foreach (FileInfo file in files)
			{
				// Matches files by their last three characters, upper-cased, against a resource
				// string; Math.Max keeps Substring valid for names shorter than three characters.
				// GetFiles reads only the chosen folder and not its subfolders.
				if (file.FullName.Substring(Math.Max(file.FullName.Length - 3, 0)).ToUpper() == Resources2.ox(828657350))
				{
					ListControl_Extenders.AddItem(FileList, file.FullName);
				}
			}
		}
	}

	private void BrowseButton_Click(object eventSender, EventArgs eventArgs)
	{
		string[] parts = null;
		string folder = string.Empty;
		FileDialog.FileName = string.Empty;
		FileDialog.Filter = Resources2.ox(828657360);
		FileDialog.ShowDialog();
		int index;
		string fileName = FileDialog.FileName;
		if (fileName != string.Empty)
		{
			// With several files selected, the array becomes the folder followed by the bare
			// names, e.g. C:\d\a.x and C:\d\b.x give [C:\d, a.x, b.x]. A single selection gives
			// one element holding the full path.
			parts = FileDialog.FileNames.Length > 1
				? new[] { Path.GetDirectoryName(FileDialog.FileNames[0]) }.Concat(FileDialog.FileNames.Select(f => Path.GetFileName(f))).ToArray()
				: fileName.Split('\0');
			// One element means a single full path, which is added as is and needs no folder
			// joined to it.
			if (parts.GetUpperBound(0) == parts.GetLowerBound(0))
			{
				if (ProcessingState.IsProcessing() && FileList.Items.Count > 0)
				{
					MessageBox.Show(Resources2.ox(828657394));
				}
				else
				{
					ListControl_Extenders.AddItem(FileList, parts[parts.GetLowerBound(0)]);
				}
				return;
			}
			folder = parts[parts.GetLowerBound(0)];
			// Appends the separator from resources when the folder doesn't already end with it;
			// Math.Max guards an empty folder string.
			if (folder.Substring(Math.Max(folder.Length - 1, 0)) != Resources2.ox(828653847))
			{
				folder += Resources2.ox(828653847);
			}
			int upperBound = parts.GetUpperBound(0);
			for (index = parts.GetLowerBound(0) + 1; index <= upperBound; index++)
			{
				// The check repeats for each file, so if processing starts partway through, the
				// files added before it stay in the list.
				if (ProcessingState.IsProcessing() && FileList.Items.Count > 0)
				{
					MessageBox.Show(Resources2.ox(828657394));
					return;
				}
				ListControl_Extenders.AddItem(FileList, folder + parts[index]);
			}
		}
	}

	private void RemoveButton_Click(object eventSender, EventArgs eventArgs)
	{
		// An index of -1 means nothing is selected, and then nothing is removed.
		if (ListBoxHelper.GetSelectedIndex(FileList) > -1)
		{
			ListControl_Extenders.RemoveItem(FileList, ListBoxHelper.GetSelectedIndex(FileList));
		}
	}

	private void LanguageCheck_CheckStateChanged(object eventSender, EventArgs eventArgs)
	{
		// Any change to Checked or Indeterminate is reset at once. Setting Unchecked raises this
		// event again, but the condition is then false, so it stops there.
		if (LanguageCheck.CheckState != CheckState.Unchecked)
		{
			LanguageCheck.CheckState = CheckState.Unchecked;
		}
	}

	private void Form_Closed(object eventSender, EventArgs eventArgs)
	{
	}
}
