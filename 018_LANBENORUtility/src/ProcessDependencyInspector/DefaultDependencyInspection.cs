/*
 * Tries to load every assembly that the entry assembly references directly, and reports each one
 * that fails as one message naming the assembly and its load error; an empty result means every
 * reference loaded.
 */
using System;
using System.Collections.Generic;
using System.Reflection;

namespace LANBENOR.Utility.ProcessDependencyInspector
{
    /// <summary>
    /// 默认检查：入口程序集引用的每个程序集都能加载
    /// </summary>
    public class DefaultDependencyInspection : IDependencyInspection
    {
        public IEnumerable<string> Inspect()
        {
            var problems = new List<string>();
            // GetEntryAssembly is null when the process was started from unmanaged code, and then
            // nothing is checked.
            Assembly entry = Assembly.GetEntryAssembly();
            if (entry == null)
                return problems;
            foreach (AssemblyName name in entry.GetReferencedAssemblies())
            {
                try
                {
                    Assembly.Load(name);
                }
                catch (Exception ex)
                {
                    problems.Add($"缺少依赖程序集 {name.FullName}：{ex.Message}");
                }
            }
            return problems;
        }
    }
}
