/*
 * Names the written data file and shows the syntax in a read-only, unwrapped fixed-width box;
 * Close, Enter and Escape all end it with OK.
 */
using System;
using System.Windows.Forms;

namespace N2Mplus
{
	/// <summary>
	/// Tells where the data file was written and shows the Mplus syntax that reads it.
	/// </summary>
	public class frmOutput : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Label lblFile;
		private System.Windows.Forms.TextBox txtSyntax;
		private System.Windows.Forms.Button btnClose;

		public frmOutput(string outputFileName, string syntax)
		{
			InitializeComponent();
			lblFile.Text = "Your data file was written to:\r\n" + outputFileName;
			txtSyntax.Text = syntax;
		}

		private void InitializeComponent()
		{
			this.lblFile = new System.Windows.Forms.Label();
			this.txtSyntax = new System.Windows.Forms.TextBox();
			this.btnClose = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// lblFile
			// 
			this.lblFile.Location = new System.Drawing.Point(12, 12);
			this.lblFile.Name = "lblFile";
			this.lblFile.Size = new System.Drawing.Size(424, 32);
			// 
			// txtSyntax
			// 
			this.txtSyntax.BackColor = System.Drawing.SystemColors.Window;
			this.txtSyntax.Font = new System.Drawing.Font("Courier New", 9F);
			this.txtSyntax.Location = new System.Drawing.Point(12, 50);
			this.txtSyntax.Multiline = true;
			this.txtSyntax.Name = "txtSyntax";
			this.txtSyntax.ReadOnly = true;
			this.txtSyntax.ScrollBars = System.Windows.Forms.ScrollBars.Both;
			this.txtSyntax.Size = new System.Drawing.Size(424, 200);
			this.txtSyntax.TabIndex = 0;
			this.txtSyntax.WordWrap = false;
			// 
			// btnClose
			// 
			this.btnClose.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.btnClose.Location = new System.Drawing.Point(368, 258);
			this.btnClose.Name = "btnClose";
			this.btnClose.Size = new System.Drawing.Size(68, 22);
			this.btnClose.TabIndex = 1;
			this.btnClose.Text = "&Close";
			// 
			// frmOutput
			// 
			this.AcceptButton = this.btnClose;
			this.CancelButton = this.btnClose;
			this.ClientSize = new System.Drawing.Size(448, 292);
			this.Controls.Add(this.lblFile);
			this.Controls.Add(this.txtSyntax);
			this.Controls.Add(this.btnClose);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "frmOutput";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "N2Mplus Output";
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}
}
