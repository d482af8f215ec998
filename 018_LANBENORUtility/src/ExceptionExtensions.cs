using System;
using System.Text;

namespace LANBENOR.Utility
{
    /// <summary>
    /// 异常扩展：拼出异常及其各层内部异常的堆栈
    /// </summary>
    public static class ExceptionExtensions
    {
        public static string InnerStackTrace(this Exception ex)
        {
            var sb = new StringBuilder();
            for (Exception e = ex; e != null; e = e.InnerException)
                sb.AppendLine(e.GetType().FullName + ": " + e.Message).AppendLine(e.StackTrace);
            return sb.ToString();
        }
    }
}
