/*
 * Drives frmMain through its private handlers on fresh copies of survey.sav and survey.xls, and
 * checks the enabled controls, listed variables, opened dialogs and messages, the .dat text and
 * the syntax. Driver.Modals closes every other form that opens during a call and returns them, so
 * a count of forms shows which dialogs appeared. Tools.OutputFileName and the worksheet settings
 * are static and shared between tests.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace N2Mplus.Tests
{
	public class JobTests
	{
		[Fact]
		public void StartShowsSplashThenMainWindowWithNoFile()
		{
			using (frmMain main = Driver.Start())
			{
				// The splash has closed by the time the constructor returns, and until a file is
				// open only Browse and About are usable.
				Assert.DoesNotContain(Application.OpenForms.Cast<Form>(), f => f is frmSplash);
				Assert.True(main.Visible);
				// Two spaces, then the version with its last two characters dropped, as in the
				// about box.
				Assert.Equal("N2Mplus  1.0.0", main.Text);
				Assert.True(Driver.Field<Button>(main, "btnBrowse").Enabled);
				Assert.True(Driver.Field<Button>(main, "btnAbout").Enabled);
				foreach (string name in new[] { "btnGo", "radioUseAllVariables", "radioUseSelectedVariables", "listVariables", "chkMissing", "txtMissing" })
					Assert.False(Driver.Field<Control>(main, name).Enabled, name);
			}
		}

		[Fact]
		public void AboutOpensAndCloses()
		{
			using (frmMain main = Driver.Start())
			{
				List<Form> seen = Driver.Modals(() => Driver.Call(main, "btnAbout_Click", null, EventArgs.Empty));
				Assert.IsType<frmAbout>(seen.Single());
			}
		}

		[Fact]
		public void OpenSavListsVariablesAndKeepsCasesAsText()
		{
			using (frmMain main = Driver.Start())
			{
				Assert.Empty(Driver.Open(main, Driver.Copy("survey.sav")));
				Assert.Equal(new[] { "id", "househol", "responde", "city" }, Driver.Variables(main));
				Assert.True(Driver.Field<Button>(main, "btnGo").Enabled);
				Assert.Equal(3, SPSS.dataTable.Rows.Count);
				// Every value is held as a string; the second case's househol value comes through
				// as an empty string, hence the empty field between pipes.
				Assert.Equal("1|3.5|4|Oslo", string.Join("|", SPSS.dataTable.Rows[0].ItemArray));
				Assert.Equal("2||5|Bergen", string.Join("|", SPSS.dataTable.Rows[1].ItemArray));
			}
		}

		[Fact]
		public void OpenInvalidSavWarnsAndLoadsNothing()
		{
			// survey.xls is copied only to get a fresh folder; twenty lines of comma text under a
			// .sav name are then rejected.
			string path = Path.ChangeExtension(Driver.Copy("survey.xls"), ".sav");
			File.WriteAllText(path, string.Join("\r\n", Enumerable.Repeat("id,score,city", 20)));
			using (frmMain main = Driver.Start())
			{
				List<Form> seen = Driver.Open(main, path);
				Assert.Equal("File '" + path + "' does not appear to be a valid SPSS file.", Driver.Message(seen.Single()));
				Assert.Empty(Driver.Variables(main));
				Assert.False(Driver.Field<Button>(main, "btnGo").Enabled);
			}
		}

		[Fact]
		public void OpenXlsAsksForWorksheetAndListsValidNames()
		{
			using (frmMain main = Driver.Start())
			{
				ListBox sheets = null;
				// Clicking OK accepts the preselected first sheet with the first-row box checked,
				// as Driver.Start set it.
				Driver.Open(main, Driver.Copy("survey.xls"), form =>
				{
					sheets = Driver.Field<ListBox>(form, "listWorksheets");
					Driver.Call(form, "btnOK_Click", null, EventArgs.Empty);
				});
				Assert.Equal(new[] { "Scores", "Empty" }, sheets.Items.Cast<string>());
				// Header cells pass through GetValidVariableName, so '2nd score' becomes nd_score
				// and 'average income' becomes average_.
				Assert.Equal(new[] { "id", "nd_score", "average_" }, Driver.Variables(main));
				Assert.True(Driver.Field<Button>(main, "btnGo").Enabled);
			}
		}

		[Fact]
		public void WorksheetCancelOrEmptySheetLoadsNothing()
		{
			using (frmMain main = Driver.Start())
			{
				string xls = Driver.Copy("survey.xls");
				// Left unanswered, the worksheet dialog is just closed, which acts as Cancel:
				// nothing loads and txtFile stays empty.
				Assert.IsType<frmSelectWorksheet>(Driver.Open(main, xls).Single());
				Assert.Equal("", Driver.Field<TextBox>(main, "txtFile").Text);

				List<Form> seen = Driver.Open(main, xls, form =>
				{
					if (form is frmSelectWorksheet)
					{
						Driver.Field<ListBox>(form, "listWorksheets").SelectedIndex = 1;
						Driver.Call(form, "btnOK_Click", null, EventArgs.Empty);
					}
				});
				// Sheet 1 has no rows and so no columns; seen[0] is the worksheet dialog and
				// seen[1] the warning.
				Assert.Equal("The selected worksheet does not appear to contain any variables.", Driver.Message(seen[1]));
				Assert.False(Driver.Field<Button>(main, "btnGo").Enabled);
			}
		}

		[Fact]
		public void GoWritesAllSavVariablesAndShowsSyntax()
		{
			using (frmMain main = Driver.Start())
			{
				string sav = Driver.Copy("survey.sav");
				Driver.Open(main, sav);
				Driver.Field<CheckBox>(main, "chkMissing").Checked = true;
				Driver.Field<TextBox>(main, "txtMissing").Text = ".";
				Form output = Driver.Go(main).Single();

				string dat = Path.ChangeExtension(sav, ".dat");
				// Rows end in CRLF with none after the last; the empty value stays empty, so two
				// spaces follow 2.
				Assert.Equal("1 3.5 4 Oslo\r\n2  5 Bergen\r\n3 -1.25 2 Troms\u00f8", File.ReadAllText(dat));
				// A '.' code is written bare after ALL, while the next test's unchanged txtMissing
				// gives (-99).
				Assert.Equal("DATA:\r\n  FILE IS " + dat + ";\r\nVARIABLE:\r\n  MISSING ARE ALL .;\r\n" +
					"  NAMES ARE id househol responde city;",
					Driver.Field<TextBox>(output, "txtSyntax").Text);
			}
		}

		[Fact]
		public void GoWritesSelectedXlsVariablesInListOrder()
		{
			using (frmMain main = Driver.Start())
			{
				string xls = Driver.Copy("survey.xls");
				Driver.Open(main, xls, form => Driver.Call(form, "btnOK_Click", null, EventArgs.Empty));
				Driver.Field<RadioButton>(main, "radioUseSelectedVariables").Checked = true;
				CheckedListBox list = Driver.Field<CheckedListBox>(main, "listVariables");
				Assert.True(list.Enabled);
				// Checked as 2 then 0, yet written id first: columns follow the list's order, not
				// the order of checking.
				list.SetItemChecked(2, true);
				list.SetItemChecked(0, true);
				Driver.Field<CheckBox>(main, "chkMissing").Checked = true;
				Form output = Driver.Go(main).Single();

				string dat = Path.ChangeExtension(xls, ".dat");
				Assert.Equal("1 1200\r\n2 980\r\n3 1500", File.ReadAllText(dat));
				Assert.Equal("DATA:\r\n  FILE IS " + dat + ";\r\nVARIABLE:\r\n  MISSING ARE ALL (-99);\r\n  NAMES ARE id average_;",
					Driver.Field<TextBox>(output, "txtSyntax").Text);
			}
		}

		[Fact]
		public void GoWarnsAndWritesNothing()
		{
			using (frmMain main = Driver.Start())
			{
				string sav = Driver.Copy("survey.sav");
				Driver.Open(main, sav);
				Driver.Field<RadioButton>(main, "radioUseSelectedVariables").Checked = true;
				Assert.Equal("Please select at least one variable.", Driver.Message(Driver.Go(main).Single()));

				Driver.Field<RadioButton>(main, "radioUseAllVariables").Checked = true;
				Driver.Field<CheckBox>(main, "chkMissing").Checked = true;
				Driver.Field<TextBox>(main, "txtMissing").Text = "";
				Assert.Equal("The missing value code must be at least one character long.", Driver.Message(Driver.Go(main).Single()));
				Assert.False(File.Exists(Path.ChangeExtension(sav, ".dat")));

				Driver.Field<CheckBox>(main, "chkMissing").Checked = false;
				// A path under the .sav file itself cannot be created, so the write fails and a
				// message, not an exception, reports it.
				Tools.OutputFileName = Path.Combine(sav, "survey.dat");
				Assert.Equal("An error occured while writing your output data file.", Driver.Message(Driver.Go(main).Single()));
			}
		}
	}
}
