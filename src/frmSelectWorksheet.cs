/*
 * Lists the sheet names in the order given, so a list index is the sheet's index in the workbook;
 * it preselects the first sheet and starts the checkbox from frmMain's last setting.
 */
using System;
using System.Collections;
using System.Windows.Forms;

namespace N2Mplus
{
	/// <summary>
	/// Reports its choice through frmMain.WorksheetIndex and frmMain.ReadVariableNamesFromFirstRow;
	/// Cancel leaves WorksheetIndex as it was.
	/// </summary>
	public class frmSelectWorksheet : System.Windows.Forms.Form
	{
		private System.Windows.Forms.ListBox listWorksheets;
		private System.Windows.Forms.CheckBox chkFirstRow;
		private System.Windows.Forms.Button btnOK;
		private System.Windows.Forms.Button btnCancel;

		public frmSelectWorksheet(ArrayList sheetNames)
		{
			InitializeComponent();
			foreach (string name in sheetNames)
				listWorksheets.Items.Add(name);
			if (listWorksheets.Items.Count > 0)
				listWorksheets.SelectedIndex = 0;
			chkFirstRow.Checked = frmMain.ReadVariableNamesFromFirstRow;
		}

		/// <summary>
		/// btnOK sets no DialogResult, so the dialog's result reads Cancel after Close even on OK;
		/// only the frmMain fields show that OK was pressed.
		/// </summary>
		private void btnOK_Click(object sender, System.EventArgs e)
		{
			frmMain.WorksheetIndex = listWorksheets.SelectedIndex;
			frmMain.ReadVariableNamesFromFirstRow = chkFirstRow.Checked;
			this.Close();
		}

		private void InitializeComponent()
		{
			this.listWorksheets = new System.Windows.Forms.ListBox();
			this.chkFirstRow = new System.Windows.Forms.CheckBox();
			this.btnOK = new System.Windows.Forms.Button();
			this.btnCancel = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// listWorksheets
			// 
			this.listWorksheets.Location = new System.Drawing.Point(12, 12);
			this.listWorksheets.Name = "listWorksheets";
			this.listWorksheets.Size = new System.Drawing.Size(256, 95);
			this.listWorksheets.TabIndex = 0;
			// 
			// chkFirstRow
			// 
			this.chkFirstRow.AutoSize = true;
			this.chkFirstRow.Location = new System.Drawing.Point(12, 115);
			this.chkFirstRow.Name = "chkFirstRow";
			this.chkFirstRow.TabIndex = 1;
			this.chkFirstRow.Text = "Variable names are in the first row";
			// 
			// btnOK
			// 
			this.btnOK.Location = new System.Drawing.Point(126, 142);
			this.btnOK.Name = "btnOK";
			this.btnOK.Size = new System.Drawing.Size(68, 22);
			this.btnOK.TabIndex = 2;
			this.btnOK.Text = "OK";
			this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
			// 
			// btnCancel
			// 
			this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnCancel.Location = new System.Drawing.Point(200, 142);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new System.Drawing.Size(68, 22);
			this.btnCancel.TabIndex = 3;
			this.btnCancel.Text = "Cancel";
			// 
			// frmSelectWorksheet
			// 
			this.AcceptButton = this.btnOK;
			this.CancelButton = this.btnCancel;
			this.ClientSize = new System.Drawing.Size(280, 176);
			this.Controls.Add(this.listWorksheets);
			this.Controls.Add(this.chkFirstRow);
			this.Controls.Add(this.btnOK);
			this.Controls.Add(this.btnCancel);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "frmSelectWorksheet";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Select Worksheet";
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}
}
