using System;

namespace LANBENOR.Core
{
    /// <summary>
    /// 请求失败时随 Response 带回的异常
    /// </summary>
    public class CommonException : Exception
    {
    }
}
