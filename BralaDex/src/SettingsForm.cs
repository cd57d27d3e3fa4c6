/*
 * Edits the export settings, which are a check state, a number and a list of lines. CreateInstance
 * fills the controls through AttributeExporter.LoadExportSettings, and saving writes them to a
 * file beside the executable. That is the same file whose presence ActivationForm.CheckActivation
 * tests. The default-instance handling works the same way as in ActivationForm.
 */
using System;
using System.Drawing;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Windows.Forms;
using System.Reflection;
using UpgradeHelpers.Helpers;
using Microsoft.VisualBasic.CompilerServices;
using UpgradeHelpers;
using UpgradeHelpers.Gui;
using BralaDex;

internal sealed class SettingsForm : System.Windows.Forms.Form
{

		private static SettingsForm defaultInstance;
		private static bool initializingDefaultInstance;
		private System.ComponentModel.IContainer components;
		private string[] visualControls = {

				Resources2.ox(828656441), 
			Resources2.ox(828656458), 
			Resources2.ox(828656476), 
			Resources2.ox(828656491), 
			Resources2.ox(828656506), 
			Resources2.ox(828656528), 
			Resources2.ox(828656554), 
			Resources2.ox(828656571), 
			Resources2.ox(828656584), 
			Resources2.ox(828656597)};
		public System.Windows.Forms.ToolTip HelpToolTip;
		public System.Windows.Forms.Button CancelButton;
		public System.Windows.Forms.Button SaveButton;
		public System.Windows.Forms.TextBox NumberTextBox;
		public System.Windows.Forms.CheckBox FlagCheckBox;
		public System.Windows.Forms.TextBox NotesTextBox;
		public System.Windows.Forms.Label DescriptionLabel;
		public System.Windows.Forms.Label LengthLabel;
		public System.Windows.Forms.Label NotesHeaderLabel;

