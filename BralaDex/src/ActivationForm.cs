/*
 * Shows a launcher window whose three radio options each open a different form, and checks on
 * creation whether this machine's key is registered. CreateInstance runs InitializeComponent
 * through the constructor and then CheckActivation, so KeyTextBox exists before the key is written
 * into it. CheckActivation builds the key from the machine identifier, compares it with a
 * downloaded page, and keeps a marker file and ProcessingState in step with the result.
 * GetInstance and the constructor share the static defaultInstance, and Main runs the form that
 * CreateInstance returns as the application window.
 */
using System;
using log4net;
using System.Reflection;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

using System.Threading;
using System.Diagnostics;

using Microsoft.VisualBasic;
using UpgradeHelpers.Helpers;

using System.Linq;
using UpgradeHelpers;
using UpgradeHelpers.Gui;

internal sealed class ActivationForm : System.Windows.Forms.Form
{
		/// <summary>
		/// Shared instance handed out by GetInstance; it is replaced once the previous one has been
		/// disposed.
		/// </summary>
		private static ActivationForm defaultInstance;
		/// <summary>
		/// True only while GetInstance is inside CreateInstance, so the constructor knows to
		/// register the new form as the default.
		/// </summary>
		private static bool initializingDefaultInstance;
		private System.ComponentModel.IContainer components;

		private string[] visualControls = {

				Resources2.ox(828656441), 
			Resources2.ox(828656458), 
			Resources2.ox(828655402), 
			Resources2.ox(828655422), 
			Resources2.ox(828655445), 
			Resources2.ox(828655461), 
			Resources2.ox(828655475), 
			Resources2.ox(828655503), 
			Resources2.ox(828655531), 
			Resources2.ox(828655556), 
			Resources2.ox(828655576), 
			Resources2.ox(828655009)};

        
		public System.Windows.Forms.ToolTip HelpToolTip;
		public System.Windows.Forms.Button ConfirmButton;
		public System.Windows.Forms.Button EditButton;
		public System.Windows.Forms.Button CloseButton;
		public System.Windows.Forms.Button LaunchButton;
		public System.Windows.Forms.RadioButton ExportWithOptionsRadio;
		public System.Windows.Forms.RadioButton DisabledOptionRadio;
		public System.Windows.Forms.PictureBox PreviewPictureBox;
		public System.Windows.Forms.RadioButton ExportOptionRadio;
		public System.Windows.Forms.RadioButton ImportOptionRadio;
		public System.Windows.Forms.GroupBox OptionsGroupBox;
		public string LastMessage = string.Empty;
		public string StatusText = string.Empty;
		public string SavedText = string.Empty;
		private System.Windows.Forms.LinkLabel SiteLabel;
		private System.Windows.Forms.TextBox KeyTextBox;

		public ActivationForm()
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
										// Main is declared in this class, so the form that Main
										// creates also becomes the default instance; any
										// reflection failure is swallowed and leaves the default
										// unset.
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

