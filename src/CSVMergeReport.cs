using System;
using System.IO;
using System.Data;

namespace MergeSplit
{
    class CSVMergeReport
    {

        #region CreateCSVfile

        /// <summary>
        /// This function will create Csv report file at the specified folder location
        /// </summary>
        internal void CreateCSVfile(DataTable dtable, string strFilePath)
        {
            string temp = null;
            StreamWriter sw = new StreamWriter(strFilePath, false);
            int iColCount = dtable.Columns.Count;
            for (int i = 0; i < iColCount; i++)
            {
                sw.Write(dtable.Columns[i]);
                // Separators go only between columns, so no row ends with a trailing comma.
                if (i < iColCount - 1)
                {
                    sw.Write(",");
                }
            }
            sw.Write(sw.NewLine);

            // Now write all the rows.
            foreach (DataRow dr in dtable.Rows)
            {
                for (int i = 0; i < iColCount; i++)
                {
                    // A DBNull cell writes nothing but still gets its separator, so every row
                    // keeps iColCount fields; three columns with a null middle give "a,,5".
                    if (!Convert.IsDBNull(dr[i]))
                    {
                        temp = dr[i].ToString();
                        // The escapes %2F, %5C and %25 in cell text are written back as /, \ and
                        // %; %25 goes last, so "%255C" gives "%5C".
                        temp = temp.Replace("%2F", "/");
                        temp = temp.Replace("%5C", @"\");
                        temp = temp.Replace("%25", "%");
                        sw.Write(quote(temp));
                    }
                    if (i < iColCount - 1)
                    {
                        sw.Write(",");
                    }
                }
                sw.Write(sw.NewLine);
            }
            sw.Close();
        }

        /// <summary>
        /// A field that holds a comma, quote or line break is written in quotes, its quotes
        /// doubled, so "Smith, John" stays one field.
        /// </summary>
        internal static string quote(string field)
        {
            if (field.IndexOfAny(new char[] { ',', '"', '\r', '\n' }) < 0)
            {
                return field;
            }
            return "\"" + field.Replace("\"", "\"\"") + "\"";
        }

        #endregion

    }
}