		public SettingsForm()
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
								catch
						{
								}
						}
				}
				InitializeComponent();
		}

		public static SettingsForm GetInstance()
		{
				// A closed form is disposed, so reopening it builds a new one and reloads the
				// saved settings.
				if (defaultInstance == null || defaultInstance.IsDisposed)
				{
						initializingDefaultInstance = true;
						defaultInstance = CreateInstance();
						initializingDefaultInstance = false;
				}

				return defaultInstance;
		}
    public static void SetInstance(SettingsForm argInstance)
    {

        defaultInstance = argInstance;
    }
    public static SettingsForm CreateInstance()
		{

			
				SettingsForm instance;

				instance = new SettingsForm();
				instance.LoadSettings();

				return instance;

		}
		[System.Diagnostics.DebuggerStepThrough]
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SettingsForm));
			this.components = new System.ComponentModel.Container();
			this.HelpToolTip = new System.Windows.Forms.ToolTip(this.components);
			this.CancelButton = new System.Windows.Forms.Button();
			this.SaveButton = new System.Windows.Forms.Button();
			this.NumberTextBox = new System.Windows.Forms.TextBox();
			this.FlagCheckBox = new System.Windows.Forms.CheckBox();
			this.NotesTextBox = new System.Windows.Forms.TextBox();
			this.DescriptionLabel = new System.Windows.Forms.Label();
			this.LengthLabel = new System.Windows.Forms.Label();
			this.NotesHeaderLabel = new System.Windows.Forms.Label();
			this.SuspendLayout();
			// 
			// CancelButton
			// 
			this.CancelButton.AllowDrop = true;
			this.CancelButton.BackColor = System.Drawing.SystemColors.Control;
			this.CancelButton.Font = new System.Drawing.Font(Resources2.ox(828656610), 8F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.CancelButton.ForeColor = System.Drawing.SystemColors.ControlText;
			this.CancelButton.Location = new System.Drawing.Point(459, 443);
			this.CancelButton.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
			this.CancelButton.Name = Resources2.ox(828656476);
			this.CancelButton.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.CancelButton.Size = new System.Drawing.Size(108, 41);
			this.CancelButton.TabIndex = 6;
			this.CancelButton.Text = Resources2.ox(828656637);
			this.CancelButton.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
			this.CancelButton.UseVisualStyleBackColor = false;
			this.CancelButton.Click += new System.EventHandler(this.CancelButton_Click);
			// 
			// SaveButton
			// 
			this.SaveButton.AllowDrop = true;
			this.SaveButton.BackColor = System.Drawing.SystemColors.Control;
			this.SaveButton.Font = new System.Drawing.Font(Resources2.ox(828656610), 8F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.SaveButton.ForeColor = System.Drawing.SystemColors.ControlText;
			this.SaveButton.Location = new System.Drawing.Point(576, 443);
			this.SaveButton.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
			this.SaveButton.Name = Resources2.ox(828656491);
			this.SaveButton.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.SaveButton.Size = new System.Drawing.Size(108, 41);
			this.SaveButton.TabIndex = 5;
			this.SaveButton.Text = Resources2.ox(828656139);
			this.SaveButton.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
			this.SaveButton.UseVisualStyleBackColor = false;
			this.SaveButton.Click += new System.EventHandler(this.SaveButton_Click);
			// 
			// NumberTextBox
			// 
			this.NumberTextBox.AcceptsReturn = true;
			this.NumberTextBox.AllowDrop = true;
			this.NumberTextBox.BackColor = System.Drawing.SystemColors.Window;
			this.NumberTextBox.Cursor = System.Windows.Forms.Cursors.IBeam;
			this.NumberTextBox.ForeColor = System.Drawing.SystemColors.WindowText;
			this.NumberTextBox.Location = new System.Drawing.Point(331, 384);
			this.NumberTextBox.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
			this.NumberTextBox.MaxLength = 0;
			this.NumberTextBox.Name = Resources2.ox(828656506);
			this.NumberTextBox.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.NumberTextBox.Size = new System.Drawing.Size(53, 22);
			this.NumberTextBox.TabIndex = 3;
			this.NumberTextBox.Text = Resources2.ox(828656151);
			// 
			// FlagCheckBox
			// 
			this.FlagCheckBox.AllowDrop = true;
			this.FlagCheckBox.BackColor = System.Drawing.SystemColors.Control;
			this.FlagCheckBox.ForeColor = System.Drawing.SystemColors.ControlText;
			this.FlagCheckBox.Location = new System.Drawing.Point(11, 325);
			this.FlagCheckBox.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
			this.FlagCheckBox.Name = Resources2.ox(828656528);
			this.FlagCheckBox.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.FlagCheckBox.Size = new System.Drawing.Size(236, 41);
			this.FlagCheckBox.TabIndex = 2;
			this.FlagCheckBox.Text = Resources2.ox(828656159);
			this.FlagCheckBox.UseVisualStyleBackColor = false;
			// 
			// NotesTextBox
			// 
			this.NotesTextBox.AcceptsReturn = true;
			this.NotesTextBox.AllowDrop = true;
			this.NotesTextBox.BackColor = System.Drawing.SystemColors.Window;
			this.NotesTextBox.Cursor = System.Windows.Forms.Cursors.IBeam;
			this.NotesTextBox.ForeColor = System.Drawing.SystemColors.WindowText;
			this.NotesTextBox.Location = new System.Drawing.Point(11, 49);
			this.NotesTextBox.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
			this.NotesTextBox.MaxLength = 0;
			this.NotesTextBox.Multiline = true;
			this.NotesTextBox.Name = Resources2.ox(828656554);
			this.NotesTextBox.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.NotesTextBox.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
			this.NotesTextBox.Size = new System.Drawing.Size(672, 268);
			this.NotesTextBox.TabIndex = 0;
			// 
			// DescriptionLabel
			// 
			this.DescriptionLabel.AllowDrop = true;
			this.DescriptionLabel.BackColor = System.Drawing.SystemColors.Control;
			this.DescriptionLabel.ForeColor = System.Drawing.SystemColors.ControlText;
			this.DescriptionLabel.Location = new System.Drawing.Point(21, 384);
			this.DescriptionLabel.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
			this.DescriptionLabel.Name = Resources2.ox(828656571);
			this.DescriptionLabel.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.DescriptionLabel.Size = new System.Drawing.Size(321, 21);
			this.DescriptionLabel.TabIndex = 7;
			this.DescriptionLabel.Text = Resources2.ox(828656183);
			// 
			// LengthLabel
			// 
			this.LengthLabel.AllowDrop = true;
			this.LengthLabel.BackColor = System.Drawing.SystemColors.Control;
			this.LengthLabel.ForeColor = System.Drawing.SystemColors.ControlText;
			this.LengthLabel.Location = new System.Drawing.Point(416, 384);
			this.LengthLabel.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
			this.LengthLabel.Name = Resources2.ox(828656584);
			this.LengthLabel.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.LengthLabel.Size = new System.Drawing.Size(108, 41);
			this.LengthLabel.TabIndex = 4;
			this.LengthLabel.Text = Resources2.ox(828656230);
			// 
			// NotesHeaderLabel
			// 
			this.NotesHeaderLabel.AllowDrop = true;
			this.NotesHeaderLabel.BackColor = System.Drawing.SystemColors.Control;
			this.NotesHeaderLabel.ForeColor = System.Drawing.SystemColors.ControlText;
			this.NotesHeaderLabel.Location = new System.Drawing.Point(11, 20);
			this.NotesHeaderLabel.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
			this.NotesHeaderLabel.Name = Resources2.ox(828656597);
			this.NotesHeaderLabel.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.NotesHeaderLabel.Size = new System.Drawing.Size(556, 21);
			this.NotesHeaderLabel.TabIndex = 1;
			this.NotesHeaderLabel.Text = Resources2.ox(828656247);
			// 
			// SettingsForm
			// 
			this.AllowDrop = true;
			this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.SystemColors.Control;
			this.ClientSize = new System.Drawing.Size(697, 497);
			this.Controls.Add(this.CancelButton);
			this.Controls.Add(this.SaveButton);
			this.Controls.Add(this.NumberTextBox);
			this.Controls.Add(this.FlagCheckBox);
			this.Controls.Add(this.NotesTextBox);
			this.Controls.Add(this.DescriptionLabel);
			this.Controls.Add(this.LengthLabel);
			this.Controls.Add(this.NotesHeaderLabel);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject(Resources2.ox(828656296))));
			this.Location = new System.Drawing.Point(3, 29);
			this.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = Resources2.ox(828656313);
			this.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = Resources2.ox(828656336);
			this.Activated += new System.EventHandler(this.Form_Activated);
			this.Closed += new System.EventHandler(this.Form_Closed);
			this.ResumeLayout(false);
			this.PerformLayout();
		}
		private void Form_Activated(object sender, EventArgs e)
		{
				if (UpgradeHelpers.Gui.ActivateHelper.myActiveForm != (System.Windows.Forms.Form)sender)
				{
						UpgradeHelpers.Gui.ActivateHelper.myActiveForm = (System.Windows.Forms.Form)sender;
				}
				
		}

		private void SaveButton_Click(object eventSender, EventArgs eventArgs)
		{
			
				
				int fileNumber;
				string spath = System.IO.Path.GetDirectoryName(System.Windows.Forms.Application.ExecutablePath);
				string sFile = spath + Resources2.ox(828656356);
				// FreeFile supplies an unused VB file number, and Output mode creates or truncates
				// the file.
				fileNumber = Microsoft.VisualBasic.FileSystem.FreeFile();
				Microsoft.VisualBasic.FileSystem.FileOpen(fileNumber, sFile, Microsoft.VisualBasic.OpenMode.Output, Microsoft.VisualBasic.OpenAccess.Default, Microsoft.VisualBasic.OpenShare.Default, -1);
				// The first line holds the check state as an integer: 0 for unchecked, 1 for
				// checked, 2 for indeterminate.
				Microsoft.VisualBasic.FileSystem.PrintLine(fileNumber, new object[]
				{
					((int)FlagCheckBox.CheckState).ToString()
				});
				// Val reads only the leading numeric part, so " 5" is saved as 5, "12abc" as 12,
				// and "abc" as 0.
				Microsoft.VisualBasic.FileSystem.PrintLine(fileNumber, new object[]
				{
					Microsoft.VisualBasic.Conversion.Val(NumberTextBox.Text).ToString()
				});
				// A trailing newline, as LoadSettings always leaves, yields a final empty element;
				// for example "a\r\nb\r\n" splits into "a", "b", "" and writes an empty last line.
				string[] content = NotesTextBox.Text.Split(new string[] { Environment.NewLine }, StringSplitOptions.None);
				for (int iLine = 0; iLine < content.Length; iLine = iLine + 1)
				{
					Microsoft.VisualBasic.FileSystem.PrintLine(fileNumber, new object[]
					{
						content[iLine]
					});
				}
				// The file is closed before the form closes, so the data is flushed to disk.
				Microsoft.VisualBasic.FileSystem.FileClose(new int[]
				{
					fileNumber
				});
				Close();
				return;
			
		}

		private void CancelButton_Click(object eventSender, EventArgs eventArgs)
		{
			
				Close();
			
		}
    private void LoadSettings()
    {
        int i;
        // Keys compare case-insensitively; values are read back by position in insertion order.
        OrderedDictionary exclusions = new OrderedDictionary(StringComparer.OrdinalIgnoreCase);
        int minLength;
        CheckState checkState = CheckState.Unchecked;
        string sLine;
        minLength = 0;
        sLine = string.Empty;
        AttributeExporter.LoadExportSettings(ref checkState, ref minLength, exclusions);
        FlagCheckBox.CheckState = checkState;
        // Str reserves a leading space for the sign, so 5 shows as " 5"; Val ignores that space
        // when saving.
        NumberTextBox.Text = Microsoft.VisualBasic.Conversion.Str(minLength);
        int nlines = exclusions.Count;
        // Each entry is appended with a newline, so the notes text always ends with one when any
        // entries exist.
        for (i = 1; i <= nlines; i++)
        {
            sLine = (string)exclusions[i - 1];
            NotesTextBox.Text = NotesTextBox.Text + sLine + Environment.NewLine;
        }
    }

    private void Form_Closed(object eventSender, EventArgs eventArgs)
		{
			
			}



  }