    private static readonly ILog Log = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);
    

		public static ActivationForm GetInstance()
		{
				// A closed form is disposed, so the next call builds a fresh one and runs
				// CheckActivation again.
				if (defaultInstance == null || defaultInstance.IsDisposed)
				{
						initializingDefaultInstance = true;
						defaultInstance = CreateInstance();
						initializingDefaultInstance = false;
				}

				return defaultInstance;
		}

        public static void SetInstance(ActivationForm argInstance)
        {

            defaultInstance = argInstance;
        }
		public static ActivationForm CreateInstance()
		{
		
				ActivationForm instance;

        instance = new ActivationForm();
        instance.CheckActivation();

        return instance;

			
		}

        [System.Diagnostics.DebuggerStepThrough]
        	private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ActivationForm));
            this.HelpToolTip = new System.Windows.Forms.ToolTip(this.components);
            this.ConfirmButton = new System.Windows.Forms.Button();
            this.EditButton = new System.Windows.Forms.Button();
            this.CloseButton = new System.Windows.Forms.Button();
            this.LaunchButton = new System.Windows.Forms.Button();
            this.OptionsGroupBox = new System.Windows.Forms.GroupBox();
            this.ExportWithOptionsRadio = new System.Windows.Forms.RadioButton();
            this.DisabledOptionRadio = new System.Windows.Forms.RadioButton();
            this.PreviewPictureBox = new System.Windows.Forms.PictureBox();
            this.ExportOptionRadio = new System.Windows.Forms.RadioButton();
            this.ImportOptionRadio = new System.Windows.Forms.RadioButton();
            this.SiteLabel = new System.Windows.Forms.LinkLabel();
            this.KeyTextBox = new System.Windows.Forms.TextBox();
            this.OptionsGroupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.PreviewPictureBox)).BeginInit();
            this.SuspendLayout();
            // 
            // ConfirmButton
            // 
            this.ConfirmButton.AllowDrop = true;
            this.ConfirmButton.BackColor = System.Drawing.SystemColors.Control;
            this.ConfirmButton.Enabled = false;
            this.ConfirmButton.ForeColor = System.Drawing.SystemColors.ControlText;
            this.ConfirmButton.Location = new System.Drawing.Point(192, 319);
            this.ConfirmButton.Margin = new System.Windows.Forms.Padding(4);
			this.ConfirmButton.Name = Resources2.ox(828655402);
            this.ConfirmButton.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.ConfirmButton.Size = new System.Drawing.Size(167, 41);
            this.ConfirmButton.TabIndex = 7;
			this.ConfirmButton.Text = Resources2.ox(828655596);
            this.ConfirmButton.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.ConfirmButton.UseVisualStyleBackColor = false;
			this.ConfirmButton.Click += new System.EventHandler(this.ConfirmButton_Click);
            // 
            // EditButton
            // 
            this.EditButton.AllowDrop = true;
            this.EditButton.BackColor = System.Drawing.SystemColors.Control;
            this.EditButton.ForeColor = System.Drawing.SystemColors.ControlText;
            this.EditButton.Location = new System.Drawing.Point(21, 319);
            this.EditButton.Margin = new System.Windows.Forms.Padding(4);
			this.EditButton.Name = Resources2.ox(828655422);
            this.EditButton.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.EditButton.Size = new System.Drawing.Size(161, 41);
            this.EditButton.TabIndex = 5;
            this.EditButton.Text = Resources2.ox(828655115);
            this.EditButton.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.EditButton.UseVisualStyleBackColor = false;
            this.EditButton.Click += new System.EventHandler(this.EditButton_Click);
            // 
            // CloseButton
            // 
            this.CloseButton.AllowDrop = true;
            this.CloseButton.BackColor = System.Drawing.SystemColors.Control;
			this.CloseButton.Font = new System.Drawing.Font(Resources2.ox(828656610), 8F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.CloseButton.ForeColor = System.Drawing.SystemColors.ControlText;
            this.CloseButton.Location = new System.Drawing.Point(395, 319);
            this.CloseButton.Margin = new System.Windows.Forms.Padding(4);
			this.CloseButton.Name = Resources2.ox(828655445);
            this.CloseButton.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.CloseButton.Size = new System.Drawing.Size(108, 41);
            this.CloseButton.TabIndex = 1;
			this.CloseButton.Text = Resources2.ox(828655136);
            this.CloseButton.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.CloseButton.UseVisualStyleBackColor = false;
            this.CloseButton.Click += new System.EventHandler(this.CloseButton_Click);
            // 
            // LaunchButton
            // 
            this.LaunchButton.AllowDrop = true;
            this.LaunchButton.BackColor = System.Drawing.SystemColors.Control;
			this.LaunchButton.Font = new System.Drawing.Font(Resources2.ox(828656610), 8F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LaunchButton.ForeColor = System.Drawing.SystemColors.ControlText;
            this.LaunchButton.Location = new System.Drawing.Point(512, 319);
            this.LaunchButton.Margin = new System.Windows.Forms.Padding(4);
			this.LaunchButton.Name = Resources2.ox(828655461);
            this.LaunchButton.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.LaunchButton.Size = new System.Drawing.Size(108, 41);
            this.LaunchButton.TabIndex = 0;
			this.LaunchButton.Text = Resources2.ox(828655148);
            this.LaunchButton.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.LaunchButton.UseVisualStyleBackColor = false;
            this.LaunchButton.Click += new System.EventHandler(this.LaunchButton_Click);
            // 
            // OptionsGroupBox
            // 
            this.OptionsGroupBox.AllowDrop = true;
            this.OptionsGroupBox.BackColor = System.Drawing.SystemColors.Control;
            this.OptionsGroupBox.Controls.Add(this.ExportWithOptionsRadio);
            this.OptionsGroupBox.Controls.Add(this.DisabledOptionRadio);
            this.OptionsGroupBox.Controls.Add(this.PreviewPictureBox);
            this.OptionsGroupBox.Controls.Add(this.ExportOptionRadio);
            this.OptionsGroupBox.Controls.Add(this.ImportOptionRadio);
            this.OptionsGroupBox.ForeColor = System.Drawing.SystemColors.ControlText;
            this.OptionsGroupBox.Location = new System.Drawing.Point(21, 10);
            this.OptionsGroupBox.Margin = new System.Windows.Forms.Padding(4);
			this.OptionsGroupBox.Name = Resources2.ox(828655009);
            this.OptionsGroupBox.Padding = new System.Windows.Forms.Padding(4);
            this.OptionsGroupBox.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.OptionsGroupBox.Size = new System.Drawing.Size(599, 287);
            this.OptionsGroupBox.TabIndex = 2;
            this.OptionsGroupBox.TabStop = false;
            this.OptionsGroupBox.Text = Resources2.ox(828655160);
            // 
            // ExportWithOptionsRadio
            // 
            this.ExportWithOptionsRadio.AllowDrop = true;
            this.ExportWithOptionsRadio.BackColor = System.Drawing.SystemColors.Control;
            this.ExportWithOptionsRadio.ForeColor = System.Drawing.SystemColors.ControlText;
            this.ExportWithOptionsRadio.Location = new System.Drawing.Point(43, 79);
            this.ExportWithOptionsRadio.Margin = new System.Windows.Forms.Padding(4);
			this.ExportWithOptionsRadio.Name = Resources2.ox(828655475);
            this.ExportWithOptionsRadio.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.ExportWithOptionsRadio.Size = new System.Drawing.Size(108, 41);
            this.ExportWithOptionsRadio.TabIndex = 9;
            this.ExportWithOptionsRadio.TabStop = true;
            this.ExportWithOptionsRadio.Text = Resources2.ox(828655173);
            this.ExportWithOptionsRadio.UseVisualStyleBackColor = false;
            // 
            // DisabledOptionRadio
            // 
            this.DisabledOptionRadio.AllowDrop = true;
            this.DisabledOptionRadio.BackColor = System.Drawing.SystemColors.Control;
            this.DisabledOptionRadio.Enabled = false;
            this.DisabledOptionRadio.ForeColor = System.Drawing.SystemColors.ControlText;
            this.DisabledOptionRadio.Location = new System.Drawing.Point(43, 177);
            this.DisabledOptionRadio.Margin = new System.Windows.Forms.Padding(4);
			this.DisabledOptionRadio.Name = Resources2.ox(828655503);
            this.DisabledOptionRadio.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.DisabledOptionRadio.Size = new System.Drawing.Size(129, 50);
            this.DisabledOptionRadio.TabIndex = 8;
            this.DisabledOptionRadio.TabStop = true;
            this.DisabledOptionRadio.Text = Resources2.ox(828655195);
            this.DisabledOptionRadio.UseVisualStyleBackColor = false;
            // 
            // PreviewPictureBox
            // 
            this.PreviewPictureBox.AllowDrop = true;
            this.PreviewPictureBox.BackColor = System.Drawing.SystemColors.Control;
            this.PreviewPictureBox.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.PreviewPictureBox.Image = ((System.Drawing.Image)(resources.GetObject(Resources2.ox(828655217))));
			this.PreviewPictureBox.Location = new System.Drawing.Point(192, 20);
            this.PreviewPictureBox.Margin = new System.Windows.Forms.Padding(4);
			this.PreviewPictureBox.Name = Resources2.ox(828655531);
            this.PreviewPictureBox.Size = new System.Drawing.Size(395, 256);
            this.PreviewPictureBox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.PreviewPictureBox.TabIndex = 6;
            this.PreviewPictureBox.TabStop = false;
            // 
            // ExportOptionRadio
            // 
            this.ExportOptionRadio.AllowDrop = true;
            this.ExportOptionRadio.BackColor = System.Drawing.SystemColors.Control;
            this.ExportOptionRadio.Checked = true;
            this.ExportOptionRadio.ForeColor = System.Drawing.SystemColors.ControlText;
            this.ExportOptionRadio.Location = new System.Drawing.Point(43, 39);
            this.ExportOptionRadio.Margin = new System.Windows.Forms.Padding(4);
			this.ExportOptionRadio.Name = Resources2.ox(828655556);
            this.ExportOptionRadio.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.ExportOptionRadio.Size = new System.Drawing.Size(108, 21);
            this.ExportOptionRadio.TabIndex = 4;
            this.ExportOptionRadio.TabStop = true;
            this.ExportOptionRadio.Text = Resources2.ox(828657197);
            this.ExportOptionRadio.UseVisualStyleBackColor = false;
            // 
            // ImportOptionRadio
            // 
            this.ImportOptionRadio.AllowDrop = true;
            this.ImportOptionRadio.BackColor = System.Drawing.SystemColors.Control;
            this.ImportOptionRadio.ForeColor = System.Drawing.SystemColors.ControlText;
            this.ImportOptionRadio.Location = new System.Drawing.Point(43, 128);
            this.ImportOptionRadio.Margin = new System.Windows.Forms.Padding(4);
			this.ImportOptionRadio.Name = Resources2.ox(828655576);
            this.ImportOptionRadio.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.ImportOptionRadio.Size = new System.Drawing.Size(108, 41);
            this.ImportOptionRadio.TabIndex = 3;
            this.ImportOptionRadio.TabStop = true;
            this.ImportOptionRadio.Text = Resources2.ox(828654789);
            this.ImportOptionRadio.UseVisualStyleBackColor = false;
            // 
            // SiteLabel
            // 
            this.SiteLabel.AutoSize = true;
			this.SiteLabel.Font = new System.Drawing.Font(Resources2.ox(828656610), 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.SiteLabel.Location = new System.Drawing.Point(268, 389);
            this.SiteLabel.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
			this.SiteLabel.Name = Resources2.ox(828655248);
            this.SiteLabel.Size = new System.Drawing.Size(82, 17);
            this.SiteLabel.TabIndex = 9;
            this.SiteLabel.Text = Resources2.ox(828655265);
            this.SiteLabel.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.SiteLink_LinkClicked);
            // 
            // KeyTextBox
            // 
			this.KeyTextBox.Font = new System.Drawing.Font(Resources2.ox(828656610), 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.KeyTextBox.ForeColor = System.Drawing.Color.Green;
            this.KeyTextBox.Location = new System.Drawing.Point(21, 410);
            this.KeyTextBox.Margin = new System.Windows.Forms.Padding(4);
            this.KeyTextBox.Multiline = true;
			this.KeyTextBox.Name = Resources2.ox(828655282);
            this.KeyTextBox.ReadOnly = true;
            this.KeyTextBox.Size = new System.Drawing.Size(599, 42);
            this.KeyTextBox.TabIndex = 8;
            // 
            // ActivationForm
            // 
            this.AllowDrop = true;
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.ClientSize = new System.Drawing.Size(636, 465);
            this.Controls.Add(this.SiteLabel);
            this.Controls.Add(this.KeyTextBox);
            this.Controls.Add(this.ConfirmButton);
            this.Controls.Add(this.EditButton);
            this.Controls.Add(this.CloseButton);
            this.Controls.Add(this.LaunchButton);
            this.Controls.Add(this.OptionsGroupBox);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject(Resources2.ox(828656296))));
			this.Location = new System.Drawing.Point(3, 29);
			this.Margin = new System.Windows.Forms.Padding(4);
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = Resources2.ox(828655300);
			this.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = Resources2.ox(828655314);

			this.Activated += new System.EventHandler(this.Form_Activated);
            this.OptionsGroupBox.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.PreviewPictureBox)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
		}


        /// <summary>
        /// Records this form in the helper's static active-form slot each time it gains focus.
        /// </summary>
        private void Form_Activated(object sender, EventArgs e)
        {
            if (UpgradeHelpers.Gui.ActivateHelper.myActiveForm != (System.Windows.Forms.Form)sender)
            {
                UpgradeHelpers.Gui.ActivateHelper.myActiveForm = (System.Windows.Forms.Form)sender;
            }

        }

        /// <summary>
        /// Opens the shared settings window, which reloads its values if it was closed before.
        /// </summary>
        private void EditButton_Click(object eventSender, EventArgs eventArgs)
		{
			SettingsForm.GetInstance().Show();
            
        }

    private void CloseButton_Click(object eventSender, EventArgs eventArgs)
		{
			Close();
		}

		private void LaunchButton_Click(object eventSender, EventArgs eventArgs)
		{
				// The first checked option wins; when DisabledOptionRadio is checked, none of the
				// branches match and nothing opens.
				if (ExportOptionRadio.Checked)
				{

            MainForm.GetInstance().Show();
				}
				else if (ImportOptionRadio.Checked)
				{

            ConversionForm.GetInstance().Show();
   
				}
				else if (ExportWithOptionsRadio.Checked)
				{

            MainForm2.GetInstance().Show();
       
				}
        
    }

    private void ConfirmButton_Click(object eventSender, EventArgs eventArgs)
		{
		}
		/// <summary>
		/// Shifts each character of the machine identifier down by 5 at even positions and by 10 at
		/// odd ones, then encrypts the result. For example, "AB" becomes 'A'(65)-5=60 '&lt;' and
		/// 'B'(66)-10=56 '8', giving "&lt;8". A character whose code is below the shift gives a
		/// negative number, and Convert.ToChar throws OverflowException.
		/// </summary>
		public string BuildKeyText()
		{


				string vos = MachineIdentifier.GetMachineId();
				string vos2 = string.Empty;
				int i2 = 0;

				while (i2 < vos.ToCharArray().Length)
				{
						char c = vos.ToCharArray()[i2];
						if ((i2 & 1) == 0)
						{
								vos2 += Convert.ToChar(c - 5).ToString();
						}
						else
						{
								vos2 += Convert.ToChar(c - 10).ToString();
						}

						i2++;
				}
				vos2 = StringCipher.Encrypt(vos2, Resources2.ox(828655339));

				return vos2;

		}
		/// <summary>
		/// Downloads one page and returns true if its body contains the key text, so an empty key
		/// always matches; network errors propagate to CheckActivation's catch.
		/// </summary>
		private bool IsKeyRegistered()
		{
				System.Net.WebRequest request = System.Net.WebRequest.Create(Resources2.ox(828655358));
				using (System.Net.WebResponse response = request.GetResponse())
				{
						using (System.IO.Stream stream = response.GetResponseStream())
						{
								using (System.IO.StreamReader sr = new System.IO.StreamReader(stream))
								{
										string URIString = sr.ReadToEnd();
										if (URIString != null)
										{
												if (URIString.Contains(KeyTextBox.Text))
												{
														return true;
												}
										}
								}
						}
				}
				return false;

		}
    private void CheckActivation()
		{
			// Dir returns an empty string when nothing matches, so the message appears when the
			// settings file written by SettingsForm.SaveButton_Click is missing next to the
			// executable.
			bool NotCheck = (Microsoft.VisualBasic.FileSystem.Dir(System.IO.Path.GetDirectoryName(System.Windows.Forms.Application.ExecutablePath) + Resources2.ox(828656356), Microsoft.VisualBasic.FileAttribute.Normal) == string.Empty);
			if (NotCheck)
			{
				MessageBox.Show(Resources2.ox(828660023), Resources2.ox(828660057), MessageBoxButtons.OK, MessageBoxIcon.Hand);
			}
			// The key must be set before IsKeyRegistered, which searches for this text.
			KeyTextBox.Text = BuildKeyText();
			try
			{
				bool tes = false;
				tes = IsKeyRegistered();
				// A registered key removes the marker file, so neither branch below runs and
				// ProcessingState is left unchanged.
				if (tes)
				{
					if (System.IO.File.Exists(Resources2.ox(828660078)))
					{
						System.IO.File.Delete(Resources2.ox(828660078));
					}
				}
				// An existing marker from an earlier unregistered run changes the title; on the
				// first unregistered run the marker is created instead and a message is shown. Any
				// exception, such as a failed download, skips all of this silently.
				if (System.IO.File.Exists(Resources2.ox(828660078)))
				{
					this.Text = this.Text + Resources2.ox(828660093);

					ProcessingState.IsProcessing(true);

				}
				else if (!tes)
				{
          System.IO.File.CreateText(Resources2.ox(828660078));
					MessageBox.Show(Resources2.ox(828660113), UpgradeHelpers.Helpers.AssemblyHelper.GetTitle(System.Reflection.Assembly.GetExecutingAssembly()));
					ProcessingState.IsProcessing(true);
				}
			}
			catch
			{
			}
		}



        [STAThread]
        private static void Main()
        {
            // The thread-exception handler is installed only when the lowercased machine name
            // differs from the configured value; on a matching machine, WinForms default handling
            // applies.
            if (System.Environment.MachineName.ToLower() != Resources2.ox(828660137))
            {
                System.Windows.Forms.Application.SetUnhandledExceptionMode(System.Windows.Forms.UnhandledExceptionMode.CatchException);
                System.Windows.Forms.Application.ThreadException += new System.Threading.ThreadExceptionEventHandler(Application_ThreadException);
            }


            System.Windows.Forms.Application.Run(CreateInstance());
        }

    /// <summary>
    /// Logs the exception, then shows only its message to the user.
    /// </summary>
    private static void Application_ThreadException(object sender, ThreadExceptionEventArgs e)
        {
            Log.Error(e.Exception);
            MessageBox.Show(e.Exception.Message);
        }


		private void SiteLink_LinkClicked(System.Object eventSender, System.Windows.Forms.LinkLabelLinkClickedEventArgs eventArgs)
		{
				Process myProcess = new Process();
				// Appends the current key text to a fixed prefix and starts the result as a
				// process.
				myProcess.StartInfo.FileName = Resources2.ox(828660153) + KeyTextBox.Text;

				myProcess.Start();
		}

  }
