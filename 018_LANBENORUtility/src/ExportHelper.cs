/*
 * Asks the user for a .csv path and writes a DataTable there as comma-separated text: one header
 * line of column names, then one line per row, each ending in CRLF. It returns false when the
 * dialog is cancelled or when writing throws, and in that case it logs the stack trace.
 */
using Microsoft.Win32;
using System;
using System.Data;
using System.IO;
using System.Text;

namespace LANBENOR.Utility
{
    /// <summary>
    /// 导出数据到其它格式
    /// </summary>
    public static class ExportHelper
    {
        /// <summary>
        /// 导出DataTable到Csv文件
        /// </summary>
        /// <param name="table">将要导出的数据源</param>
        public static bool DataTableToCsv(DataTable table)
        {
            //创建保存文件对话框
            SaveFileDialog sfd = new SaveFileDialog() { Filter = "所有csv文件|*.csv" };

            var isSave = sfd.ShowDialog();
            // ShowDialog returns a nullable bool, so both null and false count as cancel.
            if (isSave != true)
                return false;

            string fileName = sfd.FileName;
            string strLine = string.Empty;

            try
            {
                //创建一个文件流
                FileStream fst = new FileStream(fileName, FileMode.Create);

                //用流对象创建一个的StreamWriter文件，转换格式为GB2312 ,不会乱码
                StreamWriter sw = new StreamWriter(new BufferedStream(fst), Encoding.Default);

                //写出列名称
                for (int i = 0; i < table.Columns.Count; i++)
                {
                    // With no columns strLine stays empty, and the Substring below throws; the
                    // catch turns that into false.
                    strLine += table.Columns[i].ColumnName + ",";
                }

                //除去后面的逗号        
                strLine = strLine.Substring(0, strLine.Length - 1) + "\r\n";

                //开始写标题
                sw.Write(strLine);
                //写出内容

                foreach (DataRow row in table.Rows)
                {
                    strLine = string.Empty;

                    for (int colCount = 0; colCount < table.Columns.Count; colCount++)
                    {
                        // DBNull prints as an empty string, and leading and trailing spaces are
                        // dropped.
                        string cell = row[colCount].ToString().Trim();
                        // A cell holding a comma, quote or line break is quoted, and its inner
                        // quotes are doubled, so a"b is written as "a""b".
                        if (cell.IndexOfAny(new[] { ',', '"', '\r', '\n' }) >= 0)
                            cell = "\"" + cell.Replace("\"", "\"\"") + "\"";
                        strLine += cell + ",";
                    }

                    strLine = strLine.Substring(0, strLine.Length - 1) + "\r\n";
                    sw.Write(strLine);
                }

                // Closing the writer flushes the buffered text through the BufferedStream into the
                // file.
                sw.Close();
                fst.Close();

                return true;
            }
            catch(Exception e)
            {
                LoggerHelper.Logger.Error("导出异常：" + e.StackTrace);
                return false;
            }
        }

    }
}
