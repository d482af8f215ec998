/*
 * Launches a Python script and reads a result code from its output, quotes argument lists, and
 * builds a security code string from a market and a code. CompilePython quotes the script path and
 * appends GetParamString's arguments. It then runs the interpreter hidden with redirected streams
 * and cuts its result out of standard output.
 */
using System;
using System.Collections.Concurrent;
using System.Diagnostics;
using System.IO;
using LANBENOR.Utility;

namespace LANBENOR.QuantCore
{
    public static class QuantHelper
    {
        public static string CompilePython(string pythonRuntimePath, string pyCompilePath, string[] strParams = null)
        {
            try
            {
                // A missing interpreter gives "0", the same value returned when the output holds
                // no usable result.
                if (!File.Exists(pythonRuntimePath))
                {
                    return "0";
                }

                //启动python进程
                Process process = new Process();
                    
                process.StartInfo.FileName = pythonRuntimePath;     //需要启动的程序名
                process.StartInfo.Arguments = "\"" + pyCompilePath + "\"" + " " + GetParamString(strParams);
                process.StartInfo.UseShellExecute = false;              //不使用操作系统外壳程序启动进程
                process.StartInfo.RedirectStandardInput = true;         //重定向输入
                process.StartInfo.RedirectStandardOutput = true;        //重定向输出
                process.StartInfo.RedirectStandardError = true;         //重定向输出错误
                process.StartInfo.CreateNoWindow = true;                //不创建进程窗口
                process.Start();

                process.StandardInput.AutoFlush = true;
                // Standard error is drained in the background and standard output is read
                // asynchronously, so a child that writes a lot cannot stall on a full pipe while
                // WaitForExit waits.
                process.BeginErrorReadLine();
                var outputTask = process.StandardOutput.ReadToEndAsync();

                //等待程序执行完退出进程 
                if (!process.WaitForExit(5000))
                {
                    // Kill throws InvalidOperationException if the process exits between the
                    // timeout and this call, and that exception is ignored.
                    try
                    {
                        process.Kill();
                    }
                    catch (InvalidOperationException)
                    {
                    }
                }
                // The child is killed if it has not exited within 5000 ms, so its standard output closes.
                string output = outputTask.Result;
                process.Dispose();

                //解析结果
                const string startMark = "code:";
                const string endMark = "data";

                int iMark = output.IndexOf(startMark);
                // The result begins 8 characters after the start of "code:" and ends just before
                // the first "data". For example, "code:" at index 10 and "data" at 25 give the 7
                // characters from index 18. A "data" at index 18 or earlier gives "0".
                int iStart = iMark + 8;
                int iEnd = output.IndexOf(endMark);

                if (iMark < 0 || iEnd < 0 || !(iEnd > iStart))
                {
                    return "0";
                }
                return output.Substring(iStart, iEnd - iStart);
            }
            catch (Exception e)
            {
                LoggerHelper.DefaultLogger.Error(e);
                // The exception is logged, then rethrown to the caller.
                throw e;
            }
        }

        /// <summary>
        /// 将可变数量的字符串数组转成一个带引号的字符串
        /// </summary>
        /// <param name="strParams"></param>
        /// <returns></returns>
        public static string GetParamString(string[] strParams = null)
        {
            // Null gives an empty string. Otherwise each item is wrapped in double quotes and
            // followed by a space, so a and b c become "a" "b c" with a trailing space.
            if (strParams == null)
            {
                return string.Empty;
            }

            var params2Py = string.Empty;
            for (var i = 0; i < strParams.Length; i++)
            {
                params2Py += "\"" + strParams[i] + "\"" + " ";
            }
            return params2Py;
        }
        /// <summary>
        /// 交易证券库的数据不是象wind那样的格式带前缀
        /// </summary>
        /// <param name="market"></param>
        /// <param name="code"></param>
        /// <returns></returns>
        public static string GetDtSecCode(string market, string code)
        {
            // SSE maps to SH and every other market, SZSE included, maps to SZ. The middle part is
            // "sec" when the code starts with one of the prefixes listed for that exchange, else
            // "SZ". For example, SSE with 510050 gives SHsec.510050, SZSE with 000001 gives
            // SZsec.000001, and SSE with 600000 gives SHSZ.600000.
            string stype;
            string exch;
            if (market.ToUpper() == "SSE")
            {
                exch = "SH";
            }
            else if (market.ToUpper() == "SZSE")
            {
                exch = "SZ";
            }
            else
            {
                exch = "SZ";
            }
            if (exch.StartsWith("SH"))
            {
                if (code.StartsWith("11") || code.StartsWith("10") || code.StartsWith("51") || code.StartsWith("50"))
                {
                    stype = "sec";
                }
                else
                {
                    stype = "SZ";
                }
            }
            else if (exch.StartsWith("SZ"))
            {
                if (code.StartsWith("00") || code.StartsWith("30") || code.StartsWith("399"))
                {
                    stype = "sec";
                }
                else
                {
                    stype = "SZ";
                }
            }
            else
            {
                stype = "SZ";
            }
            return string.Format("{0}{1}.{2}", exch, stype, code);
        }
    }
}
