using System.Collections.Generic;
using System.Linq;

namespace LANBENOR.Utility.ProcessDependencyInspector
{
    /// <summary>
    /// 没有品牌自定义检查时使用：不增加检查项
    /// </summary>
    public class DefaultCustomInspection : ICustomInspection
    {
        public IEnumerable<string> Inspect()
        {
            return Enumerable.Empty<string>();
        }
    }
}
