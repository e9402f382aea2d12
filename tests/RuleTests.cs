/*
 * Calls Tools and ExcelInput directly, without frmMain, to pin the name rules, the writer's output
 * and ExcelInput's first-row handling.
 */
using System.Collections;
using System.Data;
using System.IO;
using System.Linq;
using Xunit;

namespace N2Mplus.Tests
{
	public class RuleTests
	{
		[Fact]
		public void GetValidVariableNameMakesMplusNames()
		{
			// Per these cases, outer spaces are trimmed, leading digits and all but letters,
			// digits and underscores go, inner spaces become underscores and names stop at eight
			// characters; if nothing is left, var plus the index.
			Assert.Equal("nd_score", Tools.GetValidVariableName("2nd score", 0));
			Assert.Equal("average_", Tools.GetValidVariableName(" average income ", 0));
			Assert.Equal("pct", Tools.GetValidVariableName("%p-c.t!", 0));
			Assert.Equal("st_score", Tools.GetValidVariableName("#1st score", 0));
			Assert.Equal("income", Tools.GetValidVariableName("2020income", 0));
			Assert.Equal("var3", Tools.GetValidVariableName("", 3));
			Assert.Equal("var4", Tools.GetValidVariableName("#?", 4));
		}

		[Fact]
		public void WriteDataToFileWritesChosenColumnsInListOrder()
		{
			DataTable dt = new DataTable();
			foreach (string name in new[] { "a", "b", "c" })
				dt.Columns.Add(name, typeof(string));
			dt.Rows.Add("1", "2", "3");
			dt.Rows.Add("4", "5", "6");
			Tools.OutputFileName = Path.GetTempFileName();
			// Columns 2 then 0, space-separated, CRLF between rows and none at the end.
			Assert.True(Tools.WriteDataToFile(false, new ArrayList { 2, 0 }, dt));
			Assert.Equal("3 1\r\n6 4", File.ReadAllText(Tools.OutputFileName));

			Tools.OutputFileName = Path.Combine(Tools.OutputFileName, "x.dat");
			// A path under a file cannot be written, and false is returned instead of an
			// exception.
			Assert.False(Tools.WriteDataToFile(true, new ArrayList(), dt));
		}

		[Fact]
		public void ExcelInputNamesColumnsFromFirstRowOrByIndex()
		{
			ExcelInput xl = new ExcelInput(Driver.Copy("survey.xls"));
			Assert.Equal(new[] { "id", "nd_score", "average_" }, xl.GetVariableNames(0, true).Cast<string>());
			Assert.Equal("1|3.5|1200", string.Join("|", xl.GetDataTable.Rows[0].ItemArray));

			Assert.Equal(new[] { "var0", "var1", "var2" }, xl.GetVariableNames(0, false).Cast<string>());
			Assert.Equal("id|2nd score|average income", string.Join("|", xl.GetDataTable.Rows[0].ItemArray));
			// Without the first-row flag the header row is data, so four rows instead of three.
			Assert.Equal(4, xl.GetDataTable.Rows.Count);
			Assert.Empty(xl.GetVariableNames(1, false));
		}
	}
}
