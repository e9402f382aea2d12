/*
 * Borderless centred title card showing the version minus its last two characters; the timer, held
 * in components so Dispose frees it, starts in the constructor, and its first tick stops it before
 * closing the form.
 */
using System;
using System.Windows.Forms;

namespace N2Mplus
{
	/// <summary>
	/// Shown modally while frmMain is hidden; closes itself after two seconds.
	/// </summary>
	public class frmSplash : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Label lblTitle;
		private System.Windows.Forms.Timer timerClose;
		private System.ComponentModel.IContainer components;

		public frmSplash()
		{
			InitializeComponent();
			lblTitle.Text = "N2Mplus\r\nVersion " + Application.ProductVersion.Substring(0, Application.ProductVersion.Length - 2);
			timerClose.Start();
		}

		private void timerClose_Tick(object sender, System.EventArgs e)
		{
			timerClose.Stop();
			this.Close();
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
				components.Dispose();
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.lblTitle = new System.Windows.Forms.Label();
			this.timerClose = new System.Windows.Forms.Timer(this.components);
			this.SuspendLayout();
			// 
			// lblTitle
			// 
			this.lblTitle.Dock = System.Windows.Forms.DockStyle.Fill;
			this.lblTitle.Font = new System.Drawing.Font("Microsoft Sans Serif", 14F, System.Drawing.FontStyle.Bold);
			this.lblTitle.Name = "lblTitle";
			this.lblTitle.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// timerClose
			// 
			this.timerClose.Interval = 2000;
			this.timerClose.Tick += new System.EventHandler(this.timerClose_Tick);
			// 
			// frmSplash
			// 
			this.ClientSize = new System.Drawing.Size(300, 120);
			this.Controls.Add(this.lblTitle);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
			this.Name = "frmSplash";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "N2Mplus";
			this.ResumeLayout(false);
		}
	}
}
