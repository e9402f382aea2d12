using System;
using System.Collections;
using System.Data;
using System.Diagnostics;
using System.Windows.Forms;

namespace N2Mplus
{
    #region Helper Class: Tools

    /// <summary>
    /// Shared static state: OutputFileName must be set before WriteDataToFile is called, and every
    /// caller writes to the same file name.
    /// </summary>
    class Tools
    {
        private static string outputFileName = "";

        public static string OutputFileName
        {
            get { return outputFileName; }
            set { outputFileName = value; }
        }

        //.........................................................................
        public static bool WriteDataToFile(bool useAllVariables,
                                            ArrayList variableIndexes, DataTable dt)
        {
            DataRow dr;
            int i, j;
            System.IO.StreamWriter sw = null;
            string line;
            try
            {
                sw = new System.IO.StreamWriter(outputFileName);
                // An empty table still creates or overwrites the file, leaving it empty.
                for (i = 0; i < dt.Rows.Count; i++)
                {
                    dr = dt.Rows[i];
                    line = "";
                    if (useAllVariables)
                    {
                        for (j = 0; j < dt.Columns.Count; j++)
                        {
                            line += Convert.ToString(dr[j]) + ' ';
                        }
                    }
                    else
                    {
                        // Indexes are written in list order, so a repeated index writes that
                        // column twice.
                        foreach (int index in variableIndexes)
                        {
                            line += Convert.ToString(dr[index]) + ' ';
                        }
                    }
                    // Trim drops the trailing separator and any leading or trailing blanks inside
                    // the first or last value.
                    line = line.Trim();
                    // Rows are separated by CR LF, and no line break follows the last row.
                    if (i != dt.Rows.Count - 1)
                    {
                        line += "\r\n";
                    }
                    sw.Write(line);
                }
                sw.Close();
                return true;
            }
            catch
            {
                // Any failure, such as a bad path or a bad column index, is reported only as
                // false. The file is closed first, so it is not left locked; a failed close
                // is reported the same way.
                try
                {
                    if (sw != null)
                        sw.Close();
                }
                catch
                {
                }
                return false;
            }
        }

        //.........................................................................
        public static string GetValidVariableName(string varName, int varIndex)
        {
            string vName;
            char c;
            //--------------------
            vName = varName.Trim();
            // Spaces become underscores, and code 95 ('_') is left out of the removal ranges
            // below, so "average income" keeps its underscore and is cut to "average_".
            vName = vName.Replace(' ', '_');
            #region ---------- Process Part 1 (All characters) ----------
            if (vName.Length > 0)
            {
                // delete control characters and symbols below the digits:
                for (int j = 0; j < 48; j++)
                {
                    c = (char)j;
                    vName = vName.Replace(c.ToString(), "");
                }
                // delete non-digits and non-characters:
                for (int j = 58; j < 65; j++)
                {
                    c = (char)j;
                    vName = vName.Replace(c.ToString(), "");
                }
                for (int j = 91; j < 95; j++)
                {
                    c = (char)j;
                    vName = vName.Replace(c.ToString(), "");
                }
                for (int j = 96; j < 97; j++)
                {
                    c = (char)j;
                    vName = vName.Replace(c.ToString(), "");
                }
                // Only codes up to 255 are removed, so characters beyond that range pass through.
                for (int j = 123; j < 256; j++)
                {
                    c = (char)j;
                    vName = vName.Replace(c.ToString(), "");
                }
            }
            #endregion

            #region ---------- Process Part 2 (First character) ----------
            // Runs after the symbols are removed, so "#1st" cannot leave a leading digit.
            if (vName.Length > 0)
            {
                // If first char of the variable name is a digit, then delete the leading digits:
                c = vName[0];
                if ((c >= '0') && (c <= '9'))
                {
                    // Every leading digit is removed, so "2nd score" becomes "nd_score".
                    vName = vName.TrimStart("0123456789".ToCharArray());
                }
            }
            #endregion

            #region ---------- Process Part 3 (Length) ----------
            if (vName.Length > 0)
            {
                if (vName.Length > 8)
                {
                    vName = vName.Substring(0, 8);
                }
                return (vName);
            }
            else
            {
                // Must construct a variable name
                return ("var" + varIndex.ToString());
            }
            #endregion
        }
    }
    #endregion

}
