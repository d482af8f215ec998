/*
 * Contract for one group of startup checks, with each problem returned as one log-ready message.
 */
using System.Collections.Generic;

namespace LANBENOR.Utility.ProcessDependencyInspector
{
    /// <summary>
    /// 一组启动依赖检查：返回发现的问题（空为全部满足）
    /// </summary>
    public interface IDependencyInspection
    {
        IEnumerable<string> Inspect();
    }
}
