/*
 * Runs a Windows Forms wizard that loads an Excel sheet or an SPSS file, lets the user pick
 * variables and a missing-value code, and writes the data out. Choosing a file in the open dialog
 * fires fileOpen_FileOk, which resets the form and calls LoadExcel or LoadSPSS. Each loader fills
 * variableNames and listVariables in column order and then enables steps 2 and 3. btnGo_Click
 * gives the chosen column indices and the loaded table to Tools.WriteDataToFile, then shows the
 * output file name with the syntax built by GetSyntax. fileType, variableNames and the static
 * worksheet settings carry state between these steps.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.IO;
using System.Text;
using System.Windows.Forms;

namespace N2Mplus
{
	public class frmMain : System.Windows.Forms.Form
	{
		private System.Windows.Forms.OpenFileDialog fileOpen;
		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.TextBox txtFile;
		private System.Windows.Forms.Button btnBrowse;
		private System.Windows.Forms.GroupBox groupBox2;
		private System.Windows.Forms.RadioButton radioUseAllVariables;
		private System.Windows.Forms.CheckedListBox listVariables;
		private System.Windows.Forms.RadioButton radioUseSelectedVariables;
		private System.Windows.Forms.GroupBox groupBox3;
		private System.Windows.Forms.Button btnAbout;
		private System.Windows.Forms.Button btnGo;
		private System.Windows.Forms.Label lblMissing;
		private System.Windows.Forms.CheckBox chkMissing;
		private System.Windows.Forms.TextBox txtMissing;
		/// <summary>
		/// Set to 1 for an Excel file and 2 for an SPSS file; btnGo_Click uses it to choose which
		/// table to write, and at 0 it writes nothing.
		/// </summary>
		private byte fileType;
		private ExcelInput xl;
		private ArrayList variableNames;
		/// <summary>
		/// Static, so it is reachable through WorksheetIndex without a reference to this form;
		/// LoadExcel treats -1 after the worksheet dialog as no sheet chosen.
		/// </summary>
		private static int worksheetIndex = -1;
		/// <summary>
		/// Passed to ExcelInput.GetVariableNames to decide whether the first row holds the names.
		/// </summary>
		private static bool readVariableNamesFromFirstRow = true;

		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components;

		/// <summary>
		/// Path of the loaded source file; it is set only when FileOk accepts a file with an .xls
		/// or .sav extension.
		/// </summary>
		private string fileName = "";

		public frmMain()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
			// The form stays hidden while the splash dialog runs modally and is shown again once
			// it closes.
			this.Visible = false;
			System.Windows.Forms.Form frm = new frmSplash();
			frm.ShowDialog(this);
			this.Text = "N2Mplus  " + Application.ProductVersion.Substring(0, Application.ProductVersion.Length - 2);
			this.Visible = true;

		}

		public static int WorksheetIndex
		{
			get
			{
				return worksheetIndex;
			}
			set
			{
				worksheetIndex = value;
			}
		}

		public static bool ReadVariableNamesFromFirstRow
		{
			get
			{
				return readVariableNamesFromFirstRow;
			}
			set
			{
				readVariableNamesFromFirstRow = value;
			}
		}

		/// <summary>
		/// The dialog's result is ignored here, because loading happens in the FileOk handler.
		/// </summary>
		private void btnBrowse_Click(object sender, System.EventArgs e)
		{
			fileOpen.CheckFileExists = true;
			fileOpen.CheckPathExists = true;
			fileOpen.DefaultExt = "xls";
			fileOpen.FileName = "";
			fileOpen.Filter = "Excel (*.xls)|*.xls|SPSS (*.sav)|*.sav";
			fileOpen.FilterIndex = 0;
			fileOpen.InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.Desktop);
			fileOpen.Multiselect = false;
			fileOpen.RestoreDirectory = true;
			fileOpen.ShowHelp = false;
			fileOpen.ShowReadOnly = false;
			fileOpen.SupportMultiDottedExtensions = false;
			fileOpen.Title = "Select Source Data File";
			fileOpen.ValidateNames = true;
			fileOpen.ShowDialog();
		}

		private void fileOpen_FileOk(object sender, System.ComponentModel.CancelEventArgs e)
		{
			if (File.Exists(fileOpen.FileName))
			{
				fileName = fileOpen.FileName;
				FileInfo info = new FileInfo(fileName);
				if (info.Extension.ToUpper() == ".XLS")
					fileType = 1;
				else if (info.Extension.ToUpper() == ".SAV")
					fileType = 2;
				else
					return;	// Any other extension loads nothing and keeps the file already loaded.

				if (fileType > 0)
				{
					// ResetAll clears txtFile, so the path has to be written back after it runs.
					ResetAll();
					txtFile.Text = fileName;
					if (fileType == 1)
						LoadExcel();
					else if (fileType == 2)
						LoadSPSS();
				}
			}
		}

		/// <summary>
		/// Builds an all-string DataTable of numVars columns by numCases rows and fills it one
		/// variable at a time. The code rewinds to the first case for each variable, so the file is
		/// read once per variable.
		/// </summary>
		private void LoadSPSS()
		{
			// Variables for SPSS function calls
			int returncode = -1;
			int filehandle = -1;

			// Data structures
			DataTable dt;


			// Assign an output file name, same as original sav file
			FileInfo fi = new FileInfo(fileName);
			// Swaps the extension for .dat, so C:\d\Survey.SAV becomes C:\d\Survey.dat; comparing
			// in upper case finds the extension whatever its case.
			Tools.OutputFileName = fi.FullName.Substring(0, fi.FullName.ToUpper().LastIndexOf(fi.Extension.ToUpper())) + ".dat";

			returncode = SPSS.spssOpenRead(fileName, ref filehandle);

			// Only return code 0 goes on to read the file; each other code just shows a message.
			switch (returncode)
			{
				case 0:
					int numVars = -1; int numCases = -1;
					returncode = SPSS.spssGetNumberofVariables(filehandle, ref numVars);
					returncode = SPSS.spssGetNumberofCases(filehandle, ref numCases);

					if (numVars == 0)
						MessageBox.Show("The selected SPSS file does not appear to contain any variables.", "N2Mplus", MessageBoxButtons.OK, MessageBoxIcon.Warning);
					else if (numVars > 300)	// Max columns in DataGrid constrained by ColumnStyle width
						MessageBox.Show("The selected SPSS file contains more than 300 variables. " +
							"Please select an SPSS file that contains fewer variables, and try again.", "N2Mplus", MessageBoxButtons.OK, MessageBoxIcon.Warning);
					else
					{
						StringBuilder vName = new StringBuilder(65);
						int vStrLength = -1;
						double vHandle = -1;
						double vNumericValue = 0;
						StringBuilder vStringValue = new StringBuilder(256);
						string val = "";

						// Build data table
						dt = new DataTable();
						for (int n = 0; n < numVars; n++)
						{
							// Columns are named col0, col1 and so on, in file order, so column v
							// lines up with variableNames[v] and with list item v.
							dt.Columns.Add("col" + n.ToString(), typeof (string));
						}
						// Every row is created before any value is read, so each variable pass can
						// write to dt.Rows[c] by index.
						for (int r = 0; r < numCases; r++)
							dt.Rows.Add(dt.NewRow());

						variableNames = new ArrayList();
						listVariables.Items.Clear();

						for (int v = 0; v < numVars; v++)
						{
							// Get variable information
							returncode = SPSS.spssGetVarInfo(filehandle, v, vName, ref vStrLength);
							returncode = SPSS.spssGetVarHandle(filehandle, vName.ToString(), ref vHandle);
							// The list and the syntax output both show the name from
							// Tools.GetValidVariableName.
							variableNames.Add(Tools.GetValidVariableName(vName.ToString(), v));
							// The checked indices in btnGo_Click and GetFormattedVariableNames
							// depend on this list keeping the same order as variableNames.
							listVariables.Items.Add((string)variableNames[v]);

							// Build array from file
							returncode = SPSS.spssSeekNextCase(filehandle, 0);
							for (int c = 0; c < numCases; c++)
							{
								returncode = SPSS.spssReadCaseRecord(filehandle);
								// A string length of 0 sends the value down the numeric branch;
								// any other length reads it as text.
								if (vStrLength == 0)
								{
									returncode = SPSS.spssGetValueNumeric(filehandle, vHandle, ref vNumericValue);
									val = vNumericValue.ToString();
									// The system-missing value becomes an empty cell.
									if (vNumericValue == double.MinValue)
										val = "";
								}
								else
								{
									returncode = SPSS.spssGetValueChar(filehandle, vHandle, vStringValue, 256);
									val = vStringValue.ToString();
								}

								dt.Rows[c][v] = val.Trim();
							}
						}

						// Holds the table until btnGo_Click passes it to Tools.WriteDataToFile.
						SPSS.dataTable = dt;

						// Enable radio buttons and missing data prompt				
						radioUseAllVariables.Enabled = true;
						radioUseSelectedVariables.Enabled = true;
						radioUseAllVariables.Checked = true;
						chkMissing.Checked = false;
						chkMissing.Enabled = true;
						lblMissing.Enabled = false;
						txtMissing.Enabled = false;
						btnGo.Enabled = true;
					}
					// The file is closed here, and only in this branch.
					SPSS.spssCloseRead(filehandle);
					break;
				case 1:
					MessageBox.Show("Cannot open file '" + fileName + "'.", "N2MPlus", MessageBoxButtons.OK, MessageBoxIcon.Warning);

					break;
				case 6:
				case 33:
				case 46:
					MessageBox.Show("File '" + fileName + "' does not appear to be a valid SPSS file.", "N2MPlus", MessageBoxButtons.OK, MessageBoxIcon.Warning);
					break;
				case 3:
					MessageBox.Show("An input error occurred while attempting to read file '" + fileName + "'.", "N2MPlus", MessageBoxButtons.OK, MessageBoxIcon.Warning);

					break;
				default:
					MessageBox.Show("An unidentified error occurred while attempting to open file '" + fileName + "'.", "N2MPlus", MessageBoxButtons.OK, MessageBoxIcon.Warning);
					break;
			}
		}

		/// <summary>
		/// Here only the variable names are read; the table itself is fetched from xl.GetDataTable
		/// when Go is clicked.
		/// </summary>
		private void LoadExcel()
		{
			xl = new ExcelInput(fileName);
			ArrayList sheetNames = xl.GetWorksheetNames();
			// Reset before the dialog, so closing it without a choice leaves -1.
			frmMain.WorksheetIndex = -1;
			Form frm = new frmSelectWorksheet(sheetNames);
			frm.ShowDialog(this);

			// With no sheet chosen the form is cleared, even though FileOk has already filled in
			// the path.
			if (frmMain.WorksheetIndex > -1)
			{
				variableNames = xl.GetVariableNames(WorksheetIndex, ReadVariableNamesFromFirstRow);
				if (variableNames.Count == 0)
					MessageBox.Show("The selected worksheet does not appear to contain any variables.", "N2Mplus", MessageBoxButtons.OK, MessageBoxIcon.Warning);
				else if (variableNames.Count > 300)	// Max columns in DataGrid constrained by ColumnStyle width
					MessageBox.Show("The selected worksheet contains more than 300 variables. Please select a worksheet that contains fewer variables, and try again.", "N2Mplus", MessageBoxButtons.OK, MessageBoxIcon.Warning);
				else	// Process structure
				{
					listVariables.Items.Clear();
					for (int i = 0; i < variableNames.Count; i++)
						listVariables.Items.Add((string)variableNames[i]);

					// Enable radio buttons and missing data prompt
					radioUseAllVariables.Enabled = true;
					radioUseSelectedVariables.Enabled = true;
					radioUseAllVariables.Checked = true;
					chkMissing.Checked = false;
					chkMissing.Enabled = true;
					lblMissing.Enabled = false;
					txtMissing.Enabled = false;
					btnGo.Enabled = true;
				}
			}
			else
				ResetAll();

		}

		/// <summary>
		/// Puts the controls back to their designer state and sets the missing code back to -99.
		/// fileType, variableNames and the loaded tables are left as they are.
		/// </summary>
		private void ResetAll()
		{
			txtFile.Text = "";
			radioUseAllVariables.Checked = true;
			radioUseAllVariables.Enabled = false;
			radioUseSelectedVariables.Enabled = false;
			listVariables.Enabled = false;
			listVariables.BackColor = System.Drawing.SystemColors.Control;
			listVariables.Items.Clear();
			btnGo.Enabled = false;
			chkMissing.Checked = false;
			chkMissing.Enabled = false;
			lblMissing.Enabled = false;
			txtMissing.Text = "-99";
			txtMissing.Enabled = false;
			txtMissing.BackColor = System.Drawing.SystemColors.Control;
		}

		/// <summary>
		/// Checking one radio button unchecks the other, so both handlers run and set the list to
		/// the same state.
		/// </summary>
		private void radioUseAllVariables_CheckedChanged(object sender, System.EventArgs e)
		{
			if (radioUseAllVariables.Checked)
			{
				listVariables.Enabled = false;
				listVariables.BackColor = System.Drawing.SystemColors.Control;
			}
			else
			{
				listVariables.Enabled = true;
				listVariables.BackColor = System.Drawing.SystemColors.Window;
			}
		}

		private void radioUseSelectedVariables_CheckedChanged(object sender, System.EventArgs e)
		{
			if (radioUseSelectedVariables.Checked)
			{
				listVariables.Enabled = true;
				listVariables.BackColor = System.Drawing.SystemColors.Window;
			}
			else
			{
				listVariables.Enabled = false;
				listVariables.BackColor = System.Drawing.SystemColors.Control;
			}
		}

		private void btnGo_Click(object sender, System.EventArgs e)
		{
			// Both checks come before any writing, so an empty selection or an empty code writes
			// no file.
			if (radioUseSelectedVariables.Checked && listVariables.CheckedIndices.Count == 0)
				MessageBox.Show("Please select at least one variable.", "N2Mplus", MessageBoxButtons.OK, MessageBoxIcon.Warning);
			else if (chkMissing.Checked && txtMissing.Text.Length == 0)
				MessageBox.Show("The missing value code must be at least one character long.", "N2Mplus", MessageBoxButtons.OK, MessageBoxIcon.Warning);
			else
			{
				bool success = false;
				if (fileType == 1)
				{
					// Passing true with an empty list writes every column.
					if (radioUseAllVariables.Checked)
						success = Tools.WriteDataToFile(true, new ArrayList(), xl.GetDataTable);
					else
					{
						// Checked positions are list indices, which are the same as table column
						// indices.
						ArrayList arrSelected = new ArrayList();
						for (int i = 0; i < listVariables.CheckedIndices.Count; i++)
							arrSelected.Add(listVariables.CheckedIndices[i]);

						success = Tools.WriteDataToFile(false, arrSelected, xl.GetDataTable);
					}
				}
				else if (fileType == 2)
				{
					if (radioUseAllVariables.Checked)
						success = Tools.WriteDataToFile(true, new ArrayList(), SPSS.dataTable);
					else
					{
						ArrayList arrSelected = new ArrayList();
						for (int i = 0; i < listVariables.CheckedIndices.Count; i++)
							arrSelected.Add(listVariables.CheckedIndices[i]);

						success = Tools.WriteDataToFile(false, arrSelected, SPSS.dataTable);
					}
				}

				if (success)
				{
					// The main form is hidden while the output dialog is open.
					this.Visible = false;
					Form frm = new frmOutput(Tools.OutputFileName, GetSyntax());
					frm.ShowDialog(this);
					this.Visible = true;
				}
				else
					MessageBox.Show("An error occured while writing your output data file.", "N2Mplus", MessageBoxButtons.OK, MessageBoxIcon.Warning);
			}
		}

		private string GetSyntax()
		{
			string syntax = "";

			syntax += "DATA:\r\n";
			syntax += "  FILE IS " + Tools.OutputFileName + ";\r\n";
			syntax += "VARIABLE:\r\n";
			if (chkMissing.Checked)
			{
				// "." and "*" go in bare and any other code goes in parentheses, so -99 becomes "
				// MISSING ARE ALL (-99);".
				if (txtMissing.Text.Trim() == "." || txtMissing.Text.Trim() == "*")
					syntax += "  MISSING ARE ALL " + txtMissing.Text.Trim() + ";\r\n";
				else
					syntax += "  MISSING ARE ALL (" + txtMissing.Text.Trim() + ");\r\n";
			}

			syntax += "  " + GetFormattedVariableNames();

			return syntax;
		}

		/// <summary>
		/// Puts a line break before the next name once the text grows past a limit that starts at
		/// 60 and rises by 60 after each break. With "NAMES ARE " (10 characters) and 8-character
		/// names, each name adds 9, so the sixth name brings it to 64 and a break follows. The
		/// limit counts the whole string, earlier breaks included.
		/// </summary>
		private string GetFormattedVariableNames()
		{
			string varNames = "NAMES ARE ";
			int charCount = 60;

			if (radioUseAllVariables.Checked)
			{
				for (int i = 0; i < listVariables.Items.Count; i++)
				{
					varNames += variableNames[i] + " ";
					// No break goes after the last name, so the statement never ends on an empty
					// line.
					if (varNames.Length > charCount && i < listVariables.Items.Count - 1)
					{
						varNames += "\r\n  ";
						charCount += 60;
					}
				}
			}
			else
			{
				for (int i = 0; i < listVariables.CheckedIndices.Count; i++)
				{
					varNames += variableNames[listVariables.CheckedIndices[i]] + " ";
					if (varNames.Length > charCount && i < listVariables.CheckedIndices.Count - 1)
					{
						varNames += "\r\n  ";
						charCount += 60;
					}
				}
			}
			// Trim drops the trailing space before the closing semicolon.
			varNames = varNames.Trim() + ";";
			return varNames;
		}

		private void chkMissing_CheckedChanged(object sender, System.EventArgs e)
		{
			lblMissing.Enabled = chkMissing.Checked;
			txtMissing.Enabled = chkMissing.Checked;
			// The text box background follows its enabled state, just as listVariables does.
			if (txtMissing.Enabled)
				txtMissing.BackColor = System.Drawing.SystemColors.Window;
			else
				txtMissing.BackColor = System.Drawing.SystemColors.Control;
		}

		private void btnAbout_Click(object sender, System.EventArgs e)
		{
			Form frm = new frmAbout();
			frm.ShowDialog(this);
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Disposes the designer component container, then the form itself.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(N2Mplus.frmMain));
			this.fileOpen = new System.Windows.Forms.OpenFileDialog();
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.txtFile = new System.Windows.Forms.TextBox();
			this.btnBrowse = new System.Windows.Forms.Button();
			this.groupBox2 = new System.Windows.Forms.GroupBox();
			this.radioUseSelectedVariables = new System.Windows.Forms.RadioButton();
			this.radioUseAllVariables = new System.Windows.Forms.RadioButton();
			this.listVariables = new System.Windows.Forms.CheckedListBox();
			this.groupBox3 = new System.Windows.Forms.GroupBox();
			this.txtMissing = new System.Windows.Forms.TextBox();
			this.lblMissing = new System.Windows.Forms.Label();
			this.chkMissing = new System.Windows.Forms.CheckBox();
			this.btnAbout = new System.Windows.Forms.Button();
			this.btnGo = new System.Windows.Forms.Button();
			this.groupBox1.SuspendLayout();
			this.groupBox2.SuspendLayout();
			this.groupBox3.SuspendLayout();
			this.SuspendLayout();
			// 
			// fileOpen
			// 
			this.fileOpen.FileName = "openFileDialog1";
			this.fileOpen.FileOk += new System.ComponentModel.CancelEventHandler(this.fileOpen_FileOk);
			// 
			// groupBox1
			// 
			this.groupBox1.Controls.Add(this.txtFile);
			this.groupBox1.Controls.Add(this.btnBrowse);
			this.groupBox1.Location = new System.Drawing.Point(12, 12);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(424, 64);
			this.groupBox1.TabIndex = 0;
			this.groupBox1.TabStop = false;
			this.groupBox1.Text = "Step 1: Select Source Data File";
			// 
			// txtFile
			// 
			this.txtFile.BackColor = System.Drawing.SystemColors.Window;
			this.txtFile.Location = new System.Drawing.Point(83, 26);
			this.txtFile.Name = "txtFile";
			this.txtFile.ReadOnly = true;
			this.txtFile.Size = new System.Drawing.Size(332, 20);
			this.txtFile.TabIndex = 1;
			// 
			// btnBrowse
			// 
			this.btnBrowse.Location = new System.Drawing.Point(9, 25);
			this.btnBrowse.Name = "btnBrowse";
			this.btnBrowse.Size = new System.Drawing.Size(68, 22);
			this.btnBrowse.TabIndex = 0;
			this.btnBrowse.Text = "&Browse";
			this.btnBrowse.UseVisualStyleBackColor = true;
			this.btnBrowse.Click += new System.EventHandler(this.btnBrowse_Click);
			// 
			// groupBox2
			// 
			this.groupBox2.Controls.Add(this.radioUseSelectedVariables);
			this.groupBox2.Controls.Add(this.radioUseAllVariables);
			this.groupBox2.Controls.Add(this.listVariables);
			this.groupBox2.Location = new System.Drawing.Point(12, 82);
			this.groupBox2.Name = "groupBox2";
			this.groupBox2.Size = new System.Drawing.Size(424, 149);
			this.groupBox2.TabIndex = 1;
			this.groupBox2.TabStop = false;
			this.groupBox2.Text = "Step 2: Select Variables to Use";
			// 
			// radioUseSelectedVariables
			// 
			this.radioUseSelectedVariables.AutoSize = true;
			this.radioUseSelectedVariables.Enabled = false;
			this.radioUseSelectedVariables.Location = new System.Drawing.Point(9, 73);
			this.radioUseSelectedVariables.Name = "radioUseSelectedVariables";
			this.radioUseSelectedVariables.Size = new System.Drawing.Size(132, 17);
			this.radioUseSelectedVariables.TabIndex = 2;
			this.radioUseSelectedVariables.Text = "Use &selected variables";
			this.radioUseSelectedVariables.UseVisualStyleBackColor = true;
			this.radioUseSelectedVariables.CheckedChanged += new System.EventHandler(this.radioUseSelectedVariables_CheckedChanged);
			// 
			// radioUseAllVariables
			// 
			this.radioUseAllVariables.AutoSize = true;
			this.radioUseAllVariables.Checked = true;
			this.radioUseAllVariables.Enabled = false;
			this.radioUseAllVariables.Location = new System.Drawing.Point(9, 50);
			this.radioUseAllVariables.Name = "radioUseAllVariables";
			this.radioUseAllVariables.Size = new System.Drawing.Size(102, 17);
			this.radioUseAllVariables.TabIndex = 1;
			this.radioUseAllVariables.TabStop = true;
			this.radioUseAllVariables.Text = "Use &all variables";
			this.radioUseAllVariables.UseVisualStyleBackColor = true;
			this.radioUseAllVariables.CheckedChanged += new System.EventHandler(this.radioUseAllVariables_CheckedChanged);
			// 
			// listVariables
			// 
			this.listVariables.BackColor = System.Drawing.SystemColors.Control;
			this.listVariables.Enabled = false;
			this.listVariables.FormattingEnabled = true;
			this.listVariables.Location = new System.Drawing.Point(147, 25);
			this.listVariables.Name = "listVariables";
			this.listVariables.Size = new System.Drawing.Size(268, 109);
			this.listVariables.TabIndex = 0;
			// 
			// groupBox3
			// 
			this.groupBox3.Controls.Add(this.txtMissing);
			this.groupBox3.Controls.Add(this.lblMissing);
			this.groupBox3.Controls.Add(this.chkMissing);
			this.groupBox3.Location = new System.Drawing.Point(12, 237);
			this.groupBox3.Name = "groupBox3";
			this.groupBox3.Size = new System.Drawing.Size(424, 85);
			this.groupBox3.TabIndex = 2;
			this.groupBox3.TabStop = false;
			this.groupBox3.Text = "Step 3: Identify Missing Values";
			// 
			// txtMissing
			// 
			this.txtMissing.BackColor = System.Drawing.SystemColors.Control;
			this.txtMissing.Enabled = false;
			this.txtMissing.Location = new System.Drawing.Point(188, 49);
			this.txtMissing.MaxLength = 7;
			this.txtMissing.Name = "txtMissing";
			this.txtMissing.Size = new System.Drawing.Size(59, 20);
			this.txtMissing.TabIndex = 2;
			this.txtMissing.Text = "-99";
			// 
			// lblMissing
			// 
			this.lblMissing.Enabled = false;
			this.lblMissing.Location = new System.Drawing.Point(35, 50);
			this.lblMissing.Name = "lblMissing";
			this.lblMissing.Size = new System.Drawing.Size(151, 17);
			this.lblMissing.TabIndex = 1;
			this.lblMissing.Text = "Missing values are coded as:";
			this.lblMissing.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// chkMissing
			// 
			this.chkMissing.AutoSize = true;
			this.chkMissing.Enabled = false;
			this.chkMissing.Location = new System.Drawing.Point(9, 23);
			this.chkMissing.Name = "chkMissing";
			this.chkMissing.Size = new System.Drawing.Size(177, 17);
			this.chkMissing.TabIndex = 0;
			this.chkMissing.Text = "Dataset contains &missing values";
			this.chkMissing.UseVisualStyleBackColor = true;
			this.chkMissing.CheckedChanged += new System.EventHandler(this.chkMissing_CheckedChanged);
			// 
			// btnAbout
			// 
			this.btnAbout.Location = new System.Drawing.Point(368, 328);
			this.btnAbout.Name = "btnAbout";
			this.btnAbout.Size = new System.Drawing.Size(68, 22);
			this.btnAbout.TabIndex = 5;
			this.btnAbout.Text = "Abou&t";
			this.btnAbout.UseVisualStyleBackColor = true;
			this.btnAbout.Click += new System.EventHandler(this.btnAbout_Click);
			// 
			// btnGo
			// 
			this.btnGo.Enabled = false;
			this.btnGo.Location = new System.Drawing.Point(294, 328);
			this.btnGo.Name = "btnGo";
			this.btnGo.Size = new System.Drawing.Size(68, 22);
			this.btnGo.TabIndex = 6;
			this.btnGo.Text = "&Go!";
			this.btnGo.UseVisualStyleBackColor = true;
			this.btnGo.Click += new System.EventHandler(this.btnGo_Click);
			// 
			// frmMain
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(448, 363);
			this.Controls.Add(this.btnGo);
			this.Controls.Add(this.btnAbout);
			this.Controls.Add(this.groupBox3);
			this.Controls.Add(this.groupBox2);
			this.Controls.Add(this.groupBox1);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "frmMain";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "N2Mplus";
			this.groupBox1.ResumeLayout(false);
			this.groupBox1.PerformLayout();
			this.groupBox2.ResumeLayout(false);
			this.groupBox2.PerformLayout();
			this.groupBox3.ResumeLayout(false);
			this.groupBox3.PerformLayout();
			this.ResumeLayout(false);

		}
		#endregion
	}
}
