using System;
using System.Collections;
using System.Data;
using System.IO;
using ExcelDataReader;

namespace N2Mplus
{
	/// <summary>
	/// Reads an .xls workbook. GetVariableNames fills the table that GetDataTable returns, one
	/// string column a worksheet column.
	/// </summary>
	class ExcelInput
	{
		private string fileName;
		private DataTable dataTable = new DataTable();

		public ExcelInput(string fileName)
		{
			this.fileName = fileName;
			// The output is written beside the source, as for an SPSS file.
			Tools.OutputFileName = Path.ChangeExtension(new FileInfo(fileName).FullName, ".dat");
		}

		public DataTable GetDataTable
		{
			get { return dataTable; }
		}

		public ArrayList GetWorksheetNames()
		{
			ArrayList names = new ArrayList();
			using (FileStream stream = File.OpenRead(fileName))
			using (IExcelDataReader reader = ExcelReaderFactory.CreateBinaryReader(stream))
			{
				do
					names.Add(reader.Name);
				while (reader.NextResult());
			}
			return names;
		}

		public ArrayList GetVariableNames(int worksheetIndex, bool readVariableNamesFromFirstRow)
		{
			ArrayList names = new ArrayList();
			dataTable = new DataTable();
			using (FileStream stream = File.OpenRead(fileName))
			using (IExcelDataReader reader = ExcelReaderFactory.CreateBinaryReader(stream))
			{
				for (int i = 0; i < worksheetIndex; i++)
					reader.NextResult();
				bool firstRow = true;
				while (reader.Read())
				{
					// Columns come with the first row, so a sheet without rows has none.
					if (firstRow)
					{
						for (int n = 0; n < reader.FieldCount; n++)
							dataTable.Columns.Add("col" + n.ToString(), typeof(string));
					}
					DataRow dr = dataTable.NewRow();
					for (int n = 0; n < reader.FieldCount; n++)
						dr[n] = Convert.ToString(reader.GetValue(n));
					if (firstRow && readVariableNamesFromFirstRow)
					{
						for (int n = 0; n < reader.FieldCount; n++)
							names.Add(Tools.GetValidVariableName((string)dr[n], n));
					}
					else
						dataTable.Rows.Add(dr);
					firstRow = false;
				}
			}
			if (!readVariableNamesFromFirstRow)
			{
				for (int n = 0; n < dataTable.Columns.Count; n++)
					names.Add(Tools.GetValidVariableName("", n));
			}
			return names;
		}
	}
}
