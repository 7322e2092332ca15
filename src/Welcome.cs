/*
 * A fixed dialog with one message label and an OK button serving as both the accept and the cancel
 * button, so Enter, Escape and a click all return DialogResult.OK.
 */
using System.Windows.Forms;

namespace HTMLQuickFormPilot
{
	/// <summary>
	/// Shown by Copy to clipboard and Save To File in this demo edition, in place of copying or
	/// saving the generated code. It only tells the user so.
	/// </summary>
	public class Welcome : Form
	{
		public Welcome()
		{
			InitializeComponent();
		}

		#region Windows Form Designer generated code

		private System.ComponentModel.IContainer components = null;
		private System.Windows.Forms.Label lblMessage;
		private System.Windows.Forms.Button btnOK;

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
			this.lblMessage = new System.Windows.Forms.Label();
			this.btnOK = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// lblMessage
			// 
			this.lblMessage.Location = new System.Drawing.Point(12, 12);
			this.lblMessage.Name = "lblMessage";
			this.lblMessage.Size = new System.Drawing.Size(320, 60);
			this.lblMessage.TabIndex = 0;
			this.lblMessage.Text = "Welcome to the demo edition of HTML_QuickForm Pilot.\r\n\r\nThis demo shows the generated code, but it does not copy it to the clipboard or save it to a file.";
			// 
			// btnOK
			// 
			this.btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.btnOK.Location = new System.Drawing.Point(257, 80);
			this.btnOK.Name = "btnOK";
			this.btnOK.Size = new System.Drawing.Size(75, 23);
			this.btnOK.TabIndex = 1;
			this.btnOK.Text = "OK";
			this.btnOK.UseVisualStyleBackColor = true;
			// 
			// Welcome
			// 
			this.AcceptButton = this.btnOK;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.btnOK;
			this.ClientSize = new System.Drawing.Size(344, 115);
			this.Controls.Add(this.lblMessage);
			this.Controls.Add(this.btnOK);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "Welcome";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "HTML_QuickForm Pilot  DEMO";
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		#endregion
	}
}
