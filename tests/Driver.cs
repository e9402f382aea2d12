using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace N2Mplus.Tests
{
	/// <summary>
	/// Works frmMain as a user would, through its own handlers, and answers its modal forms from a
	/// timer started before the call that opens them.
	/// </summary>
	static class Driver
	{
		public static frmMain Start()
		{
			frmMain.ReadVariableNamesFromFirstRow = true;
			Application.EnableVisualStyles();
			return new frmMain();
		}

		/// <summary>A copy of a test data file in a folder of its own, where the .dat is written.</summary>
		public static string Copy(string name)
		{
			string dir = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
			Directory.CreateDirectory(dir);
			string path = Path.Combine(dir, name);
			File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "data", name), path);
			return path;
		}

		public static T Field<T>(object o, string name)
		{
			return (T)o.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(o);
		}

		public static void Call(object o, string name, params object[] args)
		{
			o.GetType().GetMethod(name, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(o, args);
		}

		/// <summary>Hands each form that opens while call runs to answer, then closes it.</summary>
		public static List<Form> Modals(Action call, Action<Form> answer = null)
		{
			List<Form> seen = new List<Form>();
			Timer timer = new Timer();
			timer.Interval = 100;
			timer.Tick += delegate
			{
				foreach (Form form in new ArrayList(Application.OpenForms))
				{
					if (form is frmMain || seen.Contains(form))
						continue;
					seen.Add(form);
					if (answer != null)
						answer(form);
					form.Close();
				}
			};
			timer.Start();
			call();
			timer.Stop();
			return seen;
		}

		/// <summary>The file, handed in as the Browse dialog hands it to fileOpen_FileOk.</summary>
		public static List<Form> Open(frmMain main, string path, Action<Form> answer = null)
		{
			Field<OpenFileDialog>(main, "fileOpen").FileName = path;
			return Modals(() => Call(main, "fileOpen_FileOk", null, new CancelEventArgs()), answer);
		}

		public static List<Form> Go(frmMain main)
		{
			return Modals(() => Call(main, "btnGo_Click", null, EventArgs.Empty));
		}

		public static string Message(Form box)
		{
			return Field<string>(box, "msgbox_text");
		}

		public static string[] Variables(frmMain main)
		{
			return Field<CheckedListBox>(main, "listVariables").Items.Cast<string>().ToArray();
		}
	}
}
