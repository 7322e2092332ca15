/*
 * Five check boxes map one-to-one onto the user-scoped switches in Properties.Settings.Default.
 * The constructor copies each setting into its box, and the OK handler copies each box back before
 * saving. Cancel is a plain DialogResult button, so boxes toggled before closing by Cancel or
 * Escape never reach the settings.
 */
using System;
using System.Windows.Forms;

namespace HTMLQuickFormPilot
{
	/// <summary>
	/// Shows the program's switches from Properties.Settings. OK stores and saves them; Cancel
	/// changes nothing.
	/// </summary>
	public class ProgramSettings : Form
	{
		public ProgramSettings()
		{
			// InitializeComponent must run first, because the check box fields are null until it
			// creates them.
			InitializeComponent();
			chkGenerateInclude.Checked = Properties.Settings.Default.Generate_include;
			chkGenerateFormOutput.Checked = Properties.Settings.Default.Generate_form_output;
			chkGenerateDumpCode.Checked = Properties.Settings.Default.Generate_dump_code;
			chkOpenLastEdited.Checked = Properties.Settings.Default.Open_last_edited;
			chkSaveOnClose.Checked = Properties.Settings.Default.Save_On_Close;
		}

		private void btnOK_Click(object sender, EventArgs e)
		{
			Properties.Settings.Default.Generate_include = chkGenerateInclude.Checked;
			Properties.Settings.Default.Generate_form_output = chkGenerateFormOutput.Checked;
			Properties.Settings.Default.Generate_dump_code = chkGenerateDumpCode.Checked;
			Properties.Settings.Default.Open_last_edited = chkOpenLastEdited.Checked;
			Properties.Settings.Default.Save_On_Close = chkSaveOnClose.Checked;
			// Without Save the new values would last only for this run; Save writes them to the
			// per-user settings store.
			Properties.Settings.Default.Save();
			// btnOK carries no DialogResult in the designer code, so this line is what lets a
			// ShowDialog caller see OK.
			this.DialogResult = DialogResult.OK;
			this.Close();
		}

		#region Windows Form Designer generated code

		private System.ComponentModel.IContainer components = null;
		private System.Windows.Forms.CheckBox chkGenerateInclude;
		private System.Windows.Forms.CheckBox chkGenerateFormOutput;
		private System.Windows.Forms.CheckBox chkGenerateDumpCode;
		private System.Windows.Forms.CheckBox chkOpenLastEdited;
		private System.Windows.Forms.CheckBox chkSaveOnClose;
		private System.Windows.Forms.Button btnOK;
		private System.Windows.Forms.Button btnCancel;

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			this.chkGenerateInclude = new System.Windows.Forms.CheckBox();
			this.chkGenerateFormOutput = new System.Windows.Forms.CheckBox();
			this.chkGenerateDumpCode = new System.Windows.Forms.CheckBox();
			this.chkOpenLastEdited = new System.Windows.Forms.CheckBox();
			this.chkSaveOnClose = new System.Windows.Forms.CheckBox();
			this.btnOK = new System.Windows.Forms.Button();
			this.btnCancel = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// chkGenerateInclude
			// 
			this.chkGenerateInclude.AutoSize = true;
			this.chkGenerateInclude.Location = new System.Drawing.Point(12, 12);
			this.chkGenerateInclude.Name = "chkGenerateInclude";
			this.chkGenerateInclude.TabIndex = 0;
			this.chkGenerateInclude.Text = "Generate require_once line for HTML/QuickForm.php";
			// 
			// chkGenerateFormOutput
			// 
			this.chkGenerateFormOutput.AutoSize = true;
			this.chkGenerateFormOutput.Location = new System.Drawing.Point(12, 38);
			this.chkGenerateFormOutput.Name = "chkGenerateFormOutput";
			this.chkGenerateFormOutput.TabIndex = 1;
			this.chkGenerateFormOutput.Text = "Generate form validation and display code";
			// 
			// chkGenerateDumpCode
			// 
			this.chkGenerateDumpCode.AutoSize = true;
			this.chkGenerateDumpCode.Location = new System.Drawing.Point(12, 64);
			this.chkGenerateDumpCode.Name = "chkGenerateDumpCode";
			this.chkGenerateDumpCode.TabIndex = 2;
			this.chkGenerateDumpCode.Text = "Generate dump of submitted values";
			// 
			// chkOpenLastEdited
			// 
			this.chkOpenLastEdited.AutoSize = true;
			this.chkOpenLastEdited.Location = new System.Drawing.Point(12, 90);
			this.chkOpenLastEdited.Name = "chkOpenLastEdited";
			this.chkOpenLastEdited.TabIndex = 3;
			this.chkOpenLastEdited.Text = "Open last edited form at start";
			// 
			// chkSaveOnClose
			// 
			this.chkSaveOnClose.AutoSize = true;
			this.chkSaveOnClose.Location = new System.Drawing.Point(12, 116);
			this.chkSaveOnClose.Name = "chkSaveOnClose";
			this.chkSaveOnClose.TabIndex = 4;
			this.chkSaveOnClose.Text = "Save changed form on close";
			// 
			// btnOK
			// 
			this.btnOK.Location = new System.Drawing.Point(196, 150);
			this.btnOK.Name = "btnOK";
			this.btnOK.Size = new System.Drawing.Size(75, 23);
			this.btnOK.TabIndex = 5;
			this.btnOK.Text = "OK";
			this.btnOK.UseVisualStyleBackColor = true;
			this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
			// 
			// btnCancel
			// 
			this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnCancel.Location = new System.Drawing.Point(277, 150);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new System.Drawing.Size(75, 23);
			this.btnCancel.TabIndex = 6;
			this.btnCancel.Text = "Cancel";
			this.btnCancel.UseVisualStyleBackColor = true;
			// 
			// ProgramSettings
			// 
			this.AcceptButton = this.btnOK;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.btnCancel;
			this.ClientSize = new System.Drawing.Size(364, 185);
			this.Controls.Add(this.chkGenerateInclude);
			this.Controls.Add(this.chkGenerateFormOutput);
			this.Controls.Add(this.chkGenerateDumpCode);
			this.Controls.Add(this.chkOpenLastEdited);
			this.Controls.Add(this.chkSaveOnClose);
			this.Controls.Add(this.btnOK);
			this.Controls.Add(this.btnCancel);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "ProgramSettings";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Settings";
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		#endregion
	}
}
