using System;
using System.Windows.Forms;

namespace N2Mplus
{
	internal static class Program
	{
		/// <summary>
		/// The main entry point for the application.
		/// </summary>
		[STAThread]
		private static void Main()
		{
			// Both settings must be applied before the first window is created, here frmMain.
			Application.EnableVisualStyles();
			Application.SetCompatibleTextRenderingDefault(false);
			Application.Run(new frmMain());


		}
	}
}
