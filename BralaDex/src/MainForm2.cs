/*
 * A form that collects a list of files, a folder path, one of three radio options and an optional
 * pair of combo-box choices, then shows MainForm3's shared instance once those inputs pass
 * validation. Files enter the list either a whole folder at a time, filtered by the last three
 * characters of each name, or through the open-file dialog, and Remove and Clear edit that list. A
 * static default instance is shared through GetInstance, which builds a new form whenever the
 * current one is null or disposed. CreateInstance is the route that also turns on multi-selection
 * in the open-file dialog.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using UpgradeHelpers.Gui;
using UpgradeStubs;

internal sealed class MainForm2 : Form
{
    /// <summary>
    /// Shared form returned by GetInstance; SetInstance can replace it with any form, including
    /// null.
    /// </summary>
    private static MainForm2 defaultInstance;
    /// <summary>
    /// True only while GetInstance is inside CreateInstance, so the constructor knows the form it
    /// is building should become the default.
    /// </summary>
    private static bool initializingDefaultInstance;
    private IContainer components;
    public ToolTip toolTip;
    public RadioButton textFormatOption;
    public RadioButton excelFormatOption;
    public RadioButton wordFormatOption;
    public Button pathPickerButton;
    public TextBox pathTextBox;
    public Button runButton;
    public Button closeButton;
    public Button clearButton;
    public Button removeButton;
    public Button addFolderButton;
    public Button addFilesButton;
    public ListBox itemsListBox;
    public ComboBox sourceLanguageComboBox;
    public ComboBox targetLanguageComboBox;
    public CheckBox languageCheckBox;
    public OpenFileDialog openFileDialog;
    public AxMSComDlg_AxCommonDialog comDialog;
    public Label titleLabel;
    public Label promptLabel;
    public Label hintLabel;
    public Label sourceLanguageLabel;
    public Label targetLanguageLabel;
    public ListControlHelper listControlHelper;
    public ListBoxHelper listBoxHelper;

    private string[] visualControls = new string[] { Resources2.ox(828656441), Resources2.ox(828656458), Resources2.ox(828656912), Resources2.ox(828656928), Resources2.ox(828656947), Resources2.ox(828656652), Resources2.ox(828657141), Resources2.ox(828657124), Resources2.ox(828657108), Resources2.ox(828657093), Resources2.ox(828657076), Resources2.ox(828657054), Resources2.ox(828657037), Resources2.ox(828657021), Resources2.ox(828657001), Resources2.ox(828656982), Resources2.ox(828656965), Resources2.ox(828656671), Resources2.ox(828656700), Resources2.ox(828656725), Resources2.ox(828656597), Resources2.ox(828656738), Resources2.ox(828656584), Resources2.ox(828656571), Resources2.ox(828656776), Resources2.ox(828656755) };

    /// <summary>
    /// A new form claims the default slot only when none exists, and then only if GetInstance is
    /// creating it or this type declares the assembly's entry point. Any exception from the
    /// reflection check is swallowed, so the form is still built without becoming the default.
    /// </summary>
    public MainForm2()
    {
        if (defaultInstance == null)
        {
            if (initializingDefaultInstance)
            {
                defaultInstance = this;
            }
            else
            {
                try
                {
                    if (System.Reflection.Assembly.GetExecutingAssembly().EntryPoint != null && System.Reflection.Assembly.GetExecutingAssembly().EntryPoint.DeclaringType == GetType())
                    {
                        defaultInstance = this;
                    }
                }
                catch { }
            }
        }
        InitializeComponent();
    }

    /// <summary>
    /// A disposed default is replaced as well as a null one, so callers never get back a closed
    /// form from here.
    /// </summary>
    public static MainForm2 GetInstance()
    {
        if (defaultInstance == null || defaultInstance.IsDisposed)
        {
            initializingDefaultInstance = true;
            defaultInstance = CreateInstance();
            initializingDefaultInstance = false;
        }
        return defaultInstance;
    }

    public static void SetInstance(MainForm2 instance)
    {
        defaultInstance = instance;
    }

    /// <summary>
    /// Forms made with a plain new skip InitializeDialog, so their open-file dialog keeps its
    /// default single selection.
    /// </summary>
    public static MainForm2 CreateInstance()
    {
        MainForm2 form = new MainForm2();
        form.InitializeDialog();
        return form;
    }

    /// <summary>
    /// Creates and lays out every control and wires the click, Activated and Closed handlers. The
    /// first radio option checked at start is excelFormatOption, and the check box and both combo
    /// boxes start disabled. The BeginInit and EndInit calls bracket the item-data setup done
    /// through listControlHelper.
    /// </summary>
    [System.Diagnostics.DebuggerStepThrough]
    private void InitializeComponent()
    {
        components = new System.ComponentModel.Container();
        toolTip = new ToolTip(components);
        textFormatOption = new RadioButton();
        excelFormatOption = new RadioButton();
        wordFormatOption = new RadioButton();
        pathPickerButton = new Button();
        pathTextBox = new TextBox();
        runButton = new Button();
        closeButton = new Button();
        clearButton = new Button();
        removeButton = new Button();
        addFolderButton = new Button();
        addFilesButton = new Button();
        itemsListBox = new ListBox();
        sourceLanguageComboBox = new ComboBox();
        targetLanguageComboBox = new ComboBox();
        languageCheckBox = new CheckBox();
        openFileDialog = new OpenFileDialog();
        comDialog = new AxMSComDlg_AxCommonDialog();
        titleLabel = new Label();
        promptLabel = new Label();
        hintLabel = new Label();
        sourceLanguageLabel = new Label();
        targetLanguageLabel = new Label();
        listControlHelper = new ListControlHelper(components);
        listBoxHelper = new ListBoxHelper(components);
        ((System.ComponentModel.ISupportInitialize)(listControlHelper)).BeginInit();
        SuspendLayout();
        textFormatOption.AllowDrop = true;
        textFormatOption.BackColor = SystemColors.Control;
        textFormatOption.ForeColor = SystemColors.ControlText;
        textFormatOption.Location = new Point(267, 305);
        textFormatOption.Margin = new Padding(4);
        textFormatOption.Name = Resources2.ox(828656912);
        textFormatOption.RightToLeft = RightToLeft.No;
        textFormatOption.Size = new Size(119, 31);
        textFormatOption.TabIndex = 19;
        textFormatOption.Text = Resources2.ox(828656805);
        textFormatOption.UseVisualStyleBackColor = false;
        excelFormatOption.AllowDrop = true;
        excelFormatOption.BackColor = SystemColors.Control;
        excelFormatOption.Checked = true;
        excelFormatOption.ForeColor = SystemColors.ControlText;
        excelFormatOption.Location = new Point(139, 305);
        excelFormatOption.Margin = new Padding(4);
        excelFormatOption.Name = Resources2.ox(828656928);
        excelFormatOption.RightToLeft = RightToLeft.No;
        excelFormatOption.Size = new Size(119, 31);
        excelFormatOption.TabIndex = 18;
        excelFormatOption.TabStop = true;
        excelFormatOption.Text = Resources2.ox(828656815);
        excelFormatOption.UseVisualStyleBackColor = false;
        wordFormatOption.AllowDrop = true;
        wordFormatOption.BackColor = SystemColors.Control;
        wordFormatOption.ForeColor = SystemColors.ControlText;
        wordFormatOption.Location = new Point(11, 305);
        wordFormatOption.Margin = new Padding(4);
        wordFormatOption.Name = Resources2.ox(828656947);
        wordFormatOption.RightToLeft = RightToLeft.No;
        wordFormatOption.Size = new Size(119, 31);
        wordFormatOption.TabIndex = 17;
        wordFormatOption.Text = Resources2.ox(828656830);
        wordFormatOption.UseVisualStyleBackColor = false;
        pathPickerButton.AllowDrop = true;
        pathPickerButton.BackColor = SystemColors.Control;
        pathPickerButton.Font = new Font(Resources2.ox(828656610), 13F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
        pathPickerButton.ForeColor = SystemColors.ControlText;
        pathPickerButton.Location = new Point(736, 394);
        pathPickerButton.Margin = new Padding(4);
        pathPickerButton.Name = Resources2.ox(828656652);
        pathPickerButton.RightToLeft = RightToLeft.No;
        pathPickerButton.Size = new Size(55, 41);
        pathPickerButton.TabIndex = 11;
        pathPickerButton.Text = Resources2.ox(828657534);
        pathPickerButton.TextImageRelation = TextImageRelation.ImageAboveText;
        pathPickerButton.UseVisualStyleBackColor = false;
        pathPickerButton.Click += new EventHandler(this.PathPickerButton_Click);
        pathTextBox.AcceptsReturn = true;
        pathTextBox.AllowDrop = true;
        pathTextBox.BackColor = SystemColors.Window;
        pathTextBox.Cursor = Cursors.IBeam;
        pathTextBox.ForeColor = SystemColors.WindowText;
        pathTextBox.Location = new Point(11, 394);
        pathTextBox.Margin = new Padding(4);
        pathTextBox.MaxLength = 0;
        pathTextBox.Name = Resources2.ox(828657141);
        pathTextBox.RightToLeft = RightToLeft.No;
        pathTextBox.Size = new Size(715, 22);
        pathTextBox.TabIndex = 10;
        runButton.AllowDrop = true;
        runButton.BackColor = SystemColors.Control;
        runButton.Font = new Font(Resources2.ox(828656610), 8F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
        runButton.ForeColor = SystemColors.ControlText;
        runButton.Location = new Point(683, 502);
        runButton.Margin = new Padding(4);
        runButton.Name = Resources2.ox(828657124);
        runButton.RightToLeft = RightToLeft.No;
        runButton.Size = new Size(108, 41);
        runButton.TabIndex = 9;
        runButton.Text = Resources2.ox(828653855);
        runButton.TextImageRelation = TextImageRelation.ImageAboveText;
        runButton.UseVisualStyleBackColor = false;
        runButton.Click += new EventHandler(this.RunButton_Click);
        closeButton.AllowDrop = true;
        closeButton.BackColor = SystemColors.Control;
        closeButton.Font = new Font(Resources2.ox(828656610), 8F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
        closeButton.ForeColor = SystemColors.ControlText;
        closeButton.Location = new Point(565, 502);
        closeButton.Margin = new Padding(4);
        closeButton.Name = Resources2.ox(828657108);
        closeButton.RightToLeft = RightToLeft.No;
        closeButton.Size = new Size(108, 41);
        closeButton.TabIndex = 8;
        closeButton.Text = Resources2.ox(828656637);
        closeButton.TextImageRelation = TextImageRelation.ImageAboveText;
        closeButton.UseVisualStyleBackColor = false;
        closeButton.Click += new EventHandler(this.CloseButton_Click);
        clearButton.AllowDrop = true;
        clearButton.BackColor = SystemColors.Control;
        clearButton.ForeColor = SystemColors.ControlText;
        clearButton.Location = new Point(501, 10);
        clearButton.Margin = new Padding(4);
        clearButton.Name = Resources2.ox(828657093);
        clearButton.RightToLeft = RightToLeft.No;
        clearButton.Size = new Size(151, 41);
        clearButton.TabIndex = 7;
        clearButton.Text = Resources2.ox(828657503);
        clearButton.TextImageRelation = TextImageRelation.ImageAboveText;
        clearButton.UseVisualStyleBackColor = false;
        clearButton.Click += new EventHandler(this.ClearButton_Click);
        removeButton.AllowDrop = true;
        removeButton.BackColor = SystemColors.Control;
        removeButton.ForeColor = SystemColors.ControlText;
        removeButton.Location = new Point(341, 10);
        removeButton.Margin = new Padding(4);
        removeButton.Name = Resources2.ox(828657076);
        removeButton.RightToLeft = RightToLeft.No;
        removeButton.Size = new Size(151, 41);
        removeButton.TabIndex = 6;
        removeButton.Text = Resources2.ox(828657485);
        removeButton.TextImageRelation = TextImageRelation.ImageAboveText;
        removeButton.UseVisualStyleBackColor = false;
        removeButton.Click += new EventHandler(this.RemoveButton_Click);
        addFolderButton.AllowDrop = true;
        addFolderButton.BackColor = SystemColors.Control;
        addFolderButton.ForeColor = SystemColors.ControlText;
        addFolderButton.Location = new Point(181, 10);
        addFolderButton.Margin = new Padding(4);
        addFolderButton.Name = Resources2.ox(828657054);
        addFolderButton.RightToLeft = RightToLeft.No;
        addFolderButton.Size = new Size(151, 41);
        addFolderButton.TabIndex = 5;
        addFolderButton.Text = Resources2.ox(828657465);
        addFolderButton.TextImageRelation = TextImageRelation.ImageAboveText;
        addFolderButton.UseVisualStyleBackColor = false;
        addFolderButton.Click += new EventHandler(this.AddFolderButton_Click);
        addFilesButton.AllowDrop = true;
        addFilesButton.BackColor = SystemColors.Control;
        addFilesButton.ForeColor = SystemColors.ControlText;
        addFilesButton.Location = new Point(21, 10);
        addFilesButton.Margin = new Padding(4);
        addFilesButton.Name = Resources2.ox(828657037);
        addFilesButton.RightToLeft = RightToLeft.No;
        addFilesButton.Size = new Size(151, 41);
        addFilesButton.TabIndex = 4;
        addFilesButton.Text = Resources2.ox(828657447);
        addFilesButton.TextImageRelation = TextImageRelation.ImageAboveText;
        addFilesButton.UseVisualStyleBackColor = false;
        addFilesButton.Click += new EventHandler(this.AddFilesButton_Click);
        itemsListBox.AllowDrop = true;
        itemsListBox.BackColor = SystemColors.Window;
        itemsListBox.ForeColor = SystemColors.WindowText;
        listControlHelper.SetItemData((System.Windows.Forms.ListControl)itemsListBox, new int[] {
            });
        itemsListBox.ItemHeight = 16;
        itemsListBox.Location = new Point(11, 59);
        itemsListBox.Margin = new Padding(4);
        itemsListBox.Name = Resources2.ox(828657021);
        itemsListBox.RightToLeft = RightToLeft.No;
        listBoxHelper.SetSelectionMode(itemsListBox, SelectionMode.One);
        itemsListBox.Size = new Size(779, 196);
        itemsListBox.TabIndex = 3;
        sourceLanguageComboBox.AllowDrop = true;
        sourceLanguageComboBox.BackColor = SystemColors.Window;
        sourceLanguageComboBox.Enabled = false;
        sourceLanguageComboBox.ForeColor = SystemColors.WindowText;
        listControlHelper.SetItemData((System.Windows.Forms.ListControl)sourceLanguageComboBox, new int[] {
            0,
            0,
            0,
            0,
            0});
        sourceLanguageComboBox.Items.AddRange(new object[] {
            Resources2.ox(828656865),
            Resources2.ox(828656880),
            Resources2.ox(828656892),
            Resources2.ox(828657418),
            Resources2.ox(828657433)});
        sourceLanguageComboBox.Location = new Point(267, 453);
        sourceLanguageComboBox.Margin = new Padding(4);
        sourceLanguageComboBox.Name = Resources2.ox(828657001);
        sourceLanguageComboBox.RightToLeft = RightToLeft.No;
        sourceLanguageComboBox.Size = new Size(149, 24);
        sourceLanguageComboBox.TabIndex = 2;
        targetLanguageComboBox.AllowDrop = true;
        targetLanguageComboBox.BackColor = SystemColors.Window;
        targetLanguageComboBox.Enabled = false;
        targetLanguageComboBox.ForeColor = SystemColors.WindowText;
        listControlHelper.SetItemData((System.Windows.Forms.ListControl)targetLanguageComboBox, new int[] {
            0,
            0,
            0,
            0,
            0});
        targetLanguageComboBox.Items.AddRange(new object[] {
            Resources2.ox(828656865),
            Resources2.ox(828656880),
            Resources2.ox(828656892),
            Resources2.ox(828657418),
            Resources2.ox(828657433)});
        targetLanguageComboBox.Location = new Point(512, 453);
        targetLanguageComboBox.Margin = new Padding(4);
        targetLanguageComboBox.Name = Resources2.ox(828656982);
        targetLanguageComboBox.RightToLeft = RightToLeft.No;
        targetLanguageComboBox.Size = new Size(149, 24);
        targetLanguageComboBox.TabIndex = 1;
        languageCheckBox.AllowDrop = true;
        languageCheckBox.BackColor = SystemColors.Control;
        languageCheckBox.Enabled = false;
        languageCheckBox.ForeColor = SystemColors.ControlText;
        languageCheckBox.Location = new Point(11, 453);
        languageCheckBox.Margin = new Padding(4);
        languageCheckBox.Name = Resources2.ox(828656965);
        languageCheckBox.RightToLeft = RightToLeft.No;
        languageCheckBox.Size = new Size(129, 31);
        languageCheckBox.TabIndex = 0;
        languageCheckBox.Text = Resources2.ox(828656844);
        languageCheckBox.UseVisualStyleBackColor = false;
        comDialog.Location = new Point(0, 0);
        comDialog.Name = Resources2.ox(828656700);
        comDialog.Size = new Size(0, 0);
        comDialog.TabIndex = 0;
        titleLabel.AllowDrop = true;
        titleLabel.BackColor = SystemColors.Control;
        titleLabel.Font = new Font(Resources2.ox(828656610), 9F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
        titleLabel.ForeColor = SystemColors.ControlText;
        titleLabel.Location = new Point(11, 266);
        titleLabel.Margin = new Padding(4, 0, 4, 0);
        titleLabel.Name = Resources2.ox(828656725);
        titleLabel.RightToLeft = RightToLeft.No;
        titleLabel.Size = new Size(705, 31);
        titleLabel.TabIndex = 16;
        titleLabel.Text = Resources2.ox(828653866);
        promptLabel.AllowDrop = true;
        promptLabel.BackColor = SystemColors.Control;
        promptLabel.Font = new Font(Resources2.ox(828656610), 9F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
        promptLabel.ForeColor = SystemColors.ControlText;
        promptLabel.Location = new Point(11, 354);
        promptLabel.Margin = new Padding(4, 0, 4, 0);
        promptLabel.Name = Resources2.ox(828656597);
        promptLabel.RightToLeft = RightToLeft.No;
        promptLabel.Size = new Size(609, 31);
        promptLabel.TabIndex = 15;
        promptLabel.Text = Resources2.ox(828653892);
        hintLabel.AllowDrop = true;
        hintLabel.BackColor = SystemColors.Control;
        hintLabel.ForeColor = SystemColors.ControlText;
        hintLabel.Location = new Point(21, 502);
        hintLabel.Margin = new Padding(4, 0, 4, 0);
        hintLabel.Name = Resources2.ox(828656738);
        hintLabel.RightToLeft = RightToLeft.No;
        hintLabel.Size = new Size(524, 41);
        hintLabel.TabIndex = 14;
        sourceLanguageLabel.AllowDrop = true;
        sourceLanguageLabel.BackColor = SystemColors.Control;
        sourceLanguageLabel.ForeColor = SystemColors.ControlText;
        sourceLanguageLabel.Location = new Point(213, 453);
        sourceLanguageLabel.Margin = new Padding(4, 0, 4, 0);
        sourceLanguageLabel.Name = Resources2.ox(828656584);
        sourceLanguageLabel.RightToLeft = RightToLeft.No;
        sourceLanguageLabel.Size = new Size(44, 21);
        sourceLanguageLabel.TabIndex = 13;
        sourceLanguageLabel.Text = Resources2.ox(828657579);
        targetLanguageLabel.AllowDrop = true;
        targetLanguageLabel.BackColor = SystemColors.Control;
        targetLanguageLabel.ForeColor = SystemColors.ControlText;
        targetLanguageLabel.Location = new Point(448, 453);
        targetLanguageLabel.Margin = new Padding(4, 0, 4, 0);
        targetLanguageLabel.Name = Resources2.ox(828656571);
        targetLanguageLabel.RightToLeft = RightToLeft.No;
        targetLanguageLabel.Size = new Size(44, 21);
        targetLanguageLabel.TabIndex = 12;
        targetLanguageLabel.Text = Resources2.ox(828657570);
        AllowDrop = true;
        AutoScaleDimensions = new SizeF(8F, 16F);
        AutoScaleMode = AutoScaleMode.Font;
        BackColor = SystemColors.Control;
        ClientSize = new Size(803, 554);
        Controls.Add(textFormatOption);
        Controls.Add(excelFormatOption);
        Controls.Add(wordFormatOption);
        Controls.Add(pathPickerButton);
        Controls.Add(pathTextBox);
        Controls.Add(runButton);
        Controls.Add(closeButton);
        Controls.Add(clearButton);
        Controls.Add(removeButton);
        Controls.Add(addFolderButton);
        Controls.Add(addFilesButton);
        Controls.Add(itemsListBox);
        Controls.Add(sourceLanguageComboBox);
        Controls.Add(targetLanguageComboBox);
        Controls.Add(languageCheckBox);
        Controls.Add(titleLabel);
        Controls.Add(promptLabel);
        Controls.Add(hintLabel);
        Controls.Add(sourceLanguageLabel);
        Controls.Add(targetLanguageLabel);
        Margin = new Padding(4);
        Name = Resources2.ox(828653965);
        RightToLeft = RightToLeft.No;
        StartPosition = FormStartPosition.CenterScreen;
        Text = Resources2.ox(828653989);
        Activated += new EventHandler(this.MainForm2_Activated);
        Closed += new EventHandler(this.MainForm2_Closed);
        ((System.ComponentModel.ISupportInitialize)(listControlHelper)).EndInit();
        ResumeLayout(false);
        PerformLayout();
    }

    private void MainForm2_Activated(object sender, EventArgs e)
    {
        if (!(UpgradeHelpers.Gui.ActivateHelper.myActiveForm == sender))
        {
            // Records this form as the helper's active form, assigning only when it is not already
            // the one stored.
            UpgradeHelpers.Gui.ActivateHelper.myActiveForm = (Form)sender;
        }
    }

    private void AddFolderButton_Click(object sender, EventArgs e)
    {
        System.IO.DirectoryInfo folder = null;
        string folderPath = PathUtils.BrowseForFolder(Resources2.ox(828657210));
        // An empty result is taken as no choice, and nothing is added.
        if (folderPath != string.Empty)
        {
            folder = new System.IO.DirectoryInfo(folderPath);
            // GetFiles lists only the folder's top level, so files in subfolders are not added.
            foreach (System.IO.FileInfo file in folder.GetFiles())
            {
                // Math.Max keeps the start index at zero, so a two-character name is compared
                // whole instead of throwing.
                if (file.FullName.Substring(System.Math.Max(file.FullName.Length - 3, 0)).ToUpper() == Resources2.ox(828657350))
                {
                    ListControl_Extenders.AddItem(itemsListBox, file.FullName);
                }
            }
        }
    }

    private void AddFilesButton_Click(object sender, EventArgs e)
    {
        string[] parts = null;
        string folder = string.Empty;
        openFileDialog.FileName = string.Empty;
        openFileDialog.Filter = Resources2.ox(828657360);
        openFileDialog.ShowDialog();
        int index;
        string fileName = openFileDialog.FileName;
        if (fileName != string.Empty)
        {
            string[] selected = openFileDialog.FileNames;
            // With several files picked, parts becomes the folder followed by the bare names. For
            // example, picking x.txt and y.txt from one folder gives three entries: the folder,
            // x.txt and y.txt. A single pick is split on the NUL character, which normally leaves
            // one full path.
            parts = selected.Length > 1
                ? new[] { System.IO.Path.GetDirectoryName(selected[0]) }.Concat(selected.Select(System.IO.Path.GetFileName)).ToArray()
                : fileName.Split(new char[] { (char)0 });
            // Equal bounds mean a single entry, which is already a full path and is added as is.
            if (parts.GetUpperBound(0) == parts.GetLowerBound(0))
            {
                // While IsProcessing is true, a list that already holds items rejects the addition
                // with a message.
                if (ProcessingState.IsProcessing())
                {
                    if (itemsListBox.Items.Count > 0)
                    {
                        MessageBox.Show(Resources2.ox(828657394));
                        return;
                    }
                }
                ListControl_Extenders.AddItem(itemsListBox, parts[parts.GetLowerBound(0)]);
            }
            else
            {
                folder = parts[parts.GetLowerBound(0)];
                int last;
                // The separator value is appended only when the folder does not already end with
                // it, so joining never doubles it.
                if (folder.Substring(System.Math.Max(folder.Length - 1, 0)) != Resources2.ox(828653847))
                {
                    folder += Resources2.ox(828653847);
                }
                last = parts.GetUpperBound(0);
                // Starts at the entry after the folder. In the three-entry example, indexes 1 and
                // 2 are each joined to the folder.
                index = parts.GetLowerBound(0) + 1;
                while (index <= last)
                {
                    // Once the first file lands in an empty list, the count is above zero, so
                    // while processing is active the loop stops with the message after adding at
                    // most one file.
                    if (ProcessingState.IsProcessing())
                    {
                        if (itemsListBox.Items.Count > 0)
                        {
                            MessageBox.Show(Resources2.ox(828657394));
                            return;
                        }
                    }
                    ListControl_Extenders.AddItem(itemsListBox, folder + parts[index]);
                    index++;
                }
            }
        }
    }

    private void PathPickerButton_Click(object sender, EventArgs e)
    {
        string folderPath = PathUtils.BrowseForFolder(Resources2.ox(828657210));
        // Overwrites the box with whatever comes back, including an empty string.
        pathTextBox.Text = folderPath;
    }

    private void CloseButton_Click(object sender, EventArgs e)
    {
        Close();
    }

    private void ClearButton_Click(object sender, EventArgs e)
    {
        itemsListBox.Items.Clear();
    }

    private void RemoveButton_Click(object sender, EventArgs e)
    {
        // A value of -1 means nothing is selected, so the click does nothing.
        if (ListBoxHelper.GetSelectedIndex(itemsListBox) > -1)
        {
            ListControl_Extenders.RemoveItem(itemsListBox, ListBoxHelper.GetSelectedIndex(itemsListBox));
        }
    }

    private void RunButton_Click(object sender, EventArgs e)
    {
        // Checks run in order: the list must be non-empty, the path must be non-blank after
        // trimming, and both combo texts must be set when the check box is checked. Only the first
        // failing check is reported.
        if (itemsListBox.Items.Count == 0)
        {
            MessageBox.Show(Resources2.ox(828654024), Resources2.ox(828657249), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
        }
        else
        {
            if (pathTextBox.Text.Trim() == string.Empty)
            {
                MessageBox.Show(Resources2.ox(828654065), Resources2.ox(828657295), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
            else
            {
                if (languageCheckBox.CheckState == CheckState.Checked)
                {
                    if (sourceLanguageComboBox.Text == string.Empty || targetLanguageComboBox.Text == string.Empty)
                    {
                        MessageBox.Show(Resources2.ox(828653615), Resources2.ox(828657295), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        return;
                    }
                }
                MainForm3.GetInstance().Show();
            }
        }
    }

    private void InitializeDialog()
    {
        openFileDialog.CheckFileExists = true;
        openFileDialog.CheckPathExists = true;
        // Multiselect lets FileNames hold more than one path, which the several-file branch of
        // AddFilesButton_Click relies on.
        openFileDialog.Multiselect = true;
    }

    private void MainForm2_Closed(object sender, EventArgs e)
    {
    }
}
